/*
 * Reuses frmSendTo for two callers. With CalledFrom set to WORKSPACE, it becomes a Recall dialog
 * that lists this login's pending routing rows (STATUS 0) for ObjectID and ObjectType, and it
 * deletes the checked ones. Otherwise it defers to frmSendTo and sends the WSDetails rows. The
 * caller sets the public fields before showing the dialog, because OnLoad reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Shared;

namespace Workflow
{
    /// <summary>
    /// Called from the sent items (WORKSPACE): recalls the chosen routing rows of the object that
    /// the login sent and that are still pending. Otherwise sends a copy of the WSDetails row.
    /// </summary>
    public class frmSendObject : frmSendTo
    {
        public cWorkFlow.CalledFrom CalledFrom;
        public cWorkFlow.DefaultWorkflowTab DefaultTab;
        public cWorkFlow.SendOption SendOption;
        public int ObjectID;
        public string ObjectType = string.Empty;
        public DataSet WSDetails;

        public frmSendObject(ref Tools roTools) : base(ref roTools)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // Hands WSDetails to the inherited Save, which sends each row of its Tables[0].
            oDsObjects = WSDetails;
            if (CalledFrom == cWorkFlow.CalledFrom.WORKSPACE)
            {
                Text = btnOK.Text = "Recall";
                pnlSend.Visible = false;
                clbItems.Height = 280;
            }
            base.OnLoad(e);
        }

        protected override DataTable ReadItems()
        {
            if (CalledFrom != cWorkFlow.CalledFrom.WORKSPACE) return base.ReadItems();
            // Each pending history row becomes one item: the recipient's user name (or the login
            // when it is not in USER_MSTR), "for action" when OPERATION_TYPE is 2 and "for
            // information" otherwise, then the sent time. RUN_ID, ROUTING_ID and ROUTING_SUB_ID
            // let Save find the row again.
            return oTools.GetParameterisedData("SELECT H.RUN_ID, H.ROUTING_ID, H.ROUTING_SUB_ID, " +
                "CONCAT(COALESCE(U.USER_NAME, H.SENT_TO), CASE H.OPERATION_TYPE WHEN 2 THEN ' for action, sent ' ELSE ' for information, sent ' END, H.SENT_ON) AS ITEM_TEXT " +
                "FROM WF_RUN R JOIN WF_RUN_ROUTING_HISTORY H ON H.RUN_ID = R.RUN_ID LEFT JOIN USER_MSTR U ON U.LOGIN_NAME = H.SENT_TO " +
                "WHERE R.OBJECT_ID = @P0 AND R.OBJECT_TYPE = @P1 AND H.SENT_BY = @P2 AND H.STATUS = 0 ORDER BY H.SENT_ON", ObjectID, ObjectType, oTools.LoginName);
        }

        protected override void Save(List<DataRow> lstChosen)
        {
            if (CalledFrom != cWorkFlow.CalledFrom.WORKSPACE)
            {
                base.Save(lstChosen);
                return;
            }
            foreach (DataRow oRow in lstChosen)
                oTools.GetParameterisedData("DELETE FROM WF_RUN_ROUTING_HISTORY WHERE RUN_ID = @P0 AND ROUTING_ID = @P1 AND ROUTING_SUB_ID = @P2 AND STATUS = 0",
                    oRow["RUN_ID"], oRow["ROUTING_ID"], oRow["ROUTING_SUB_ID"]);
        }
    }
}
