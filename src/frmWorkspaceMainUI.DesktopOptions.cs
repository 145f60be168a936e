/*
 * Names the desktop options of the main workspace form as string constants in a private nested
 * static class, so they can be referred to by name.
 */
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
namespace WorkSpace
{
    public partial class frmWorkspaceMainUI : Form
    {
        private static class DesktopOptions
        {
            public const string Task = "Task";
            public const string Document = "Document";
            /// <summary>
            /// The values differ from the member names here: DCR holds "CR" and DCN holds "CN".
            /// </summary>
            public const string DCR = "CR";
            public const string DCN = "CN";
            public const string MOM = "MOM";
            public const string MyDocuments = "My Documents";
            public const string Mail = "Mail";
            public const string Part = "Part";
            public const string BOM = "BOM";
        }
    }
}
