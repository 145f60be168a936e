/*
 * Shows the workflow routing steps stored in the database for one object as rows in a read-only
 * list form. Where a user with a matching login exists, the sender and recipient are shown by user
 * name instead of login. The caller sets the public fields and then calls LoadWF. LoadWF queries
 * through the Tools object passed to the constructor and adds one list row per result row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace Workflow
{
    /// <summary>
    /// The routing history of an object (iObjId, sObjType), or of the run of the row in
    /// oDsWFRouting: who sent it to whom, when, for what, its status and message. The page,
    /// splitter and zoom fields only carry the caller's cached settings.
    /// </summary>
    public class frmWorkspacePreview : Form
    {
        public DataSet oDsWFRouting;
        public int iObjId, iObjRevNo, iVersionNo, isGuided;
        public string sObjType, sRefNo, iCalledFrom;
        public string SelectedPreviewPageMain = string.Empty, SelectedPreviewPageSub = string.Empty, SplitterDistance = string.Empty, WFZoom = string.Empty;

        private Tools oTools;
        private ListView lvwRouting = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public frmWorkspacePreview(ref Tools roTools)
        {
            oTools = roTools;
            Text = "Workflow";
            Size = new Size(830, 320);
            StartPosition = FormStartPosition.CenterParent;
            foreach (string sColumn in new[] { "Step", "Sent By", "Sent To", "Sent On", "For", "Status", "Message" })
                lvwRouting.Columns.Add(sColumn, sColumn == "Step" ? 40 : sColumn == "Message" ? 220 : 110);
            Controls.Add(lvwRouting);
        }

        public void LoadWF()
        {
            lvwRouting.Items.Clear();
            // The third query parameter limits the history to one run. When oDsWFRouting is set
            // and its first table has a RUN_ID column, the RUN_ID of that table's first row is
            // used, so the table must then hold at least one row. Otherwise it is 0, and the
            // query's @P2 = 0 test then matches every run of the object.
            foreach (DataRow oRow in oTools.GetParameterisedData(
                "SELECT H.ROUTING_ID, COALESCE(B.USER_NAME, H.SENT_BY), COALESCE(T.USER_NAME, H.SENT_TO), H.SENT_ON, " +
                "CASE H.OPERATION_TYPE WHEN 2 THEN 'Action' ELSE 'Information' END, CASE H.STATUS WHEN 0 THEN 'Pending' ELSE 'Completed' END, H.MESSAGE " +
                "FROM WF_RUN R JOIN WF_RUN_ROUTING_HISTORY H ON H.RUN_ID = R.RUN_ID " +
                "LEFT JOIN USER_MSTR B ON B.LOGIN_NAME = H.SENT_BY LEFT JOIN USER_MSTR T ON T.LOGIN_NAME = H.SENT_TO " +
                "WHERE R.OBJECT_ID = @P0 AND R.OBJECT_TYPE = @P1 AND (@P2 = 0 OR H.RUN_ID = @P2) ORDER BY H.RUN_ID, H.ROUTING_ID, H.ROUTING_SUB_ID", iObjId, sObjType,
                oDsWFRouting != null && oDsWFRouting.Tables[0].Columns.Contains("RUN_ID") ? Convert.ToInt32(oDsWFRouting.Tables[0].Rows[0]["RUN_ID"]) : 0).Rows)
                lvwRouting.Items.Add(new ListViewItem(Array.ConvertAll(oRow.ItemArray, Convert.ToString)));
        }
    }
}
