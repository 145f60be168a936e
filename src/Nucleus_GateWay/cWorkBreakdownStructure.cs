using System;
using System.Collections.Generic;
using System.Data;
using Shared;

namespace Nucleus_GateWay
{
    public class cWorkBreakdownStructure
    {
        private Tools oTools;

        public cWorkBreakdownStructure(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// roDs gets the table TASK_DETAILS with the WBS_TASK row of the task (every property list
        /// reads the same row); Failure when the task no longer exists.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetTaskDetails(int iTaskId, int iRevNo, List<NucleusEnumerators.Task.TaskProperties> lstProperties, ref DataSet roDs, ref string rsErr)
        {
            try
            {
                DataTable oDt = oTools.GetParameterisedData("SELECT * FROM WBS_TASK WHERE TASK_ID = @P0", iTaskId);
                if (oDt.Rows.Count == 0)
                {
                    rsErr = "The task no longer exists.";
                    return NucleusEnumerators.ReturnCode_Nucleus.Failure;
                }
                oDt.TableName = "TASK_DETAILS";
                roDs = new DataSet();
                roDs.Tables.Add(oDt);
                return NucleusEnumerators.ReturnCode_Nucleus.Success;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            }
        }
    }
}
