using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Document
{
    /// <summary>
    /// The details of a document (DOC_INFO with its file name) and the routing of the workspace
    /// rows handed in.
    /// </summary>
    public class frmDocDetails : frmObjectDetails
    {
        public int DocumentID;
        public int WS_CalledFromWorkspace;
        public int WS_CalledFromOutBox;
        public int WS_IsCalledFromRoutedDocument;
        public DataSet WS_WorkSpaceDetails;
        public bool bCalledFromSentItems;
        public int eCaledFrom;
        /// <summary>
        /// Set when the row sent refers to an older revision (iDocVerNo, version sOldVersionNo)
        /// than DOC_INFO's.
        /// </summary>
        public bool iCalledForOldRev;
        public int sOldVersionNo;
        private int iDocVerNo = -1;

        public frmDocDetails(ref Tools roTools) : base(ref roTools, "Document Details")
        {
        }

        public frmDocDetails(ref Tools roTools, int iDocVersionId, int iDocVerNo) : this(ref roTools)
        {
            DocumentID = iDocVersionId;
            this.iDocVerNo = iDocVerNo;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowRecord("SELECT DI.DOC_NO, DI.DOC_DESCRIPTION, FI.ORIGINAL_F_NAME, DI.INT_REV_NO, DI.CREATED_BY, DI.CREATED_ON " +
                "FROM DOC_INFO DI LEFT JOIN FILE_INDEX FI ON FI.FILE_ID = DI.FILE_ID WHERE DI.IDOC_ID = @P0", DocumentID);
            if (iCalledForOldRev)
            {
                Text += " (older revision sent)";
                lvwDetails.Items.Insert(0, new ListViewItem(new string[] { "SENT_REVISION", iDocVerNo + " (version " + sOldVersionNo + ")" }));
            }
            ShowRouting(WS_WorkSpaceDetails);
        }
    }
}
