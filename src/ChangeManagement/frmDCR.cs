using Shared;

namespace ChangeManagement
{
    /// <summary>
    /// The details of a change request (CHANGE_INFO of CHANGE_TYPE 'DCR').
    /// </summary>
    public class frmDCR : frmObjectDetails
    {
        public enum ButtonAction { Send }

        public int CalledFromWorkspace;

        public frmDCR(ref Tools roTools, int iCRId) : base(ref roTools, "Change Request Details")
        {
            FillDcrDetails(iCRId);
        }

        public void FillDcrDetails(int iCRId)
        {
            ShowRecord("SELECT * FROM CHANGE_INFO WHERE CHANGE_ID = @P0 AND CHANGE_TYPE = 'DCR'", iCRId);
        }

        public void HandleButtonsForProcess(ButtonAction eAction)
        {
            // The dialog only shows the change request: it has no buttons whose state changes.
        }
    }
}
