using System;
using System.Data;
using Shared;
using Xunit;

namespace WorkSpace.Tests
{
    /// <summary>Test data through Shared.Tools, under logins no other test uses.</summary>
    internal static class Db
    {
        /// <summary>The TYPE of the Sent Items views.</summary>
        public const int T = (int)Tools.FileFor.SendItemWorkgroup;

        /// <summary>A new login with a quote in it, as in O'Neil.</summary>
        public static string Login() { return "o'" + Guid.NewGuid().ToString("N").Substring(0, 12); }

        public static string Q(string s) { return "N'" + s.Replace("'", "''") + "'"; }

        public static void Exec(Tools o, params string[] asSql)
        {
            string[] asOut = null;
            string sErr = "";
            Assert.True(o.ExecuteSQL(o.Native, asSql, ref asOut, ref sErr) == 1, sErr);
        }

        public static void Run(params string[] asSql) { Exec(new Tools(""), asSql); }

        public static DataSet Get(Tools o, params string[] asSql)
        {
            DataSet oDs = null;
            string sErr = "";
            Assert.True(o.GetData(o.Native, asSql, ref oDs, ref sErr) == 1, sErr);
            return oDs;
        }

        /// <summary>Runs an INSERT ... RETURNING and gives the new id.</summary>
        public static int Id(string sInsert) { return Convert.ToInt32(Get(new Tools(""), "*," + sInsert).Tables[0].Rows[0][0]); }

        /// <summary>A new object routed from sFrom to sTo, filed in iFolder: gives RUN_ID and the object id.</summary>
        public static int Route(string sType, string sFrom, string sTo, int iOp, int iStatus, int iFolder, out int iObj)
        {
            iObj = Id("INSERT INTO " + (sType == "DOC" ? "DOC_INFO (DOC_NO, CREATED_BY) VALUES ('D', " + Q(sFrom) + ")"
                : sType == "TSK" ? "WBS_TASK (TASK_NAME) VALUES ('T')"
                : sType == "MOM" ? "MOM_DETAILS (MOM_ID, ITEM_NO) VALUES (1, 'A')"
                : sType == "PRT" ? "PART_MSTR (PART_NO) VALUES ('P')"
                : sType == "BOM" ? "BOM_HDR (BOM_NO) VALUES ('B')"
                : "CHANGE_INFO (CHANGE_TYPE, CHANGE_NO) VALUES ('" + sType + "', 'C')") + " RETURNING *");
            int iRun = Id("INSERT INTO WF_RUN (OBJECT_ID, OBJECT_TYPE) VALUES (" + iObj + ", '" + sType + "') RETURNING RUN_ID");
            Run("INSERT INTO WF_RUN_ROUTING_HISTORY (RUN_ID, ROUTING_ID, ROUTING_SUB_ID, SENT_BY, SENT_TO, OPERATION_TYPE, STATUS) VALUES ("
                    + iRun + ", 1, 1, " + Q(sFrom) + ", " + Q(sTo) + ", " + iOp + ", " + iStatus + ")",
                "INSERT INTO WS_ROUTED_FOLDER VALUES (" + iRun + ", 1, 1, " + iFolder + ")");
            return iRun;
        }
    }
}
