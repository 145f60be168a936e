/*
 * A dialog that asks for a folder name. On OK it inserts a WS_FOLDER row under the folder in
 * SelectedFolderId, using ObjectType and the login. It then puts the new id in SelectedFolderId
 * and closes with OK. The caller sets both public fields before showing the dialog and reads
 * SelectedFolderId after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
    /// <summary>
    /// Creates a sub-folder of the workspace folder SelectedFolderId with the folder type
    /// ObjectType and makes it SelectedFolderId.
    /// </summary>
    public class frmCreateRule : Form
    {
        /// <summary>
        /// Becomes WS_OBJECT_TYPE of the new folder; it stays empty unless the caller sets it.
        /// </summary>
        public string ObjectType = string.Empty;
        public int SelectedFolderId;

        private Tools oTools;
        private TextBox txtName = new TextBox { Location = new Point(10, 28), Width = 260 };

        public frmCreateRule(ref Tools roTools)
        {
            oTools = roTools;
            Text = "New Folder";
            ClientSize = new Size(280, 92);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Button btnOK = new Button { Text = "OK", Location = new Point(114, 60) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(195, 60), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { new Label { Text = "Folder name:", Location = new Point(10, 10), AutoSize = true }, txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace-only name does nothing and leaves the dialog open.
                if (txtName.Text.Trim().Length == 0) return;
                // The new id is the largest WS_FOLDER_ID plus one, so the id is 41 when the
                // highest is 40.
                int iFolderId = Convert.ToInt32(oTools.GetParameterisedData("SELECT MAX(WS_FOLDER_ID) + 1 FROM WS_FOLDER").Rows[0][0]);
                oTools.GetParameterisedData("INSERT INTO WS_FOLDER (WS_FOLDER_ID, WS_FOLDER_NAME, WS_PARENT_FOLDER_ID, WS_OBJECT_TYPE, LOGIN_NAME) VALUES (@P0, @P1, @P2, @P3, @P4)",
                    iFolderId, txtName.Text.Trim(), SelectedFolderId, ObjectType, oTools.LoginName);
                SelectedFolderId = iFolderId;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The error is shown and then logged. A failure inside logging is swallowed, and
                // the dialog stays open for another try.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", Name, "Utilities"); }
                catch { }
            }
        }
    }
}
