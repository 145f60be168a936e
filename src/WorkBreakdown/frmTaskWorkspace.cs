using System.Data;
using DevExpress.XtraNavBar;
using Shared;

namespace WorkBreakdown
{
    /// <summary>
    /// The tasks pending with me.
    /// </summary>
    public class frmTaskWorkspace : frmWorkspacePane
    {
        public frmTaskWorkspace(int iObjId, ref Tools roTools, ref NavBarControl rnbcWorkspace, ref NavBarControl rnbcContainer)
            : base(iObjId, ref roTools, ref rnbcWorkspace, "frmTaskWorkspace", "TSK", 2) { }

        /// <summary>
        /// Set by the workspace when it shows the pane again.
        /// </summary>
        public new bool OnLoad { get; set; }

        public DataSet oDSTaskWorkspace { get { return oDsItems; } }

        public void DisplayTaskWorkspaceDetails() { DisplayItems(); }

        /// <summary>
        /// Shows the loaded tasks of the folder now selected.
        /// </summary>
        public void ActivateTaskSearch(Search.CommomSearch.SearhModule eModule, bool bFlag) { ShowItems(); }

        public void AutoRefresh() { RefreshItems(); }
    }
}
