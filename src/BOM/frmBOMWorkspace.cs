using System;
using System.Data;
using DevExpress.XtraNavBar;
using Shared;

namespace BOM
{
    /// <summary>
    /// The BOMs pending with me.
    /// </summary>
    public class frmBOMWorkspace : frmWorkspacePane
    {
        /// <summary>
        /// 1: the details are shown below the grid.
        /// </summary>
        public readonly int DisplayWorkflowPane = 1;

        public frmBOMWorkspace(ref Tools roTools, ref NavBarControl rnbcWorkspace, ref NavBarControl rnbcContainer)
            : base(-1, ref roTools, ref rnbcWorkspace, "frmBOMWorkspace", "BOM", 9) { }

        public void DisplayBOMDetails() { DisplayItems(); }

        public void AutoRefreshWS() { RefreshItems(); }

        protected override DataSet ReadItems()
        {
            DataSet oDs = null;
            string sErr = string.Empty;
            string[] asRights = new string[2];
            if (new BOMUtilities(ref oTools).GetBOMWorkspaceData(string.Empty, string.Empty, ref oDs, 0, ref sErr, ref asRights) != 1) throw new Exception(sErr);
            return oDs;
        }
    }
}
