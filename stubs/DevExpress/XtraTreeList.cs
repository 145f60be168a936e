// Stand-in for the DevExpress WinForms controls: DevExpress.XtraTreeList, a data-bound tree hosted in a TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public int MinWidth { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly TreeNode Node = new TreeNode();
        internal readonly DataRow Row;

        internal TreeListNode(TreeList tree, int id, DataRow row) { TreeList = tree; Id = id; Row = row; Node.Tag = this; }

        public TreeList TreeList { get; }
        public int Id { get; }
        public object this[object column] => GetValue(column);

        public bool Expanded
        {
            get { return Node.IsExpanded; }
            set { if (value) Node.Expand(); else Node.Collapse(); }
        }

        public bool Selected
        {
            get { return TreeList.Selection.Contains(this); }
            set { TreeList.SetSelected(this, value); }
        }

        public object GetValue(object column)
        {
            string f = (column as TreeListColumn)?.FieldName ?? column as string;
            return f != null && Row.Table.Columns.Contains(f) ? Row[f] : null;
        }

        public void SetValue(object column, object value)
        {
            Row[(column as TreeListColumn)?.FieldName ?? (string)column] = value;
            Node.Text = TreeList.NodeText(this);
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Only None and Cell exist here. DevExpress's HitInfoType has many more members, such as
    /// Column and Button, which this stub never reports.
    /// </summary>
    public enum HitInfoType { None, Cell }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class BeforeFocusNodeEventArgs : EventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }

    public class FocusedNodeChangedEventArgs : EventArgs { }

    public class ValidateNodeEventArgs : NodeEventArgs
    {
        public ValidateNodeEventArgs(TreeListNode node) : base(node) { }
        public string ErrorText { get; set; }
        public bool Valid { get; set; } = true;
    }

    public class InvalidNodeExceptionEventArgs : EventArgs
    {
        public string WindowCaption { get; set; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void ValidateNodeEventHandler(object sender, ValidateNodeEventArgs e);
    public delegate void InvalidNodeExceptionEventHandler(object sender, InvalidNodeExceptionEventArgs e);

    // Only a key for the tool tip controller: equal for the same node and column.
    public class TreeListCellToolTipInfo
    {
        readonly TreeListNode node;
        readonly TreeListColumn column;
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object cellInfo) { this.node = node; this.column = column; }
        public override bool Equals(object o) { var t = o as TreeListCellToolTipInfo; return t != null && t.node == node && t.column == column; }
        public override int GetHashCode() { return (node?.GetHashCode() ?? 0) ^ (column?.GetHashCode() ?? 0); }
    }

    public class TreeListNodes : List<TreeListNode>
    {
        public TreeListNode FirstNode => Count > 0 ? this[0] : null;
    }

    public class TreeListMultiSelection : IEnumerable
    {
        internal readonly List<TreeListNode> List = new List<TreeListNode>();
        public int Count => List.Count;
        public TreeListNode this[int i] => i >= 0 && i < List.Count ? List[i] : null;
        public void Clear() { List.Clear(); }
        internal bool Contains(TreeListNode n) { return List.Contains(n); }
        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
    }

    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; }
    public class TreeListOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; }

    /// <summary>
    /// Only ShowColumns and ShowRoot take effect here, and only at the next RefreshDataSource. The
    /// line and indicator flags are stored but change nothing, whereas in DevExpress they change
    /// how the tree is drawn.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListAppearanceCollection { public AppearanceObject VertLine { get; } = new AppearanceObject(); }

    // Builds nodes from the flat rows of DataSource: a row is the child of the row whose KeyFieldName
    // value equals its ParentFieldName value; Id is the row's index in the DataView.
    public class TreeList : Control, ISupportInitialize
    {
        readonly TreeView tv = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = BorderStyle.None };
        readonly Label header = new Label { Dock = DockStyle.Top, Height = 20, BorderStyle = BorderStyle.FixedSingle, Visible = false };
        readonly List<TreeListNode> all = new List<TreeListNode>();
        object dataSource;
        object images;
        TreeListNode focused;
        ToolTipController toolTips;
        bool silent;
        int init;

        public TreeList()
        {
            Controls.Add(tv);
            Controls.Add(header);
            tv.AfterSelect += (s, e) => { if (!silent && e.Node != null) SetFocused((TreeListNode)e.Node.Tag); };
            // Mono's TreeView raises Click before it selects the node; callers expect the new selection.
            tv.Click += (s, e) => BeginInvoke((Action)(() => OnClick(e)));
            tv.DoubleClick += (s, e) => OnDoubleClick(e);
            tv.MouseDown += (s, e) => OnMouseDown(ToTreeListCoordinates(e));
            tv.MouseUp += (s, e) => OnMouseUp(ToTreeListCoordinates(e));
            tv.MouseMove += (s, e) => OnMouseMove(ToTreeListCoordinates(e));
            tv.MouseClick += (s, e) => OnMouseClick(ToTreeListCoordinates(e));
            tv.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToTreeListCoordinates(e));
        }

        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterFocusNode;
        // In-place editing is not offered, so these are never raised.
        public event ValidateNodeEventHandler ValidateNode { add { } remove { } }
        public event InvalidNodeExceptionEventHandler InvalidNodeException { add { } remove { } }

        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public string ImageIndexFieldName { get; set; }

        public object SelectImageList
        {
            get { return images; }
            set { images = value; tv.ImageList = value as ImageList; }
        }

        public ToolTipController ToolTipController
        {
            get { return toolTips; }
            set { toolTips = value; value?.Attach(this, tv); }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); }
        }

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set { SetFocused(value); }
        }

        public void BeginInit() { init++; }
        public void EndInit() { if (--init == 0) RefreshDataSource(); }

        MouseEventArgs ToTreeListCoordinates(MouseEventArgs e) { return new MouseEventArgs(e.Button, e.Clicks, e.X + tv.Left, e.Y + tv.Top, e.Delta); }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); tv.Focus(); }
        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); tv.ContextMenuStrip = ContextMenuStrip; }

        IEnumerable<TreeListColumn> Shown => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        internal string NodeText(TreeListNode n) { return string.Join("  ", Shown.Select(c => Convert.ToString(n.GetValue(c)))); }

        // Same value whatever the column type: 5, 5L, 5.0m and "5" are all equal.
        static string Norm(object v)
        {
            string s = Convert.ToString(v, CultureInfo.InvariantCulture);
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal d) ? (d / 1.000000000000000000000000000m).ToString(CultureInfo.InvariantCulture) : s;
        }

        // Rebuilds every node; focus and selection stay on the rows with the same key.
        public void RefreshDataSource()
        {
            if (init > 0) return;
            string oldFocus = focused == null ? null : Key(focused);
            var oldSel = Selection.List.Select(Key).ToList();
            header.Visible = OptionsView.ShowColumns && Shown.Any();
            header.Text = string.Join("  ", Shown.Select(c => c.Caption ?? c.FieldName));
            tv.ShowRootLines = OptionsView.ShowRoot;
            silent = true;
            tv.BeginUpdate();
            tv.Nodes.Clear();
            all.Clear();
            Nodes.Clear();
            Selection.Clear();
            DataView dv = dataSource as DataView ?? (dataSource as DataTable)?.DefaultView;
            if (dv != null)
            {
                var byKey = new Dictionary<string, TreeListNode>();
                for (int i = 0; i < dv.Count; i++)
                {
                    var n = new TreeListNode(this, i, dv[i].Row);
                    n.Node.Text = NodeText(n);
                    if (ImageIndexFieldName != null && int.TryParse(Convert.ToString(n.GetValue(ImageIndexFieldName)), out int img))
                        n.Node.ImageIndex = n.Node.SelectedImageIndex = img;
                    all.Add(n);
                    if (KeyFieldName != null) byKey[Key(n)] = n;
                }
                foreach (var n in all)
                {
                    object pv = ParentFieldName == null ? null : n.GetValue(ParentFieldName);
                    if (pv != null && byKey.TryGetValue(Norm(pv), out TreeListNode p) && p != n) p.Node.Nodes.Add(n.Node);
                    else { Nodes.Add(n); tv.Nodes.Add(n.Node); }
                }
            }
            tv.EndUpdate();
            focused = all.FirstOrDefault(n => Key(n) == oldFocus && oldFocus != null);
            Selection.List.AddRange(all.Where(n => oldSel.Contains(Key(n))));
            tv.SelectedNode = focused?.Node;
            silent = false;
            if (focused == null) SetFocused(Nodes.FirstNode);
        }

        string Key(TreeListNode n) { return KeyFieldName == null ? n.Id.ToString() : Norm(n.GetValue(KeyFieldName)); }

        // Raises BeforeFocusNode, FocusedNodeChanged and AfterFocusNode, only when the node changes.
        void SetFocused(TreeListNode n)
        {
            if (n != null && !Selection.Contains(n)) { Selection.List.Clear(); Selection.List.Add(n); }
            if (n == focused) return;
            BeforeFocusNode?.Invoke(this, new BeforeFocusNodeEventArgs(focused));
            focused = n;
            silent = true;
            tv.SelectedNode = n?.Node;
            silent = false;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs());
            if (n != null) AfterFocusNode?.Invoke(this, new NodeEventArgs(n));
        }

        internal void SetSelected(TreeListNode n, bool on)
        {
            Selection.List.Remove(n);
            if (!on) return;
            Selection.List.Clear();
            Selection.List.Add(n);
            silent = true;
            tv.SelectedNode = n.Node;
            silent = false;
        }

        public TreeListNode FindNodeByID(int id) { return all.FirstOrDefault(n => n.Id == id); }

        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            string v = Norm(value);
            return all.FirstOrDefault(n => Norm(n.GetValue(fieldName)) == v);
        }

        public void MakeNodeVisible(TreeListNode node) { node?.Node.EnsureVisible(); }
        public void ExpandAll() { tv.ExpandAll(); }

        public TreeListHitInfo CalcHitInfo(Point p)
        {
            var h = new TreeListHitInfo();
            TreeNode tn = tv.GetNodeAt(p.X - tv.Left, p.Y - tv.Top);
            if (tn == null) return h;
            h.Node = (TreeListNode)tn.Tag;
            // The column is always the first visible one, not the column under the point as in
            // DevExpress, because the TreeView draws each row as a single joined text.
            h.Column = Shown.FirstOrDefault();
            // Any point at or right of the node text, or of the 20 pixels allowed for an image
            // when an image list is set, counts as Cell. The expand button and images, which
            // DevExpress reports as their own hit types, are not told apart here.
            if (p.X - tv.Left >= tn.Bounds.Left - (tv.ImageList != null ? 20 : 0)) h.HitInfoType = HitInfoType.Cell;
            return h;
        }
    }
}
