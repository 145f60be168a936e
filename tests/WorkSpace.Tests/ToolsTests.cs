using System.Data;
using System.Linq;
using Shared;
using Xunit;
using static WorkSpace.Tests.Db;

namespace WorkSpace.Tests
{
    /// <summary>The rules of Shared.Tools that the callers rest on.</summary>
    public class ToolsTests
    {
        private readonly Tools o = new Tools(Login());
        private string[] asOut;
        private string sErr = "", sValue, sActual;

        [Fact]
        public void GetData_StripsTag_TablePerResultSetInOrder_ReplacesContents_MinusOneOnError()
        {
            DataSet ds = null;
            // Only the text before the first comma is a tag and is dropped; a comma, newline or
            // leading spaces after it stay in the SQL.
            Assert.Equal(1, o.GetData(o.Native, new[] { "*ViewBOMNode,SELECT 'a,b' AS V", "*,\n   SELECT 1 AS A WHERE 1=2",
                "*,WORKSPACE_ITEM_COUNT  N'" + o.CompileSQL(o.LoginName) + "'", "*, SELECT 2 AS B" }, ref ds, ref sErr));
            // Each result set becomes its own table, in order: 1 + 1 + 11 from
            // WORKSPACE_ITEM_COUNT + 1 = 14.
            Assert.Equal(14, ds.Tables.Count);
            Assert.Equal("a,b", ds.Tables[0].Rows[0]["V"]);
            Assert.Equal(0, ds.Tables[1].Rows.Count);
            Assert.Equal("OBJ_CNT", ds.Tables[2].Columns[0].ColumnName);
            Assert.Equal(2, ds.Tables[13].Rows[0]["B"]);

            // Reusing the filled set leaves only the new table, so contents are replaced, not
            // appended.
            Assert.Equal(1, o.GetData(o.Native, new[] { "*,SELECT 3 AS C" }, ref ds, ref sErr));
            Assert.Equal(3, ds.Tables.Cast<DataTable>().Single().Rows.Cast<DataRow>().Single()["C"]);

            Assert.Equal(-1, o.GetData(o.Native, new[] { "*,SELECT NO_SUCH_COLUMN FROM WS_FOLDER" }, ref ds, ref sErr));
            Assert.Contains("no_such_column", sErr.ToLowerInvariant());
        }

        // The callers send one statement; several run in order, all or none.
        [Fact]
        public void ExecuteSQL_InOrderInOneTransaction_MinusOneOnError()
        {
            string l = "N'" + o.CompileSQL(o.LoginName) + "'", sInsert = "INSERT INTO HIDDEN_EXPLORER_MODULES VALUES (" + l;
            Assert.Equal(1, o.ExecuteSQL(o.Native, new[] { sInsert + ", 2)", "UPDATE HIDDEN_EXPLORER_MODULES SET MODULE_OBJ_TYPE = 8 WHERE LOGIN_NAME = " + l }, ref asOut, ref sErr));
            // The failing update must roll back the insert before it, so the row below is single
            // and carries the first batch's update.
            Assert.Equal(-1, o.ExecuteSQL(o.Native, new[] { sInsert + ", 3)", "UPDATE NO_SUCH_TABLE SET X = 1" }, ref asOut, ref sErr));
            Assert.Contains("no_such_table", sErr.ToLowerInvariant());
            Assert.Equal(8, Get(o, "*,SELECT MODULE_OBJ_TYPE FROM HIDDEN_EXPLORER_MODULES WHERE LOGIN_NAME = " + l).Tables[0].Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void GetFieldValue_FirstValueAsText_MinusOneWithMessageOnError_EmptyWithoutRow()
        {
            Assert.Equal(1, o.GetFieldValue("SELECT WS_FOLDER_ID, WS_FOLDER_NAME FROM WS_FOLDER WHERE WS_FOLDER_ID IN (3, 5) ORDER BY 1 DESC", ref sValue, ref sActual));
            Assert.Equal("5", sValue);
            // On error the value is cleared and the database message lands in the second ref.
            Assert.Equal(-1, o.GetFieldValue("SELECT NO_SUCH_COLUMN FROM WS_FOLDER", ref sValue, ref sActual));
            Assert.Equal("", sValue);
            Assert.Contains("no_such_column", sActual.ToLowerInvariant());
            sValue = "5";
            // No row still returns 1 but clears the old value.
            Assert.Equal(1, o.GetFieldValue("SELECT 1 WHERE 1=2", ref sValue, ref sActual));
            Assert.Equal("", sValue);
        }

        [Fact]
        public void CompileSQL_QuoteInLoginSurvivesRoundTrip()
        {
            // Single and doubled quotes must come back exactly.
            string sLogin = "d'Arcy''" + Login();
            Exec(o, "INSERT INTO USER_MSTR (LOGIN_NAME) VALUES (N'" + o.CompileSQL(sLogin) + "')");
            Assert.Equal(sLogin, Get(o, "*,SELECT LOGIN_NAME FROM USER_MSTR WHERE LOGIN_NAME= N'" + o.CompileSQL(sLogin) + "'").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void ConvertToInt_ZeroForEmptyOrBadText()
        {
            // Empty or bad text yields 0 rather than throwing.
            Assert.Equal("0 0 12", o.ConvertToInt("") + " " + o.ConvertToInt("12a") + " " + o.ConvertToInt("12"));
        }
    }
}
