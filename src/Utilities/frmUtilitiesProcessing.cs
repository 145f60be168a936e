/*
 * A borderless 200 by 50 window, centred on the screen and hidden from the taskbar. Its only
 * content is a bordered, centred "Processing..." label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    public class frmUtilitiesProcessing : Form
    {
        public frmUtilitiesProcessing()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(200, 50);
            Controls.Add(new Label { Text = "Processing...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle });
        }
    }
}
