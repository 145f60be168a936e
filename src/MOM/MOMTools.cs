using Shared;

namespace MOM
{
    public class MOMTools
    {
        public enum FormType { FromSentItems }

        private Tools oTools;

        public MOMTools(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Shows the details of the action item iActionItemId of the minutes iMomId.
        /// </summary>
        public void ShowActionItemsDetails(int iMomId, int iActionItemId, int iFormType, string sArg4, string sCreatedOn)
        {
            using (frmActionItemDetails frmDetails = new frmActionItemDetails(ref oTools, iMomId, iActionItemId))
            {
                frmDetails.ShowDialog();
            }
        }

        /// <summary>
        /// The details of an action item (MOM_DETAILS).
        /// </summary>
        private class frmActionItemDetails : frmObjectDetails
        {
            public frmActionItemDetails(ref Tools roTools, int iMomId, int iActionItemId) : base(ref roTools, "Action Item Details")
            {
                ShowRecord("SELECT * FROM MOM_DETAILS WHERE MOM_ID = @P0 AND ITEM_ID = @P1", iMomId, iActionItemId);
            }
        }
    }
}
