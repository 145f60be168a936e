using Shared;

namespace ChangeManagement
{
    /// <summary>
    /// The details of a change note (CHANGE_INFO of CHANGE_TYPE 'DCN').
    /// </summary>
    public class frmDCN : frmObjectDetails
    {
        public int CalledFromSentItems;

        public frmDCN(ref Tools roTools, int iCNId, string sCalledFrom) : base(ref roTools, "Change Note Details")
        {
            Refresh(iCNId);
        }

        /// <summary>
        /// Shows the change note iCNId.
        /// </summary>
        public void Refresh(int iCNId)
        {
            ShowRecord("SELECT * FROM CHANGE_INFO WHERE CHANGE_ID = @P0 AND CHANGE_TYPE = 'DCN'", iCNId);
        }
    }
}
