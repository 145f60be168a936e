/*
 * Pane listing open submittals that name the current login as a recipient. The constructor
 * replaces the base query with one over SUBMITTAL_MST and SUBMITTAL_RECIPIENTS, and
 * DisplaySubmittalWS loads it through the base pane.
 */
using DevExpress.XtraNavBar;
using Shared;

namespace Document
{
    /// <summary>
    /// The open submittals (SUBMITTAL_STATUS 1) of which I am a recipient.
    /// </summary>
    public class frmSubmittalWorkspace : frmWorkspacePane
    {
        public frmSubmittalWorkspace(int iObjId, ref Tools roTools, ref NavBarControl rnbcWorkspace, ref NavBarControl rnbcContainer)
            : base(iObjId, ref roTools, ref rnbcWorkspace, "frmSubmittalWorkspace", "SBT", 13)
        {
            // RECIPIENT_TYPE 0 becomes OPERATION_TYPE 2 "Action"; any other type becomes 1
            // "Information". For example, a recipient row of type 3 shows as Information. A login
            // listed twice on one submittal yields two rows.
            sSql = "SELECT SM.SUBMITTAL_ID AS OBJECT_ID, 'SBT' AS OBJECT_TYPE, SM.SUBMITTAL_NO AS OBJECT_NO, SM.SUBMITTAL_DESCRIPTION AS OBJECT_DESC, " +
                "SM.CREATED_BY AS SENT_BY, SM.CREATED_ON AS SENT_ON, CASE WHEN SR.RECIPIENT_TYPE = 0 THEN 2 ELSE 1 END AS OPERATION_TYPE, " +
                "CASE WHEN SR.RECIPIENT_TYPE = 0 THEN 'Action' ELSE 'Information' END AS OPERATION " +
                "FROM SUBMITTAL_MST SM INNER JOIN SUBMITTAL_RECIPIENTS SR ON SR.SUBMITTAL_ID = SM.SUBMITTAL_ID " +
                "WHERE SM.SUBMITTAL_STATUS = 1 AND SR.LOGIN_NAME = @P0 ORDER BY SM.CREATED_ON DESC";
        }

        /// <summary>
        /// Runs the query set in the constructor.
        /// </summary>
        public void DisplaySubmittalWS() { DisplayItems(); }
    }
}
