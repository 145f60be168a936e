using System;
using System.Data;
using Shared;
using WBizLogics;

namespace BOM
{
    public class BOMUtilities
    {
        private Tools oTools;

        public BOMUtilities(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// The BOMs pending with the login, as the BOM pane lists them, in roDs.Tables[0]. Returns
        /// 1, or -1 with the message in rsErr.
        /// </summary>
        public int GetBOMWorkspaceData(string sSortBy, string sSearch, ref DataSet roDs, int iMode, ref string rsErr, ref string[] rasRights)
        {
            try
            {
                roDs = new DataSet();
                roDs.Tables.Add(frmWorkspacePane.GetPendingItems(oTools, "BOM"));
                return 1;
            }
            catch (Exception exp)
            {
                rsErr = exp.Message;
                return -1;
            }
        }

        /// <summary>
        /// Shows the properties of a functional or product BOM.
        /// </summary>
        public void ShowBOMPropertyValue(int iBOMId, CEnum.BOMCategory eCategory)
        {
            using (frmBOMProperties frmProperties = new frmBOMProperties(ref oTools, iBOMId, eCategory))
            {
                frmProperties.ShowDialog();
            }
        }

        private class frmBOMProperties : frmObjectDetails
        {
            public frmBOMProperties(ref Tools roTools, int iBOMId, CEnum.BOMCategory eCategory) : base(ref roTools, eCategory + " BOM Properties")
            {
                ShowRecord("SELECT * FROM BOM_HDR WHERE BOM_ID = @P0", iBOMId);
            }
        }
    }
}
