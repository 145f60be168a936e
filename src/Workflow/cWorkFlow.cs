/*
 * Workflow helpers on the shared session tools, plus enums that callers pass around. HasWorkFlow
 * looks up an object's newest WF_RUN.
 */
using System;
using System.Data;
using Shared;

namespace Workflow
{
    public class cWorkFlow
    {
        public enum DefaultWorkflowTab { Document, PONUDERS }
        public enum SendUIOption { Show }
        public enum CalledFrom { SendFeaturesToolTip, WORKSPACE }
        public enum SendOption { Custom }

        private Tools oTools;

        public cWorkFlow(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Whether the object has been routed (rbHasWF), with its latest run in riWFExecId.
        /// Returns 1, or -1 with the message in rsErr.
        /// </summary>
        public int HasWorkFlow(int iObjectId, string sObjectType, ref bool rbHasWF, ref int riWFExecId, ref string rsErr)
        {
            try
            {
                // MAX over no matching rows still returns one row holding NULL, so an object that
                // was never routed yields DBNull rather than an empty table.
                object oRunId = oTools.GetParameterisedData("SELECT MAX(RUN_ID) FROM WF_RUN WHERE OBJECT_ID = @P0 AND OBJECT_TYPE = @P1", iObjectId, sObjectType).Rows[0][0];
                rbHasWF = oRunId != DBNull.Value;
                // riWFExecId is left as it was when the object has no run.
                if (rbHasWF) riWFExecId = Convert.ToInt32(oRunId);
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
