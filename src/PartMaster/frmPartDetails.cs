using System;
using System.Data;
using Shared;

namespace PartMaster
{
    /// <summary>
    /// The details of a part (PART_MSTR) and the routing of the workflow rows handed in; made
    /// for a part that no longer exists, it throws.
    /// </summary>
    public class frmPartDetails : frmObjectDetails
    {
        public int CalledFromWorkspace;
        public DataSet WorkFlowData;
        private int iPartId;

        public frmPartDetails(int iPartId, ref Tools roTools) : base(ref roTools, "Part Details")
        {
            this.iPartId = iPartId;
            if (!ShowRecord("SELECT * FROM PART_MSTR WHERE PART_ID = @P0", iPartId))
                throw new Exception("The part no longer exists.");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowRouting(WorkFlowData);
        }
    }
}
