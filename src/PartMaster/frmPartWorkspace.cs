/*
 * Pane for the part workspace folder. It binds the shared pane to the object type "PRT" and folder
 * ChangeCategory.Part, and forwards load and refresh to the base.
 */
using DevExpress.XtraNavBar;
using Shared;

namespace PartMaster
{
    /// <summary>
    /// The parts pending with me.
    /// </summary>
    public class frmPartWorkspace : frmWorkspacePane
    {
        /// <summary>
        /// No object id is given (-1); the folder resolves to WS_FOLDER_ID 8.
        /// </summary>
        public frmPartWorkspace(ref Tools roTools, ref NavBarControl rnbcWorkspace, ref NavBarControl rnbcContainer)
            : base(-1, ref roTools, ref rnbcWorkspace, "frmPartWorkspace", "PRT", (int)Enumerators.ChangeCategory.Part) { }

        public void DisplayPartDetails() { DisplayItems(); }

        public void AutoRefreshWS() { RefreshItems(); }
    }
}
