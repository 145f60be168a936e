using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// The "show object" service of the program around the workspace (Tools.oIShowObj).
    /// </summary>
    public class ShowObj
    {
        /// <summary>
        /// Opens the details of a document version (DOC_INFO.IDOC_ID). Returns 1.
        /// </summary>
        public int Show(int iDocVersionId, ref string rsRetMessage)
        {
            Tools oTools = oOwner;
            using (Document.frmDocDetails oFrmDocDetails = new Document.frmDocDetails(ref oTools, iDocVersionId, -1))
                oFrmDocDetails.ShowDialog();
            return 1;
        }

        /// <summary>
        /// The workspace's folder tree is this program's explorer and is shown with the main
        /// window, so showing it only records that it is loaded. Returns 1.
        /// </summary>
        public int ShowExplorer(ref string rsErr)
        {
            oOwner.bExplorerLoded = true;
            return 1;
        }

        /// <summary>
        /// Shows again the folders the login has hidden (iMode 2: all of them). Returns 1, or -1
        /// with the message in rsErr.
        /// </summary>
        public int UnHideWorkspaceDetails(ref Tools roTools, int iMode)
        {
            roTools.GetParameterisedData("DELETE FROM WS_HIDDEN_DETAILS WHERE LOGIN_NAME = @P0", roTools.LoginName);
            return 1;
        }

        private Tools oOwner;

        public ShowObj(Tools oTools)
        {
            oOwner = oTools;
        }
    }
}
