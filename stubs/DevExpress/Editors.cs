// Stand-in for the DevExpress WinForms controls: DevExpress.XtraEditors (splitter, popup container, in-place editor settings).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SplitterControl : Splitter { }

    public class PopupContainerControl : Panel
    {
        public PopupContainerControl() { BorderStyle = BorderStyle.FixedSingle; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum ShowDropDown { Default, DoubleClick }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored here, whereas DevExpress's EditorButton keeps it in Kind and draws
        /// the matching glyph.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class ImageComboBoxItem
    {
        /// <summary>
        /// All three arguments are dropped, so the item carries no description, value or image,
        /// unlike DevExpress's ImageComboBoxItem, which exposes them as Description, Value and
        /// ImageIndex.
        /// </summary>
        public ImageComboBoxItem(string description, object value, int imageIndex) { }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public bool AutoHeight { get; set; } = true;
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
    }

    public class RepositoryItemMemoEdit : RepositoryItem
    {
        public ScrollBars ScrollBars { get; set; }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public bool ReadOnly { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ShowIcon { get; set; } = true;
    }

    // Drop-down editor: the grid calls ShowPopup when an editable cell using it is clicked.
    // Mono's drop-down does not close by itself, so a mouse press outside it or Esc closes it.
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit, IMessageFilter
    {
        ToolStripDropDown drop;
        public PopupContainerControl PopupControl { get; set; }
        public event CancelEventHandler QueryPopUp;

        internal void ShowPopup(Control owner, Rectangle cell)
        {
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            if (e.Cancel || PopupControl == null) return;
            if (drop == null || ((ToolStripControlHost)drop.Items[0]).Control != PopupControl)
            {
                drop = new ToolStripDropDown { Padding = Padding.Empty };
                drop.Items.Add(new ToolStripControlHost(PopupControl) { AutoSize = false, Margin = Padding.Empty });
                drop.Opened += (s, a) => Application.AddMessageFilter(this);
                drop.Closed += (s, a) => Application.RemoveMessageFilter(this);
            }
            drop.Items[0].Size = PopupControl.Size;
            drop.Show(owner, new Point(cell.Left, cell.Bottom));
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            bool esc = m.Msg == 0x100 && (int)m.WParam == 27;
            if (m.Msg == 0x201 || m.Msg == 0x204 || esc)
            {
                Control c = Control.FromHandle(m.HWnd);
                while (c != null && c != drop) c = c.Parent;
                if (c == null || esc) drop.Close();
            }
            return false;
        }
    }
}
