/*
 * Remembers which rows of a grid were selected and focused, by their key text, and restores them
 * after the data is reloaded. SaveSelectedRowInfo must run before the reload and
 * LoadSelectedRowInfo after it. The second method walks the new rows and reselects those whose
 * keys match.
 */
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using Shared;

namespace Utilities
{
    /// <summary>
    /// Keeps the selected and focused rows of a grid, by the values of the key columns
    /// ("KEY1:KEY2"), across a reload of its data source.
    /// </summary>
    public class GridViewRefreshHelper
    {
        private GridView oGridView;
        private string[] asKeyColumns;
        private List<string> lstSelected = new List<string>();
        private string sFocused;

        public GridViewRefreshHelper(GridView oGridView, Tools oTools, string sKeyColumns)
        {
            this.oGridView = oGridView;
            asKeyColumns = sKeyColumns.Split(':');
        }

        private string GetKey(DataRow oRow)
        {
            // Joins the row's key column values with ':' in the order of sKeyColumns, so columns
            // A:B holding 7 and x give "7:x"; a null row, meaning no data row at that handle,
            // gives null.
            return oRow == null ? null : string.Join(":", System.Array.ConvertAll(asKeyColumns, s => oRow[s].ToString()));
        }

        public void SaveSelectedRowInfo()
        {
            lstSelected.Clear();
            foreach (int iHandle in oGridView.GetSelectedRows()) lstSelected.Add(GetKey(oGridView.GetDataRow(iHandle)));
            sFocused = GetKey(oGridView.GetDataRow(oGridView.FocusedRowHandle));
        }

        public void LoadSelectedRowInfo()
        {
            List<int> lstHandles = new List<int>();
            DataRow oRow;
            // Walks handles from 0 until GetDataRow returns null. Saved keys that match no
            // reloaded row are simply not selected.
            for (int iHandle = 0; (oRow = oGridView.GetDataRow(iHandle)) != null; iHandle++)
            {
                if (GetKey(oRow) == sFocused) oGridView.FocusedRowHandle = iHandle;
                if (lstSelected.Contains(GetKey(oRow))) lstHandles.Add(iHandle);
            }
            oGridView.ClearSelection();
            foreach (int iHandle in lstHandles) oGridView.SelectRow(iHandle);
        }
    }
}
