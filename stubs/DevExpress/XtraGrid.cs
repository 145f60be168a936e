// Stand-in for the DevExpress WinForms controls: DevExpress.XtraGrid, a grid view shown through a DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnGroupInterval { Default, DateRange }

    public class GridSummaryItem
    {
        internal SummaryItemType SummaryType;
        internal string DisplayFormat;
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// fieldName and showInGroupColumnFooter are dropped, so only a Count of the group's rows
        /// appears, as text in the group row. DevExpress computes the summary over the named field
        /// and can show it under that column.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType;
            DisplayFormat = displayFormat;
        }
    }

    public class GridLevelNode { public string RelationName { get; set; } }
    public class GridLevelTree { public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>(); }

    // Hosts a DataGridView that the MainView fills; the view keeps rows, groups and selection by row handle.
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            ShowCellToolTips = false, BackgroundColor = SystemColors.Window, AutoGenerateColumns = false
        };
        /// <summary>
        /// The auto-filter row is a strip of text boxes above the DataGridView, whereas DevExpress
        /// draws it as the grid's first row, with an editor for each column.
        /// </summary>
        internal readonly Panel FilterRow = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
        object dataSource;
        BaseView mainView;
        ToolTipController toolTips;
        internal int Init;

        public GridControl()
        {
            Controls.Add(Grid);
            Controls.Add(FilterRow);
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => { OnDoubleClick(e); View?.OnDoubleClick(e); };
            Grid.SelectionChanged += (s, e) => View?.FromGrid();
            Grid.CurrentCellChanged += (s, e) => View?.FromGrid();
            Grid.MouseDown += (s, e) => View?.OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta));
            Grid.CellMouseClick += (s, e) => View?.CellClick(e, false);
            Grid.CellMouseDoubleClick += (s, e) => View?.CellClick(e, true);
            Grid.ColumnHeaderMouseClick += (s, e) => View?.HeaderClick(e);
            Grid.ColumnWidthChanged += (s, e) => View?.WidthChanged(e.Column);
            Grid.Scroll += (s, e) => View?.PlaceFilters();
            Grid.RowPostPaint += (s, e) => View?.PaintGroupRow(e);
        }

        GridView View => mainView as GridView;

        public object DataSource { get { return dataSource; } set { dataSource = value; View?.Rebuild(true); } }
        public BaseView MainView { get { return mainView; } set { mainView = value; if (value != null) value.GridControl = this; View?.Rebuild(true); } }
        public BaseView FocusedView => mainView;
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public ToolTipController ToolTipController
        {
            get { return toolTips; }
            set { toolTips = value; value?.Attach(this, Grid); }
        }

        /// <summary>
        /// Returns the main view for any point inside the control, whereas DevExpress returns the
        /// view under the point, which can be a detail view.
        /// </summary>
        public BaseView GetViewAt(Point p) { return ClientRectangle.Contains(p) ? mainView : null; }
        public void BeginInit() { Init++; }
        public void EndInit() { if (--Init == 0) View?.Rebuild(false); }
        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); Grid.ContextMenuStrip = ContextMenuStrip; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        /// <summary>
        /// AllowGroup, AllowSort, AllowMove, AllowFocus and ReadOnly are only stored. A header
        /// click here sorts, and the column menu groups or hides a column, whatever these say,
        /// whereas DevExpress honours them.
        /// </summary>
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridColumn
    {
        internal GridView View;
        internal int Vi = -1, Stamp;
        string caption, field;
        internal int W = 75;

        public string Name { get; set; }
        /// <summary>
        /// Ignored here: date values are always grouped by day (GroupValue), so DateRange does not
        /// give DevExpress's range groups such as Yesterday or Last Week.
        /// </summary>
        public ColumnGroupInterval GroupInterval { get; set; }
        /// <summary>
        /// Only ForeColor, together with Options.UseForeColor, reaches the cells; Font and UseFont
        /// have no effect in this stub.
        /// </summary>
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return field; } set { field = value; Changed(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public int Width { get { return W; } set { W = value; Changed(); } }
        public bool Visible { get { return Vi >= 0; } set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; } }

        // Position among the shown columns; setting it moves the column there, -1 hides it.
        public int VisibleIndex
        {
            get { return View == null ? Vi : View.VisibleColumns.IndexOf(this); }
            set { if (View != null) View.MoveColumn(this, value); else Vi = value; }
        }

        public int GroupIndex
        {
            get { return View == null ? -1 : View.Grouped.IndexOf(this); }
            set { View?.SetGroup(this, value); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return View != null && View.Sorted.TryGetValue(this, out ColumnSortOrder o) ? o : ColumnSortOrder.None; }
            set { View?.SetSort(this, value); }
        }

        public void UnGroup() { GroupIndex = -1; }
        void Changed() { View?.Rebuild(false); }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView v) { view = v; }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns) { c.View = view; c.Stamp = ++view.Stamp; Add(c); }
            view.Rebuild(false);
        }
    }

    public class GridColumnSortInfo
    {
        internal readonly GridColumn Column;
        internal readonly ColumnSortOrder SortOrder;
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
    }

    public class GridColumnSortInfoCollection
    {
        readonly GridView view;
        internal GridColumnSortInfoCollection(GridView v) { view = v; }

        // The first GroupCount entries are the grouped columns.
        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (var i in infos)
            {
                i.Column.SortOrder = i.SortOrder;
                if (view.Grouped.Count < view.InitGroupCount) i.Column.GroupIndex = view.Grouped.Count;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs { }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        internal int Init;
        public virtual GridControl GridControl { get; set; }
        public void Focus() { GridControl?.Grid.Focus(); }
        public void BeginInit() { Init++; }
        public virtual void EndInit() { Init--; }
    }

    public abstract class ColumnView : BaseView
    {
        public abstract DataRow GetDataRow(int rowHandle);
        public abstract int[] GetSelectedRows();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; } = int.MinValue;
    }
}

