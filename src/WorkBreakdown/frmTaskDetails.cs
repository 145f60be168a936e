using System;
using System.Data;
using Shared;

namespace WorkBreakdown
{
    /// <summary>
    /// The details of a task (WBS_TASK) and the routing of the workflow rows handed in.
    /// </summary>
    public class frmTaskDetails : frmObjectDetails
    {
        public enum OperationMode { VIEW, Workspace }

        public int iTask_ID;
        public int iTaskRevNo;
        public int IsExternal;
        public int iCalledFromOutBox;
        public int iCalledFromSenditems;
        public OperationMode eOperationMode;
        /// <summary>
        /// The caller's copy of the task's TASK_DETAILS row; the dialog reads WBS_TASK itself.
        /// </summary>
        public DataTable ODtNucleusTasks_OnLoad;
        public DataSet oDsWorkflow;

        public frmTaskDetails(ref Tools roTools) : base(ref roTools, "Task Details")
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowRecord("SELECT * FROM WBS_TASK WHERE TASK_ID = @P0", iTask_ID);
            ShowRouting(oDsWorkflow);
        }
    }
}
