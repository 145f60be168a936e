/*
 * Reads the routing rows the given login sent, for the sent-items view. It joins each
 * routing-history row to its run, object, document revision and recipient name, and returns them
 * as one table, or Failure with the message.
 */
using System;
using System.Data;
using Shared;

namespace Nucleus_GateWay
{
    public class cWorkFlow
    {
        /// <summary>
        /// The shared session; every query runs through its connection settings.
        /// </summary>
        private Tools oTools;

        public cWorkFlow(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// The routing rows sLoginName sent and did not delete, one per recipient, in Tables[0] of
        /// roDs. iMode and sFilter select nothing more for the workspace.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetSentItems(string sLoginName, int iMode, string sFilter, ref DataSet roDs, ref string rsErr)
        {
            try
            {
                // The inner join drops history rows that have no WF_RUN. The left joins keep rows
                // that have no object, document or user. OBJ_TYPE is NULL for codes outside the
                // CASE, and INT_REV_NO is filled only for 'DOC'. When SENT_TO has no USER_MSTR
                // row, the login itself is shown; OPERATION_TYPE 2 reads "for action" and any
                // other value "for information". STATUS 0 reads Pending and any other value
                // Completed.
                DataTable oDt = oTools.GetParameterisedData(
                    "SELECT R.OBJECT_TYPE, R.OBJECT_ID, CASE R.OBJECT_TYPE WHEN 'DOC' THEN 'Document' WHEN 'TSK' THEN 'Task' WHEN 'DCR' THEN 'Change Request' " +
                    "WHEN 'DCN' THEN 'Change Note' WHEN 'MOM' THEN 'MOM' WHEN 'PRT' THEN 'Part' WHEN 'BOM' THEN 'BOM' END AS OBJ_TYPE, " +
                    "O.OBJECT_NO, O.OBJECT_DESC, D.INT_REV_NO, NULL AS VERSION_NO, H.ROUTING_ID, H.ROUTING_SUB_ID, H.RUN_ID, H.STATUS, " +
                    "NULL AS WF_TEAM_ID, NULL AS TASK_FOR_NEXT_STAGE, " +
                    "CONCAT(O.OBJECT_NO, ' - ', COALESCE(U.USER_NAME, H.SENT_TO), CASE H.OPERATION_TYPE WHEN 2 THEN ' for action' ELSE ' for information' END) AS MERGE_MESSAGE, " +
                    "H.SENT_ON AS SEND_ON, H.MESSAGE AS OUTBOX_COMMENTS, NULL AS MAIL_MESSAGE, " +
                    "CASE H.STATUS WHEN 0 THEN 'Pending' ELSE 'Completed' END AS ACTION_PERFORMED, COALESCE(U.USER_NAME, H.SENT_TO) AS USER_NAMES, " +
                    "NULL AS CLIENT_DOC_NO, NULL AS AREA_CODE, NULL AS ORDER_NO " +
                    "FROM WF_RUN_ROUTING_HISTORY H JOIN WF_RUN R ON R.RUN_ID = H.RUN_ID " +
                    "LEFT JOIN WF_OBJECT O ON O.OBJECT_TYPE = R.OBJECT_TYPE AND O.OBJECT_ID = R.OBJECT_ID " +
                    "LEFT JOIN DOC_INFO D ON R.OBJECT_TYPE = 'DOC' AND D.IDOC_ID = R.OBJECT_ID " +
                    "LEFT JOIN USER_MSTR U ON U.LOGIN_NAME = H.SENT_TO WHERE H.SENT_BY = @P0 AND H.DELETED_BY_SENDER = 0", sLoginName);
                // roDs is replaced only after the query succeeds, so on failure the caller keeps
                // the DataSet it passed in.
                roDs = new DataSet();
                roDs.Tables.Add(oDt);
                return NucleusEnumerators.ReturnCode_Nucleus.Success;
            }
            catch (Exception ex)
            {
                // The exception message goes to rsErr, and roDs is left as it was.
                rsErr = ex.Message;
                return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            }
        }
    }
}
