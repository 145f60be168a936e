/*
 * A Save View dialog. On Save it copies the layout file at sLayoutPath into FILE_INDEX and takes
 * the highest FILE_ID as the new file's id. It then records a WS_VIEWS row with the name, type,
 * active view, public flag and PreviewEnabled. Finally it points the login's default view of that
 * type at the new file. IViewFileID is set only when every step succeeds, so callers can test it
 * after the dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
    /// <summary>
    /// Saves the grid layout file as a named view of the login, private or public: the file in
    /// FILE_INDEX and the view in WS_VIEWS, whose FILE_ID IViewFileID returns (-1 when cancelled).
    /// The saved view becomes the login's default view (WS_USER_DEFAULT_VIEWS) of its type.
    /// </summary>
    public class frmSaveView : Form
    {
        /// <summary>
        /// Written as IS_WF_PANE of the view and of a newly inserted default-view row.
        /// DocumentTools.GetViewsPreviewPaneStatus counts 1 as the preview pane being shown.
        /// </summary>
        public int PreviewEnabled;
        public int IViewFileID = -1;

        private Tools oTools;
        private int iActiveView;
        private int iType;
        private string sLayoutPath;
        private TextBox txtName = new TextBox { Location = new Point(10, 28), Width = 260 };
        private CheckBox chkPublic = new CheckBox { Text = "Public view", Location = new Point(10, 56) };

        /// <summary>
        /// iType becomes the view's TYPE and iActiveView its VIEW_TYPE. sLayoutPath must name a
        /// readable file by the time Save is pressed.
        /// </summary>
        public frmSaveView(ref Tools roTools, int iActiveView, int iLoadedFor, int iType, string sLayoutPath, int iFlag)
        {
            oTools = roTools;
            this.iActiveView = iActiveView;
            this.iType = iType;
            this.sLayoutPath = sLayoutPath;
            Text = "Save View";
            ClientSize = new Size(280, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Button btnOK = new Button { Text = "Save", Location = new Point(114, 88) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(195, 88), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { new Label { Text = "View name:", Location = new Point(10, 10), AutoSize = true }, txtName, chkPublic, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName.Text.Trim().Length == 0) return;
                oTools.GetParameterisedData("INSERT INTO FILE_INDEX (ORIGINAL_F_NAME, FILE_DATA) VALUES (@P0, @P1)", Path.GetFileName(sLayoutPath), File.ReadAllBytes(sLayoutPath));
                int iFileId = Convert.ToInt32(oTools.GetParameterisedData("SELECT MAX(FILE_ID) FROM FILE_INDEX").Rows[0][0]);
                oTools.GetParameterisedData("INSERT INTO WS_VIEWS (FILE_ID, VIEW_NAME, TYPE, VIEW_TYPE, IS_PUBLIC, LOGIN_NAME, IS_WF_PANE) VALUES (@P0, @P1, @P2, @P3, @P4, @P5, @P6)",
                    iFileId, txtName.Text.Trim(), iType, iActiveView, chkPublic.Checked ? 1 : 0, oTools.LoginName, PreviewEnabled);
                // The saved view becomes the login's default view of this type.
                oTools.GetParameterisedData("UPDATE WS_USER_DEFAULT_VIEWS SET FILE_ID = @P0 WHERE LOGIN_NAME = @P1 AND TYPE = @P2", iFileId, oTools.LoginName, iType);
                // If the login already has a default row for the type, the UPDATE above repoints
                // it and keeps its IS_WF_PANE. This INSERT adds a row only when the login has none
                // for the type, so the first save for a type creates the row and later saves only
                // repoint it.
                oTools.GetParameterisedData("INSERT INTO WS_USER_DEFAULT_VIEWS (LOGIN_NAME, TYPE, FILE_ID, IS_WF_PANE) SELECT @P0, @P1, @P2, @P3 " +
                    "WHERE NOT EXISTS (SELECT 1 FROM WS_USER_DEFAULT_VIEWS WHERE LOGIN_NAME = @P0 AND TYPE = @P1)", oTools.LoginName, iType, iFileId, PreviewEnabled);
                // An exception in any statement skips this line, which leaves -1 and keeps the
                // dialog open.
                IViewFileID = iFileId;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", Name, "Utilities"); }
                catch { }
            }
        }
    }
}
