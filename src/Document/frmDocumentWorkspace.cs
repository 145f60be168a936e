using System.Data;
using DevExpress.XtraNavBar;
using Shared;

namespace Document
{
    /// <summary>
    /// The documents pending with me.
    /// </summary>
    public class frmDocumentWorkspace : frmWorkspacePane
    {
        /// <summary>
        /// The action count of the selected folder in the workspace tree (-1 when unknown).
        /// </summary>
        public int iInitialCount = -1;

        public frmDocumentWorkspace(int iObjId, ref Tools roTools, ref NavBarControl rnbcWorkspace, ref NavBarControl rnbcContainer)
            : base(iObjId, ref roTools, ref rnbcWorkspace, "frmDocumentWorkspace", "DOC", 3) { }

        public DataSet oDsDocuments { get { return oDsItems; } }

        /// <summary>
        /// Reloads the documents from the database (the workspace passes no table).
        /// </summary>
        public void DisplayWorkspaceDetails(DataTable oDtSource, bool bFlag) { DisplayItems(); }

        public void AutoRefreshWS() { RefreshItems(); }
    }
}
