using System;
using System.Data;
using Shared;

namespace PartMaster
{
    public class PartTools
    {
        private Tools oTools;

        public PartTools(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// The parts pending with the login, as the part pane lists them, in roDs.Tables[0].
        /// Returns 1, or -1 with the message in rsErr.
        /// </summary>
        public int GetPartWorkspaceData(string sSortBy, string sSearch, ref DataSet roDs, int iMode, ref string rsErr, ref string[] rasRights)
        {
            try
            {
                roDs = new DataSet();
                roDs.Tables.Add(frmWorkspacePane.GetPendingItems(oTools, "PRT"));
                return 1;
            }
            catch (Exception exp)
            {
                rsErr = exp.Message;
                return -1;
            }
        }
    }
}
