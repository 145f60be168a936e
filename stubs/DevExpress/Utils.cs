// Stand-in for the DevExpress WinForms controls: DevExpress.Utils and DevExpress.Data, on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    /// <summary>
    /// Only Count exists here; DevExpress's SummaryItemType also has Sum, Min, Max, Average, Custom
    /// and None.
    /// </summary>
    public enum SummaryItemType { Count }
    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Utils
{
    /// <summary>
    /// This enum lacks False, which DevExpress's DefaultBoolean has alongside True and Default.
    /// </summary>
    public enum DefaultBoolean { Default, True }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    // Raised by NavBarControl for MouseDown; Handled = true skips the control's own action.
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
        public bool Handled { get; set; }
    }

    public class ToolTipControlInfo
    {
        internal readonly object Key;
        internal readonly string Text;
        public ToolTipControlInfo(object key, string text) { Key = key; Text = text; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Control c, Point p) { SelectedControl = c; ControlMousePosition = p; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    // Asks its handlers for a tip when the mouse rests on a control it serves, and shows the text they give.
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        /// <summary>
        /// The 400 ms delay and the 8000 ms display time in Query are fixed here, whereas
        /// DevExpress's ToolTipController lets callers set them through InitialDelay and
        /// AutoPopDelay.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 400 };
        readonly Dictionary<Control, Control> owners = new Dictionary<Control, Control>();
        Control surface;
        ToolTipControlInfo shown;

        public ToolTipController() { timer.Tick += (s, e) => { timer.Stop(); Query(); }; }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        // owner is the control handlers see as SelectedControl; surface is the child that gets the mouse.
        internal void Attach(Control owner, Control surf)
        {
            if (owners.ContainsKey(surf)) return;
            owners[surf] = owner;
            surf.MouseMove += (s, e) => { surface = surf; timer.Stop(); timer.Start(); };
            surf.MouseLeave += (s, e) => { timer.Stop(); Hide(); };
        }

        void Query()
        {
            if (surface == null || !owners.TryGetValue(surface, out Control owner) || surface.IsDisposed) return;
            Point p = owner.PointToClient(Control.MousePosition);
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(owner, p);
            GetActiveObjectInfo?.Invoke(this, e);
            ToolTipControlInfo i = e.Info;
            if (i == null || string.IsNullOrEmpty(i.Text)) { Hide(); return; }
            if (shown != null && Equals(shown.Key, i.Key) && shown.Text == i.Text) return;
            shown = i;
            Point s = surface.PointToClient(Control.MousePosition);
            tip.Show(i.Text, surface, s.X + 12, s.Y + 18, 8000);
        }

        void Hide()
        {
            if (shown != null && surface != null && !surface.IsDisposed) tip.Hide(surface);
            shown = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { timer.Dispose(); tip.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