// The main window imports these two namespaces, so the print and menu options live in them.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// AutoWidth is only stored, since this stub has no printing.
    /// </summary>
    public class GridOptionsPrint { public bool AutoWidth { get; set; } = true; }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Layout.Events;

    public enum GroupDrawMode { Default, Office2003 }

    public class GridOptionsSelection { public bool MultiSelect { get; set; } }

    public class GridOptionsView
    {
        internal GridView View;
        bool filterRow;
        /// <summary>
        /// GroupDrawMode and ShowVertLines are stored but nothing in this stub reads them, so
        /// vertical grid lines stay drawn whatever ShowVertLines says, unlike DevExpress.
        /// </summary>
        public GroupDrawMode GroupDrawMode { get; set; }
        public bool ShowVertLines { get; set; } = true;
        public bool ShowAutoFilterRow { get { return filterRow; } set { filterRow = value; View.Rebuild(false); } }
    }

    // Row handles: data rows 0..n-1 in sorted order, group rows -1, -2, ...
    // Selection and focus are kept by DataRow (or group key) so they survive sorting and grouping.
    public class GridView : ColumnView
    {
        class Group { internal string Key; internal GridColumn Column; internal object Value; internal int Level, Count; }

        internal int Stamp, InitGroupCount;
        internal readonly List<GridColumn> Grouped = new List<GridColumn>();
        internal readonly Dictionary<GridColumn, ColumnSortOrder> Sorted = new Dictionary<GridColumn, ColumnSortOrder>();
        readonly List<GridColumn> sortSeq = new List<GridColumn>();
        readonly List<DataRow> rows = new List<DataRow>();
        readonly List<Group> groups = new List<Group>();
        readonly List<int> full = new List<int>(), disp = new List<int>();
        readonly List<string> parentOf = new List<string>();
        Font bold;
        readonly HashSet<object> selected = new HashSet<object>();
        readonly HashSet<string> expanded = new HashSet<string>();
        readonly Dictionary<GridColumn, string> filters = new Dictionary<GridColumn, string>();
        List<GridColumn> shownCols = new List<GridColumn>();
        object focused;
        GridControl grid;
        int rowHeight = -1;
        bool quiet;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsView = new GridOptionsView { View = this };
        }

        public event SelectionChangedEventHandler SelectionChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;

        public string Name { get; set; }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public GridColumn[] GroupedColumns => Grouped.ToArray();
        public int RowCount => disp.Count;
        public int SelectedRowsCount => GetSelectedRows().Length;
        public int RowHeight { get { return rowHeight; } set { rowHeight = value; Rebuild(false); } }

        public int GroupCount
        {
            get { return Grouped.Count; }
            set { InitGroupCount = value; }
        }

        public override GridControl GridControl { get { return grid; } set { grid = value; Rebuild(false); } }

        internal void OnDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void OnMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }

        internal void WidthChanged(DataGridViewColumn c)
        {
            if (quiet || c.Index >= shownCols.Count) return;
            shownCols[c.Index].W = c.Width;
            PlaceFilters();
        }

        public override void EndInit()
        {
            base.EndInit();
            Rebuild(false);
        }

        internal List<GridColumn> VisibleColumns =>
            Columns.Where(c => c.Vi >= 0).OrderBy(c => c.Vi).ThenByDescending(c => c.Stamp).ToList();

        internal void MoveColumn(GridColumn c, int index)
        {
            if (Init == 0)
            {
                var vis = VisibleColumns;
                vis.Remove(c);
                if (index >= 0) vis.Insert(Math.Min(index, vis.Count), c);
                foreach (var o in Columns) o.Vi = -1;
                for (int i = 0; i < vis.Count; i++) vis[i].Vi = i;
            }
            else c.Vi = index == int.MaxValue ? Columns.Count(o => o.Vi >= 0) : index;
            c.Stamp = ++Stamp;
            Rebuild(false);
        }

        internal void SetGroup(GridColumn c, int index)
        {
            Grouped.Remove(c);
            if (index >= 0) Grouped.Insert(Math.Min(index, Grouped.Count), c);
            Rebuild(false);
        }

        internal void SetSort(GridColumn c, ColumnSortOrder order)
        {
            sortSeq.Remove(c);
            Sorted.Remove(c);
            if (order != ColumnSortOrder.None) { Sorted[c] = order; sortSeq.Add(c); }
            Rebuild(false);
        }

        public override DataRow GetDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null; }

        public override int[] GetSelectedRows() { return full.Where(h => selected.Contains(Item(h))).ToArray(); }

        public int FocusedRowHandle
        {
            get { return Handle(focused); }
            set
            {
                object o = Item(value);
                if (o == null || Equals(o, focused)) return;
                focused = o;
                if (!disp.Contains(value)) { ExpandTo(value); Fill(); }
                Push();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
            }
        }

        public void SelectRow(int rowHandle) { Select(() => { object o = Item(rowHandle); if (o != null) selected.Add(o); }); }
        public void ClearSelection() { Select(selected.Clear); }
        public void ExpandAllGroups() { foreach (var g in groups) expanded.Add(g.Key); Fill(); Push(); }
        public void CollapseAllGroups() { expanded.Clear(); Fill(); Push(); }

        object Item(int h)
        {
            if (h >= 0) return h < rows.Count ? rows[h] : null;
            int i = -h - 1;
            return i < groups.Count ? groups[i].Key : null;
        }

        int Handle(object o)
        {
            if (o is string k) { int i = groups.FindIndex(g => g.Key == k); return i < 0 ? int.MinValue : -i - 1; }
            int r = o == null ? -1 : rows.IndexOf((DataRow)o);
            return r < 0 ? int.MinValue : r;
        }

        void Select(Action change)
        {
            var before = GetSelectedRows();
            change();
            Push();
            if (!before.SequenceEqual(GetSelectedRows())) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        // Re-reads the data source, sorts, filters and groups it, and refills the DataGridView.
        internal void Rebuild(bool newData, bool columns = true)
        {
            if (grid == null || grid.MainView != this || Init > 0 || grid.Init > 0) return;
            var before = GetSelectedRows();
            object oldFocus = focused;
            if (newData) { selected.Clear(); focused = null; }
            rows.Clear();
            DataView src = grid.DataSource as DataView ?? (grid.DataSource as DataTable)?.DefaultView;
            if (src != null)
            {
                var filter = new List<string>();
                if (!string.IsNullOrEmpty(src.RowFilter)) filter.Add("(" + src.RowFilter + ")");
                foreach (var f in filters)
                    if (f.Value != "" && src.Table.Columns.Contains(f.Key.FieldName))
                        filter.Add("CONVERT([" + f.Key.FieldName + "], 'System.String') LIKE '%" + Escape(f.Value) + "%'");
                var dv = new DataView(src.Table, string.Join(" AND ", filter), src.Sort, src.RowStateFilter);
                IEnumerable<DataRow> q = dv.Cast<DataRowView>().Select(r => r.Row);
                IOrderedEnumerable<DataRow> o = null;
                // Grouped columns by group value, then the sorted columns, then the grouped columns' own values.
                var keys = Grouped.Select(c => Tuple.Create(c, true)).Concat(sortSeq.Where(c => !Grouped.Contains(c)).Concat(Grouped).Select(c => Tuple.Create(c, false)));
                foreach (var k in keys.Where(k => src.Table.Columns.Contains(k.Item1.FieldName)))
                {
                    GridColumn c = k.Item1;
                    bool g = k.Item2, desc = SortOrder(c) == ColumnSortOrder.Descending;
                    Func<DataRow, object> key = r => g ? GroupValue(r[c.FieldName]) : r[c.FieldName];
                    o = o == null ? (desc ? q.OrderByDescending(key, Cmp) : q.OrderBy(key, Cmp)) : (desc ? o.ThenByDescending(key, Cmp) : o.ThenBy(key, Cmp));
                }
                rows.AddRange(o ?? q);
            }
            groups.Clear();
            full.Clear();
            parentOf.Clear();
            MakeGroups(0, 0, rows.Count, "");
            selected.RemoveWhere(o => Handle(o) == int.MinValue);
            if (Handle(focused) == int.MinValue) focused = full.Count > 0 ? Item(full[0]) : null;
            if (selected.Count == 0 && focused != null && newData) selected.Add(focused);
            if (columns) Columns2Grid();
            Fill();
            Push();
            if (!Equals(oldFocus, focused)) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
            if (!before.SequenceEqual(GetSelectedRows())) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        static readonly IComparer<object> Cmp = Comparer<object>.Create((a, b) =>
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : na ? -1 : 1;
            return a.GetType() == b.GetType() && a is IComparable ca ? ca.CompareTo(b) : string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        });

        static string Escape(string s)
        {
            return new string(s.SelectMany(ch => ch == '\'' ? "''" : ch == '[' || ch == ']' || ch == '*' || ch == '%' ? "[" + ch + "]" : ch.ToString()).ToArray());
        }

        ColumnSortOrder SortOrder(GridColumn c) { return Sorted.TryGetValue(c, out ColumnSortOrder o) ? o : ColumnSortOrder.Ascending; }

        static object GroupValue(object v) { return v is DateTime d ? d.Date : v; }

        void MakeGroups(int level, int from, int to, string parent)
        {
            if (level >= Grouped.Count || !rows.Any() || !rows[0].Table.Columns.Contains(Grouped[level].FieldName))
            {
                for (int i = from; i < to; i++) { full.Add(i); parentOf.Add(parent); }
                return;
            }
            GridColumn c = Grouped[level];
            for (int i = from; i < to;)
            {
                object v = GroupValue(rows[i][c.FieldName]);
                int j = i;
                while (j < to && Equals(GroupValue(rows[j][c.FieldName]), v)) j++;
                var g = new Group { Key = parent + "\u0001" + v, Column = c, Value = v, Level = level, Count = j - i };
                groups.Add(g);
                full.Add(-groups.Count);
                parentOf.Add(parent);
                MakeGroups(level + 1, i, j, g.Key);
                i = j;
            }
        }

        static string Up(string key) { return key.Substring(0, key.LastIndexOf('\u0001')); }

        // A row is shown when every group above it is expanded.
        bool Shown(int index)
        {
            for (string k = parentOf[index]; k.Length > 0; k = Up(k))
                if (!expanded.Contains(k)) return false;
            return true;
        }

        void ExpandTo(int h)
        {
            for (string k = parentOf[full.IndexOf(h)]; k.Length > 0; k = Up(k)) expanded.Add(k);
        }

        void Toggle(int h)
        {
            string k = groups[-h - 1].Key;
            if (!expanded.Remove(k)) expanded.Add(k);
            Fill();
            Push();
        }

        // Shown columns, filter boxes and column options.
        void Columns2Grid()
        {
            DataGridView g = grid.Grid;
            quiet = true;
            shownCols = VisibleColumns.Where(c => !Grouped.Contains(c)).ToList();
            g.Rows.Clear();
            g.Columns.Clear();
            g.MultiSelect = OptionsSelection.MultiSelect;
            foreach (var c in shownCols)
            {
                var col = new DataGridViewTextBoxColumn { HeaderText = c.Caption ?? c.FieldName, Width = Math.Max(c.Width, 5), SortMode = DataGridViewColumnSortMode.Programmatic };
                if (c.AppearanceCell.Options.UseForeColor) col.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                if (Sorted.ContainsKey(c)) col.HeaderCell.SortGlyphDirection = Sorted[c] == ColumnSortOrder.Descending ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.Ascending;
                g.Columns.Add(col);
            }
            g.RowTemplate.Height = rowHeight > 0 ? rowHeight : 22;
            g.DefaultCellStyle.WrapMode = rowHeight > 0 ? DataGridViewTriState.True : DataGridViewTriState.False;
            grid.FilterRow.Visible = OptionsView.ShowAutoFilterRow;
            foreach (Control old in grid.FilterRow.Controls.Cast<Control>().ToList()) old.Dispose();
            foreach (var c in shownCols)
            {
                var box = new TextBox { Text = filters.TryGetValue(c, out string t) ? t : "", Tag = c };
                box.TextChanged += (s, e) => { filters[c] = box.Text; Rebuild(false, false); };
                grid.FilterRow.Controls.Add(box);
            }
            quiet = false;
            PlaceFilters();
        }

        internal void PlaceFilters()
        {
            DataGridView g = grid.Grid;
            int x = -g.HorizontalScrollingOffset;
            for (int i = 0; i < grid.FilterRow.Controls.Count && i < g.Columns.Count; i++)
            {
                grid.FilterRow.Controls[i].SetBounds(x, 0, g.Columns[i].Width, 22);
                x += g.Columns[i].Width;
            }
        }

        // Puts the shown rows (group rows and rows of expanded groups) into the DataGridView.
        void Fill()
        {
            disp.Clear();
            disp.AddRange(full.Where((h, i) => Shown(i)));
            DataGridView g = grid.Grid;
            quiet = true;
            g.Rows.Clear();
            foreach (int h in g.Columns.Count > 0 ? disp : new List<int>())
            {
                var vals = h < 0 ? new object[shownCols.Count]
                    : shownCols.Select(c => rows[h].Table.Columns.Contains(c.FieldName) ? rows[h][c.FieldName] : null).ToArray();
                int i = g.Rows.Add(vals);
                if (rowHeight > 0) g.Rows[i].Height = rowHeight;
            }
            quiet = false;
        }

        // Shows the view's focus and selection in the DataGridView.
        void Push()
        {
            DataGridView g = grid.Grid;
            quiet = true;
            int r = disp.IndexOf(Handle(focused));
            if (r >= 0 && g.Columns.Count > 0) g.CurrentCell = g.Rows[r].Cells[0];
            for (int i = 0; i < g.Rows.Count; i++) g.Rows[i].Selected = selected.Contains(Item(disp[i]));
            quiet = false;
            g.Invalidate();
        }

        // The user changed focus or selection in the DataGridView.
        internal void FromGrid()
        {
            if (quiet) return;
            DataGridView g = grid.Grid;
            var before = GetSelectedRows();
            object oldFocus = focused;
            selected.Clear();
            foreach (DataGridViewRow r in g.SelectedRows) selected.Add(Item(disp[r.Index]));
            if (g.CurrentCell != null && g.CurrentCell.RowIndex < disp.Count) focused = Item(disp[g.CurrentCell.RowIndex]);
            if (!Equals(oldFocus, focused)) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
            if (!before.SequenceEqual(GetSelectedRows())) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        // A click on a group row's +/- (or a double click elsewhere on it) expands or collapses it;
        // a click on an editable cell with a popup editor opens the popup.
        internal void CellClick(DataGridViewCellMouseEventArgs e, bool twice)
        {
            if (e.RowIndex < 0 || e.RowIndex >= disp.Count || e.ColumnIndex < 0 || e.Button != MouseButtons.Left) return;
            int h = disp[e.RowIndex];
            bool glyph = e.ColumnIndex == 0 && e.X < 20 + 12 * (h < 0 ? groups[-h - 1].Level : 0);
            if (h < 0) { if (glyph != twice) Toggle(h); return; }
            if (twice) return;
            GridColumn c = shownCols[e.ColumnIndex];
            if (c.OptionsColumn.AllowEdit && c.ColumnEdit is RepositoryItemPopupContainerEdit p)
                p.ShowPopup(grid.Grid, grid.Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false));
        }

        internal void PaintGroupRow(DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex >= disp.Count || disp[e.RowIndex] >= 0) return;
            Group gr = groups[-disp[e.RowIndex] - 1];
            string val = gr.Value is DateTime d ? d.ToShortDateString() : Convert.ToString(gr.Value);
            string sum = string.Join(" ", GroupSummary.Where(s => s.SummaryType == SummaryItemType.Count).Select(s => string.Format(s.DisplayFormat ?? "{0}", gr.Count)));
            // The [#image] marker is removed here instead of being replaced by the group image
            // DevExpress draws in its place.
            string text = (expanded.Contains(gr.Key) ? "-  " : "+  ") + string.Format(GroupFormat.Replace("[#image]", ""), gr.Column.Caption, val, sum);
            var r = new Rectangle(e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width - 1, e.RowBounds.Height - 1);
            bool sel = grid.Grid.Rows[e.RowIndex].Selected;
            e.Graphics.FillRectangle(sel ? SystemBrushes.Highlight : Brushes.Gainsboro, r);
            bold = bold ?? new Font(grid.Grid.Font, FontStyle.Bold);
            TextRenderer.DrawText(e.Graphics, text, bold, new Rectangle(r.X + 4 + 12 * gr.Level, r.Y, r.Width, r.Height),
                sel ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        internal void HeaderClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= shownCols.Count) return;
            GridColumn c = shownCols[e.ColumnIndex];
            if (e.Button == MouseButtons.Left)
            {
                // A left click keeps only the grouped columns' sorts and then sorts by this
                // column, ascending unless it was already sorted ascending. DevExpress also lets
                // Shift+click add a column to the existing sort, which this stub lacks.
                ColumnSortOrder next = SortOrder(c) == ColumnSortOrder.Ascending && Sorted.ContainsKey(c) ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                foreach (var o in sortSeq.Where(o => !Grouped.Contains(o)).ToList()) { sortSeq.Remove(o); Sorted.Remove(o); }
                c.SortOrder = next;
            }
            else if (e.Button == MouseButtons.Right && OptionsMenu.EnableColumnMenu)
            {
                var m = new ContextMenuStrip();
                m.Items.Add("Sort Ascending", null, (s, a) => c.SortOrder = ColumnSortOrder.Ascending);
                m.Items.Add("Sort Descending", null, (s, a) => c.SortOrder = ColumnSortOrder.Descending);
                m.Items.Add("Group By This Column", null, (s, a) => c.GroupIndex = Grouped.Count);
                m.Items.Add("Clear Grouping", null, (s, a) => { Grouped.Clear(); Rebuild(false); });
                m.Items.Add("Hide This Column", null, (s, a) => c.Visible = false);
                m.Items.Add("Column Chooser", null, (s, a) => ColumnsCustomization());
                m.Show(grid.Grid, grid.Grid.PointToClient(Control.MousePosition));
            }
        }

        public GridHitInfo CalcHitInfo(Point p)
        {
            var hi = new GridHitInfo();
            DataGridView g = grid.Grid;
            DataGridView.HitTestInfo t = g.HitTest(p.X - g.Left, p.Y - g.Top);
            if (t.Type != DataGridViewHitTestType.Cell || t.RowIndex >= disp.Count) return hi;
            hi.RowHandle = disp[t.RowIndex];
            hi.Column = shownCols[t.ColumnIndex];
            // Group rows get a row handle but keep HitTest None, because this enum has no GroupRow
            // value as DevExpress's GridHitTest does. A miss leaves RowHandle at int.MinValue,
            // which is DevExpress's invalid row handle.
            if (hi.RowHandle >= 0) hi.HitTest = GridHitTest.RowCell;
            return hi;
        }

        // Column chooser: ticks show or hide the columns allowed in it.
        public void ColumnsCustomization()
        {
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            var cols = Columns.Where(c => c.OptionsColumn.ShowInCustomizationForm).ToList();
            foreach (var c in cols) list.Items.Add(c.Caption ?? c.FieldName, c.Visible);
            list.ItemCheck += (s, e) => cols[e.Index].Visible = e.NewValue == CheckState.Checked;
            var f = new Form { Text = "Customization", Size = new Size(220, 300), FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };
            f.Controls.Add(list);
            f.Show(grid?.FindForm());
        }

        static string ToLocalPath(string path) { return path.Replace('\\', Path.DirectorySeparatorChar); }

        /// <summary>
        /// Writes this stub's own XML shape, not DevExpress's serialized layout. A layout file
        /// written by DevExpress therefore does not load in RestoreLayoutFromXml, whose cast of the
        /// missing RowHeight attribute throws.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            string p = ToLocalPath(xmlFile);
            string dir = Path.GetDirectoryName(p);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            new XElement("GridView",
                new XAttribute("RowHeight", rowHeight),
                new XAttribute("ShowAutoFilterRow", OptionsView.ShowAutoFilterRow),
                Columns.Select(c => new XElement("Column",
                    new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName ?? ""),
                    new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width),
                    new XAttribute("GroupIndex", c.GroupIndex), new XAttribute("SortOrder", c.SortOrder),
                    new XAttribute("SortIndex", sortSeq.IndexOf(c))))).Save(p);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            XElement x = XElement.Load(ToLocalPath(xmlFile));
            Init++;
            rowHeight = (int)x.Attribute("RowHeight");
            OptionsView.ShowAutoFilterRow = (bool)x.Attribute("ShowAutoFilterRow");
            var found = new List<Tuple<GridColumn, XElement>>();
            foreach (var e in x.Elements("Column"))
            {
                string n = (string)e.Attribute("Name");
                GridColumn c = n != "" ? Columns.FirstOrDefault(o => o.Name == n) : Columns[(string)e.Attribute("FieldName")];
                if (c != null) found.Add(Tuple.Create(c, e));
            }
            Grouped.Clear();
            Grouped.AddRange(found.Where(t => (int)t.Item2.Attribute("GroupIndex") >= 0).OrderBy(t => (int)t.Item2.Attribute("GroupIndex")).Select(t => t.Item1));
            sortSeq.Clear();
            Sorted.Clear();
            foreach (var t in found.Where(t => (int)t.Item2.Attribute("SortIndex") >= 0).OrderBy(t => (int)t.Item2.Attribute("SortIndex")))
            {
                sortSeq.Add(t.Item1);
                Sorted[t.Item1] = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)t.Item2.Attribute("SortOrder"));
            }
            foreach (var t in found)
            {
                t.Item1.Width = (int)t.Item2.Attribute("Width");
                t.Item1.Vi = (int)t.Item2.Attribute("VisibleIndex");
            }
            Init--;
            Rebuild(false);
        }
    }
}
