/*
 * Pane for the change-request folder, bound to the object type "DCR" and folder
 * ChangeCategory.ChangeRequest. It forwards load and refresh to the base pane and exposes the
 * base's item DataSet.
 */
using System.Data;
using DevExpress.XtraNavBar;
using Shared;

namespace ChangeManagement
{
    /// <summary>
    /// The change requests pending with me.
    /// </summary>
    public class frmCRWorkspace : frmWorkspacePane
    {
        public frmCRWorkspace(int iObjId, ref Tools roTools, ref NavBarControl rnbcWorkspace, ref NavBarControl rnbcContainer)
            : base(iObjId, ref roTools, ref rnbcWorkspace, "frmCRWorkspace", "DCR", (int)Enumerators.ChangeCategory.ChangeRequest) { }

        /// <summary>
        /// Returns the base's own DataSet reference, so whatever a caller changes in it is what the
        /// pane holds.
        /// </summary>
        public DataSet oDsCRWS { get { return oDsItems; } }

        /// <summary>
        /// Loads through the base pane with the "DCR" type and folder 4 given to the constructor.
        /// </summary>
        public void DisplayCRDetails() { DisplayItems(); }

        public void AutoRefresh() { RefreshItems(); }
    }
}
