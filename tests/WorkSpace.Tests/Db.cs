using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace WorkSpace.Tests
{
    /// <summary>Test data through Shared.Tools, under logins no other test uses, and the forms' fields and dialogs.</summary>
    internal static class Db
    {
        public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>The field sName of o or of a base class.</summary>
        public static T F<T>(object o, string sName)
        {
            Type t = o.GetType();
            while (t.GetField(sName, Any) == null) t = t.BaseType;
            return (T)t.GetField(sName, Any).GetValue(o);
        }

        /// <summary>Runs act and answers each modal form it opens with answer (else closes it); gives "type: text" of each.</summary>
        public static List<string> Modal(Action act, Action<Form> answer = null)
        {
            List<string> lstShown = new List<string>();
            HashSet<Form> oSeen = new HashSet<Form>();
            using (Timer oTimer = new Timer { Interval = 100 })
            {
                oTimer.Tick += (s, e) =>
                {
                    Form oBox = Application.OpenForms.Cast<Form>().LastOrDefault(b => b.Modal && !oSeen.Contains(b));
                    if (oBox == null) return;
                    oSeen.Add(oBox);
                    FieldInfo oText = oBox.GetType().GetField("msgbox_text", Any);
                    lstShown.Add(oBox.GetType().Name + ": " + (oText != null ? oText.GetValue(oBox) : oBox.Text));
                    if (answer != null && oText == null) answer(oBox); else oBox.Close();
                };
                oTimer.Start();
                act();
            }
            return lstShown;
        }

        /// <summary>The TYPE of the Sent Items views.</summary>
        public const int SentItemsViewType = (int)Tools.FileFor.SendItemWorkgroup;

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
