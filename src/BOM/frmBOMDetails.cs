using System;
using System.Data;
using Shared;

namespace BOM
{
    /// <summary>
    /// The details of a BOM (BOM_HDR) and the routing of the workflow rows handed in.
    /// </summary>
    public class frmBOMDetails : frmObjectDetails
    {
        public DataSet WorkflowData;
        private int iBOMId;

        public frmBOMDetails(int iBOMId, WBizLogics.CEnum.Action eAction, ref Tools roTools) : base(ref roTools, "BOM Details")
        {
            this.iBOMId = iBOMId;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowRecord("SELECT * FROM BOM_HDR WHERE BOM_ID = @P0", iBOMId);
            ShowRouting(WorkflowData);
        }
    }
}
