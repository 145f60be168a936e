/*
 * Pane for the BOM workspace folder. It binds the shared pane to the object type "BOM" and the BOM
 * module folder, and forwards its load and refresh calls to the base.
 */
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
        /// No object id is given (-1); the folder is ChangeCategory.BOM, WS_FOLDER_ID 9.
        /// </summary>
        public frmBOMWorkspace(ref Tools roTools, ref NavBarControl rnbcWorkspace, ref NavBarControl rnbcContainer)
            : base(-1, ref roTools, ref rnbcWorkspace, "frmBOMWorkspace", "BOM", (int)Enumerators.ChangeCategory.BOM) { }

        public void DisplayBOMDetails() { DisplayItems(); }

        public void AutoRefreshWS() { RefreshItems(); }
    }
}
