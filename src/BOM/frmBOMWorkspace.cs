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
    }
}
