/*
 * Keeps a shared Tools object for database access, a NavBarMetods helper and several data sets.
 * Static helpers build a table of distinct value combinations from a source table. SelectDistinct
 * sorts the source rows by the requested fields and walks them once. It uses fieldValuesAreEqual,
 * createRowClone and setLastValues to copy a row only when it differs from the last copied one.
 * checkChild asks the database how many folders have a given folder as their parent.
 */
using System;
using System.Data;
using Shared;
using System.Windows.Forms;
using WorkBreakdown;
namespace WorkSpace
{
    public class WorkSpaceTools
    {
        /// <summary>
        /// Supplied by the constructor; checkChild runs its query through it.
        /// </summary>
        private Shared.Tools oTools;
        private NavBarMetods oNavMethods = new NavBarMetods();
        private DataSet oDs = new DataSet();
        private DataSet oDsDocuments = new DataSet();
        private DataSet oDsMyDoc = new DataSet();
        private DataSet oDsTasks = new DataSet();
        private DataSet oDsDCR = new DataSet();
        private DataSet oDSDCN = new DataSet();
        private DataSet oDSMOM = new DataSet();
        private DataSet oDsMAIL = new DataSet();
        //========================================================================
        // Routine Name     : WorkSpaceTools
        //========================================================================
        // Description      : Constructor 
        //========================================================================
        // Arguments        : None 
        // Return Value     : None
        //========================================================================
        public WorkSpaceTools(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Example: rows (A,1), (B,2), (A,1) with fields X and Y sort to (A,1), (A,1), (B,2),
        /// giving two result rows. An empty or null field list throws ArgumentNullException.
        /// </summary>
        public static DataTable SelectDistinct(DataTable SourceTable, params string[] FieldNames)
        {
            if (FieldNames == null || FieldNames.Length == 0)
                throw new ArgumentNullException("FieldNames");
            object[] lastValues;
            DataTable newTable;
            // Every slot starts null, so the first sorted row never compares equal and is always
            // copied.
            lastValues = new object[FieldNames.Length];
            newTable = new DataTable();
            foreach (string fieldName in FieldNames)
            {
                if (fieldName != null)
                {
                    newTable.Columns.Add(fieldName, SourceTable.Columns[fieldName].DataType);
                }
            }
            // Sorting puts equal combinations next to each other, so one comparison with the last
            // copied row is enough to detect a duplicate.
            DataRow[] orderedRows = SourceTable.Select("", string.Join(", ", FieldNames));
            foreach (DataRow r in orderedRows)
            {
                if (!fieldValuesAreEqual(lastValues, r, FieldNames))
                {
                    newTable.Rows.Add(createRowClone(r, newTable.NewRow(), FieldNames));
                    setLastValues(lastValues, r, FieldNames);
                }
            }
            return newTable;
        }

        public static bool fieldValuesAreEqual(object[] lastValues, DataRow currentRow, string[] fieldNames)
        {
            bool areEqual = true;
            for (int i = 0; i < fieldNames.Length; i++)
            {
                // A null slot counts as a difference. Values are compared with Equals, so DBNull
                // matches DBNull.
                if ((lastValues[i] == null) || !lastValues[i].Equals(currentRow[fieldNames[i]]))
                {
                    areEqual = false;
                    break;
                }
            }
            return areEqual;
        }

        /// <summary>
        /// Copies only the listed fields, so newRow must come from a table that has all those
        /// columns.
        /// </summary>
        public static DataRow createRowClone(DataRow sourceRow, DataRow newRow, string[] fieldNames)
        {
            foreach (string fName in fieldNames)
            {
                newRow[fName] = sourceRow[fName];
            }
            return newRow;
        }

        public static void setLastValues(object[] lastValues, DataRow sourceRow, string[] fieldNames)
        {
            for (int i = 0; i < fieldNames.Length; i++)
            {
                lastValues[i] = sourceRow[fieldNames[i]];
            }
        }


        public bool checkChild(int folderId)
        {
            string sErr = string.Empty;
            string[] sSql = new string[1];
            DataSet oDs = new DataSet();
            bool bHasChild = false;
            // Any exception, including a failed conversion of CNT, is swallowed and the method
            // reports false.
            try
            {
                sSql[0] = "*, SELECT COUNT(*) AS CNT FROM WS_FOLDER WHERE WS_PARENT_FOLDER_ID = " + folderId;
                oTools.GetData(oTools.Native, sSql, ref oDs, ref sErr);
                // A missing or empty result counts as having no children.
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0 && Convert.ToInt32(oDs.Tables[0].Rows[0]["CNT"]) > 0)
                {
                    bHasChild = true;
                }
                else
                {
                    bHasChild = false;
                }
                return bHasChild;
            }
            catch
            {
            }

            return bHasChild;
        }

    }
}
