/*
 * A form whose constructor takes the session's shared tools.
 */
using System.Windows.Forms;
using Shared;

namespace Utilities
{
    public class frmAddFolder : Form
    {
        public frmAddFolder(ref Tools roTools)
        {
        }
    }
}
