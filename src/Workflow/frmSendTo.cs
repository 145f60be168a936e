/*
 * A dialog that fills a checked list from ReadItems. On OK it hands the checked rows to Save,
 * raises the workspace refresh and closes with OK. The base version lists the other users and
 * queues WS_OUTBOX rows. Derived forms override ReadItems and Save and may hide pnlSend. Errors
 * while loading or saving are shown and logged, and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace Workflow
{
    /// <summary>
    /// Send a copy: each object row of oDsObjects goes to each checked user, for action or for
    /// information with the comment, as a WS_OUTBOX row on the object's latest run, which
    /// background routing then sends.
    /// </summary>
    public class frmSendTo : Form
    {
        protected Tools oTools;
        protected DataSet oDsObjects;
        protected CheckedListBox clbItems = new CheckedListBox { Location = new Point(10, 10), Size = new Size(300, 180), CheckOnClick = true };
        protected Panel pnlSend = new Panel { Location = new Point(10, 195), Size = new Size(300, 95) };
        protected Button btnOK = new Button { Text = "Send", Location = new Point(154, 297) };
        private RadioButton rbAction = new RadioButton { Text = "For action", Checked = true, Location = new Point(0, 0) };
        private RadioButton rbInformation = new RadioButton { Text = "For information", Location = new Point(110, 0), Width = 120 };
        private TextBox txtComment = new TextBox { Multiline = true, Location = new Point(0, 45), Size = new Size(300, 48) };
        /// <summary>
        /// Filled once in OnLoad. Its row order matches the list items, because btnOK_Click maps
        /// checked positions straight to these rows.
        /// </summary>
        private DataTable oDtItems;

        /// <summary>
        /// Tables[0] of roDsObjects needs OBJECT_ID and OBJECT_TYPE columns, which Save reads for
        /// each row.
        /// </summary>
        public frmSendTo(ref Tools roTools, ref DataSet roDsObjects, string sObjectType, bool bFlag, NucleusEnumerators.Nucleus_Objects eObjType) : this(ref roTools)
        {
            oDsObjects = roDsObjects;
        }

        /// <summary>
        /// Protected so that derived dialogs build the same controls and set oDsObjects themselves.
        /// </summary>
        protected frmSendTo(ref Tools roTools)
        {
            oTools = roTools;
            Text = "Send a Copy";
            ClientSize = new Size(320, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(235, 297), DialogResult = DialogResult.Cancel };
            pnlSend.Controls.AddRange(new Control[] { rbAction, rbInformation, new Label { Text = "Comment:", Location = new Point(0, 27), AutoSize = true }, txtComment });
            Controls.AddRange(new Control[] { clbItems, pnlSend, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // If this fails, oDtItems stays null and the list stays empty, so OK only shows
                // the nothing-checked message.
                oDtItems = ReadItems();
                foreach (DataRow oRow in oDtItems.Rows) clbItems.Items.Add(oRow["ITEM_TEXT"].ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "OnLoad", Name, "Workflow"); }
                catch { }
            }
        }

        /// <summary>
        /// The rows the user chooses from, listed by ITEM_TEXT: here the users other than the login.
        /// </summary>
        protected virtual DataTable ReadItems()
        {
            return oTools.GetParameterisedData("SELECT LOGIN_NAME, COALESCE(USER_NAME, LOGIN_NAME) AS ITEM_TEXT FROM USER_MSTR WHERE LOGIN_NAME <> @P0 ORDER BY 2", oTools.LoginName);
        }

        protected virtual void Save(List<DataRow> lstChosen)
        {
            // Queues one outbox row for each pair of object and chosen user, so 2 objects and 3
            // users give 6 inserts. OPERATION_TYPE is 2 for action and 1 for information. RUN_ID
            // is the object's newest WF_RUN. The INSERT selects from WF_OBJECT, so an object
            // missing there adds no row.
            foreach (DataRow oObject in oDsObjects.Tables[0].Rows)
                foreach (DataRow oUser in lstChosen)
                    oTools.GetParameterisedData("INSERT INTO WS_OUTBOX (LOGIN_NAME, OBJECT_ID, OBJECT_TYPE, OBJ_NO, RUN_ID, SENT_TO, OPERATION_TYPE, OUTBOX_COMMENTS) " +
                        "SELECT @P0, OBJECT_ID, OBJECT_TYPE, OBJECT_NO, (SELECT MAX(RUN_ID) FROM WF_RUN WHERE OBJECT_ID = @P1 AND OBJECT_TYPE = @P2), @P3, @P4, @P5 " +
                        "FROM WF_OBJECT WHERE OBJECT_ID = @P1 AND OBJECT_TYPE = @P2",
                        oTools.LoginName, Convert.ToInt32(oObject["OBJECT_ID"]), oObject["OBJECT_TYPE"].ToString(), oUser["LOGIN_NAME"], rbAction.Checked ? 2 : 1, txtComment.Text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The text of M_2666 comes from WS_MESSAGES through MsgManager. When nothing is
                // checked, nothing is saved and the dialog stays open.
                if (clbItems.CheckedIndices.Count == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2666"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                List<DataRow> lstChosen = new List<DataRow>();
                // CheckedIndices are list positions, and these equal oDtItems row indices because
                // the list was filled in row order.
                foreach (int i in clbItems.CheckedIndices) lstChosen.Add(oDtItems.Rows[i]);
                Save(lstChosen);
                // Raised only after Save returns. An exception in Save skips the refresh, although
                // rows already written stay.
                oTools.RefreshWorkspace_Event(Tools.RefreshWS.CopyOut);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", Name, "Workflow"); }
                catch { }
            }
        }
    }
}
