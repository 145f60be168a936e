/*
 * Pane listing documents by their creator. It keeps the base pane for display but replaces its
 * query, so rows come from DOC_INFO directly.
 */
using DevExpress.XtraNavBar;
using Shared;

namespace Document
{
    /// <summary>
    /// The documents I created.
    /// </summary>
    public class frmMyDocumentWorkspace : frmWorkspacePane
    {
        public frmMyDocumentWorkspace(ref Tools roTools, ref NavBarControl rnbcWorkspace, ref NavBarControl rnbcContainer)
            : base(-1, ref roTools, ref rnbcWorkspace, "frmMyDocumentWorkspace", "DOC", (int)Enumerators.ChangeCategory.Folder)
        {
            // Columns are renamed to the OBJECT_* names, and @P0 is matched against CREATED_BY;
            // the newest document comes first.
            sSql = "SELECT IDOC_ID AS OBJECT_ID, 'DOC' AS OBJECT_TYPE, DOC_NO AS OBJECT_NO, DOC_DESCRIPTION AS OBJECT_DESC, CREATED_ON " +
                "FROM DOC_INFO WHERE CREATED_BY = @P0 ORDER BY CREATED_ON DESC";
        }

        /// <summary>
        /// Runs the replacement query set in the constructor.
        /// </summary>
        public void DisplayMyDocumentDetails() { DisplayItems(); }
    }
}
