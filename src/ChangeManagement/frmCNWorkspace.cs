/*
 * Pane for the change-note folder. It binds the shared pane to the object type "DCN" and folder
 * ChangeCategory.ChangeNotice, and forwards load and refresh to the base.
 */
using DevExpress.XtraNavBar;
using Shared;

namespace ChangeManagement
{
    /// <summary>
    /// The change notes pending with me.
    /// </summary>
    public class frmCNWorkspace : frmWorkspacePane
    {
        /// <summary>
        /// iObjId is passed through unchanged; the folder id resolves to WS_FOLDER_ID 5.
        /// </summary>
        public frmCNWorkspace(int iObjId, ref Tools roTools, ref NavBarControl rnbcWorkspace, ref NavBarControl rnbcContainer)
            : base(iObjId, ref roTools, ref rnbcWorkspace, "frmCNWorkspace", "DCN", (int)Enumerators.ChangeCategory.ChangeNotice) { }

        public void DisplayCNWorkspaceDetails() { DisplayItems(); }

        public void AutoRefresh() { RefreshItems(); }
    }
}
