/*
 * Task helpers for the WBS module, built on the shared session tools. They read a task's revision
 * and the login's remembered double-click choice, and they show a dialog that asks for that choice
 * and can store it. The cached read and the dialog share USER_MSTR.TASK_DOUBLE_CLICK_OPERATION, so
 * a value the dialog stores is what the read returns later. On failure each method returns -1 with
 * the exception message in rsErr instead of throwing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
    public class WBSPublicTools
    {
        private Tools oTools;

        public WBSPublicTools(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// riRevNo gets WBS_TASK.REV_NO of the task. Returns 1, or -1 with the message in rsErr.
        /// </summary>
        public int GetTaskLatestRevision(int iTaskId, ref int riRevNo, ref string rsErr)
        {
            try
            {
                // An unknown task id gives an empty table, so Rows[0] throws and the catch returns
                // -1.
                riRevNo = Convert.ToInt32(oTools.GetParameterisedData("SELECT REV_NO FROM WBS_TASK WHERE TASK_ID = @P0", iTaskId).Rows[0][0]);
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// riOperation gets the login's remembered double-click operation of tasks
        /// (WBSPublicEnumerators.FormDoubleClickOperation, AlwaysAsk when none). Returns 1, or -1
        /// with the message in rsErr.
        /// </summary>
        public int DoubleClickCachedOperation(ref int riOperation, ref string rsErr)
        {
            try
            {
                DataTable oDt = oTools.GetParameterisedData("SELECT TASK_DOUBLE_CLICK_OPERATION FROM USER_MSTR WHERE LOGIN_NAME = @P0", oTools.LoginName);
                // When the login has no USER_MSTR row, the result falls back to AlwaysAsk (0). If
                // the column holds NULL, Convert.ToInt32 throws and the method returns -1.
                riOperation = oDt.Rows.Count > 0 ? Convert.ToInt32(oDt.Rows[0][0]) : (int)WBSPublicEnumerators.FormDoubleClickOperation.AlwaysAsk;
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Asks which operation double-clicking the task runs and returns it in riOperation
        /// (AlwaysAsk when cancelled); "remember" stores it as the login's double-click operation.
        /// Returns 1, or -1 with the message in rsErr.
        /// </summary>
        public int ShowMessageForDoubleClickOperationofTask(ref int riOperation, ref string rsErr)
        {
            try
            {
                // The dialog is built in code and disposed by the using block. The parameterless
                // ShowDialog makes the active window its owner, so CenterParent centres the dialog
                // on that window.
                using (Form frmAsk = new Form { Text = oTools.ApplicationName, ClientSize = new Size(300, 170), FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent })
                {
                    string[] asChoices = { "Details", "Linked documents list", "Linked document" };
                    RadioButton[] aoChoices = new RadioButton[asChoices.Length];
                    frmAsk.Controls.Add(new Label { Text = "Open for the task:", Location = new Point(12, 10), AutoSize = true });
                    for (int i = 0; i < asChoices.Length; i++)
                    {
                        // The buttons stack 24 pixels apart from y=32 (32, 56, 80). The first one,
                        // Details, starts checked, so a choice is always set.
                        aoChoices[i] = new RadioButton { Text = asChoices[i], Location = new Point(24, 32 + i * 24), AutoSize = true, Checked = i == 0 };
                        frmAsk.Controls.Add(aoChoices[i]);
                    }
                    CheckBox chkRemember = new CheckBox { Text = "Remember my choice", Location = new Point(12, 108), AutoSize = true };
                    Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(132, 136) };
                    Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 136) };
                    frmAsk.Controls.AddRange(new Control[] { chkRemember, btnOK, btnCancel });
                    frmAsk.AcceptButton = btnOK;
                    frmAsk.CancelButton = btnCancel;
                    // Cancel, Esc or closing the window returns AlwaysAsk with success (1), so
                    // nothing is stored and the caller can ask again next time.
                    if (frmAsk.ShowDialog() != DialogResult.OK)
                    {
                        riOperation = (int)WBSPublicEnumerators.FormDoubleClickOperation.AlwaysAsk;
                        return 1;
                    }
                    // The choices are in the order of FormDoubleClickOperation, from Details on.
                    riOperation = Array.FindIndex(aoChoices, o => o.Checked) + (int)WBSPublicEnumerators.FormDoubleClickOperation.Details;
                    // The UPDATE only changes an existing USER_MSTR row of the login. Without
                    // Remember, the choice applies to this double-click only.
                    if (chkRemember.Checked)
                        oTools.GetParameterisedData("UPDATE USER_MSTR SET TASK_DOUBLE_CLICK_OPERATION = @P0 WHERE LOGIN_NAME = @P1", riOperation, oTools.LoginName);
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }
    }
}
