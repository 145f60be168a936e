/*
 * Task helpers for the work-breakdown module, built on the shared session tools. ViewDocuments
 * opens a modal, read-only grid of the documents linked to a task.
 */
using System.Windows.Forms;
using Shared;

namespace WorkBreakdown
{
    public class WBSTools
    {
        private Tools oTools;

        public WBSTools(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Shows the list of the documents linked to the task.
        /// </summary>
        public void ViewDocuments(int iMode, int iTaskId)
        {
            using (Form frmDocuments = new Form { Text = "Linked Documents", Width = 560, Height = 320, StartPosition = FormStartPosition.CenterParent })
            {
                // Joins DOC_INFO to its stored file and to the task's WBS_OBJECTS links. Only rows
                // with OBJECT_TYPE 0 and LINK_TYPE 0 are kept, ordered by document number.
                frmDocuments.Controls.Add(new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                    DataSource = oTools.GetParameterisedData("SELECT DI.DOC_NO, FI.ORIGINAL_F_NAME, DI.DOC_DESCRIPTION FROM DOC_INFO DI " +
                        "INNER JOIN FILE_INDEX FI ON FI.FILE_ID = DI.FILE_ID INNER JOIN WBS_OBJECTS WO ON DI.IDOC_ID = WO.OBJECT_ID " +
                        "WHERE WO.TASK_ID = @P0 AND WO.OBJECT_TYPE = 0 AND WO.LINK_TYPE = 0 ORDER BY DI.DOC_NO", iTaskId)
                });
                // Blocks until the user closes the window; the using block then disposes it.
                frmDocuments.ShowDialog();
            }
        }
    }
}
