using System;
using Shared;

namespace Document
{
    public class DocumentTools
    {
        private Tools oTools;

        public DocumentTools(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// rbExists tells whether DOC_INFO has the document. Returns 1, or -1 with the message in
        /// rsErr.
        /// </summary>
        public int IsDocumentExists(int iDocId, ref bool rbExists, ref string rsErr)
        {
            try
            {
                rbExists = oTools.GetParameterisedData("SELECT 1 FROM DOC_INFO WHERE IDOC_ID = @P0", iDocId).Rows.Count > 0;
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }
    }
}
