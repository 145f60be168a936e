using System;
using System.Data;
using Shared;

namespace Workflow
{
    public class CommonSearch
    {
        public int WS_CalledFromOutBox;
        public int iSelectedSequence = -1;

        private Tools oTools;

        public CommonSearch(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Shows the workflow of the object of the first row in a dialog and returns 1; returns 3
        /// for a part, whose details the caller shows instead, and -1 with the message in rsErr
        /// when the object has no workflow or reading it fails. From the outbox
        /// (WS_CalledFromOutBox = 1) it also shows the row's failure MESSAGE, with or without a
        /// routing so far.
        /// </summary>
        public int ShowWorkFlow(cWorkFlow.DefaultWorkflowTab eTab, DataSet oDsObjects, cWorkFlow.SendUIOption eUIOption, ref string rsErr)
        {
            bool bHasWF = false;
            int iRunId = 0;
            try
            {
                DataRow oRow = oDsObjects.Tables[0].Rows[0];
                if (oRow["OBJECT_TYPE"].ToString() == "PRT") return 3;
                if (new cWorkFlow(ref oTools).HasWorkFlow(Convert.ToInt32(oRow["OBJECT_ID"]), oRow["OBJECT_TYPE"].ToString(), ref bHasWF, ref iRunId, ref rsErr) != 1) return -1;
                if (!bHasWF && WS_CalledFromOutBox != 1)
                {
                    rsErr = "Selected item does not have a workflow.";
                    return -1;
                }
                using (frmWorkspacePreview oPreview = new frmWorkspacePreview(ref oTools))
                {
                    oPreview.iObjId = Convert.ToInt32(oRow["OBJECT_ID"]);
                    oPreview.sObjType = oRow["OBJECT_TYPE"].ToString();
                    oPreview.LoadWF();
                    if (WS_CalledFromOutBox == 1)
                        oPreview.Controls.Add(new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Bottom, Text = oRow["MESSAGE"].ToString() });
                    oPreview.ShowDialog();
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
