using System.Collections.Generic;
using System.Data;

namespace WMsg
{
    /// <summary>
    /// The message texts of the WS_MESSAGES table, read once.
    /// </summary>
    public static class MsgManager
    {
        private static Dictionary<string, string> oMessages = null;

        /// <summary>
        /// The text of a message id such as "M_1421"; the id itself when the table has no such
        /// message.
        /// </summary>
        public static string GetMessage(string sMessageId)
        {
            string sText;
            if (oMessages == null)
            {
                Dictionary<string, string> oRead = new Dictionary<string, string>();
                foreach (DataRow oRow in new Shared.Tools(string.Empty).GetParameterisedData("SELECT MESSAGE_ID, MESSAGE_TEXT FROM WS_MESSAGES").Rows)
                    oRead[oRow["MESSAGE_ID"].ToString()] = oRow["MESSAGE_TEXT"].ToString();
                oMessages = oRead;
            }
            return oMessages.TryGetValue(sMessageId, out sText) ? sText : sMessageId;
        }
    }
}
