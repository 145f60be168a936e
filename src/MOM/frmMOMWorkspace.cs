/*
 * Pane for the action-item folder, bound to the object type "MOM" and folder ChangeCategory.MOM.
 * Both constructors end in the same base call.
 */
using DevExpress.XtraNavBar;
using Shared;

namespace MOM
{
    /// <summary>
    /// The action items pending with me.
    /// </summary>
    public class frmMOMWorkspace : frmWorkspacePane
    {
        /// <summary>
        /// Builds the same pane as the three-argument constructor below.
        /// </summary>
        public frmMOMWorkspace(int iObjId, int iFlag, ref Tools roTools, ref NavBarControl rnbcWorkspace)
            : this(iObjId, ref roTools, ref rnbcWorkspace) { }

        public frmMOMWorkspace(int iObjId, ref Tools roTools, ref NavBarControl rnbcWorkspace)
            : base(iObjId, ref roTools, ref rnbcWorkspace, "frmMOMWorkspace", "MOM", (int)Enumerators.ChangeCategory.MOM) { }

        /// <summary>
        /// Loads through the base pane.
        /// </summary>
        public void DisplayMOMWorkspaceDetails() { DisplayItems(); }
    }
}
