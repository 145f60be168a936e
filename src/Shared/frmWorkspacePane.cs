using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;

namespace Shared
{
    /// <summary>
    /// Base of the module panes of the workspace: the module's items pending with the login in a
    /// grid above the focused item's details, the pane's "Details" group in the workspace nav bar,
    /// and a timer that reloads the items.
    /// </summary>
    public class frmWorkspacePane : Form
    {
        /// <summary>
        /// The routing rows pending with a login (@P0) for an object type (@P1), with the
        /// workspace folder each is filed in.
        /// </summary>
        private const string PendingSql = "SELECT R.OBJECT_ID, R.OBJECT_TYPE, O.OBJECT_NO, O.OBJECT_DESC, H.SENT_BY, H.SENT_ON, H.OPERATION_TYPE, " +
            "CASE WHEN H.OPERATION_TYPE = 2 THEN 'Action' ELSE 'Information' END AS OPERATION, H.MESSAGE, H.RUN_ID, H.ROUTING_ID, H.ROUTING_SUB_ID, F.WS_FOLDER_ID " +
            "FROM WF_RUN_ROUTING_HISTORY H INNER JOIN WF_RUN R ON R.RUN_ID = H.RUN_ID " +
            "LEFT JOIN WF_OBJECT O ON O.OBJECT_TYPE = R.OBJECT_TYPE AND O.OBJECT_ID = R.OBJECT_ID " +
            "LEFT JOIN WS_ROUTED_FOLDER F ON F.RUN_ID = H.RUN_ID AND F.ROUTING_ID = H.ROUTING_ID AND F.ROUTING_SUB_ID = H.ROUTING_SUB_ID " +
            "WHERE H.SENT_TO = @P0 AND H.STATUS = 0 AND R.OBJECT_TYPE = @P1 ORDER BY H.SENT_ON DESC";

        private static readonly int iRefreshSeconds = int.TryParse(ConfigurationManager.AppSettings["AutoRefreshSeconds"], out int iSeconds) ? iSeconds : 300;

        /// <summary>
        /// The columns shown in the grid and the details, in order, with their captions.
        /// </summary>
        private static readonly string[] asFields = { "OBJECT_NO", "OBJECT_DESC", "SENT_BY", "SENT_ON", "CREATED_ON", "OPERATION", "MESSAGE" };
        private static readonly string[] asCaptions = { "Number", "Description", "Sent By", "Sent On", "Created On", "For", "Message" };

        public NavBarGroup monbgDetail;
        public bool bTimerTickedWhenNotActive;
        protected Tools oTools;
        protected DataSet oDsItems;
        /// <summary>
        /// The query of the pane's items, given the login as @P0 and the object type as @P1.
        /// </summary>
        protected string sSql = PendingSql;
        private NavBarControl monbCtrl;
        private string sObjectType;
        private int iObjId, iRootFolderId, iSelectedFolderId;
        private GridControl grdItems = new GridControl();
        private GridView gvItems = new GridView();
        private SplitContainer spltMain = new SplitContainer();
        private TextBox txtDetails = new TextBox();
        private Label lblDetails = new Label();
        private Timer tmrRefresh = new Timer();

        /// <summary>
        /// iObjId is the object the workspace was opened for (-1 for none); its row gets the focus.
        /// </summary>
        public frmWorkspacePane(int iObjId, ref Tools roTools, ref NavBarControl rnbcWorkspace, string sName, string sObjectType, int iRootFolderId)
        {
            oTools = roTools;
            monbCtrl = rnbcWorkspace;
            Name = sName;
            this.iObjId = iObjId;
            this.sObjectType = sObjectType;
            this.iRootFolderId = iSelectedFolderId = iRootFolderId;
            grdItems.MainView = gvItems;
            grdItems.Dock = DockStyle.Fill;
            gvItems.FocusedRowChanged += (s, e) => ShowDetails();
            txtDetails.Multiline = true;
            txtDetails.ReadOnly = true;
            txtDetails.TabStop = false;
            txtDetails.ScrollBars = ScrollBars.Vertical;
            txtDetails.Dock = DockStyle.Fill;
            lblDetails.Dock = DockStyle.Fill;
            spltMain.Orientation = Orientation.Horizontal;
            spltMain.FixedPanel = FixedPanel.Panel2;
            spltMain.Size = new Size(600, 400);
            spltMain.SplitterDistance = 280;
            spltMain.Dock = DockStyle.Fill;
            spltMain.Panel1.Controls.Add(grdItems);
            spltMain.Panel2.Controls.Add(txtDetails);
            spltMain.SplitterMoved += spltMain_SplitterMoved;
            Controls.Add(spltMain);
            tmrRefresh.Interval = iRefreshSeconds * 1000;
            tmrRefresh.Tick += tmrRefresh_Tick;
            tmrRefresh.Start();
        }

        /// <summary>
        /// The workspace folder shown: the module's root folder lists all items, a sub-folder
        /// those filed in it (items without a WS_FOLDER_ID column are listed in any folder).
        /// </summary>
        public int SelectedFolderId
        {
            get { return iSelectedFolderId; }
            set { iSelectedFolderId = value; ShowItems(); }
        }

        /// <summary>
        /// The items pending with the login for an object type, as the panes list them.
        /// </summary>
        public static DataTable GetPendingItems(Tools oTools, string sObjectType)
        {
            return oTools.GetParameterisedData(PendingSql, oTools.LoginName, sObjectType);
        }

        /// <summary>
        /// Adds the pane's "Details" group, which shows the focused item, to the workspace nav bar.
        /// </summary>
        public void AddMenuItem()
        {
            try
            {
                monbgDetail = new NavBarGroup();
                monbCtrl.Groups.Add(monbgDetail);
                monbgDetail.GroupStyle = NavBarGroupStyle.ControlContainer;
                monbgDetail.Name = "nbg" + Name + "Details";
                monbgDetail.Caption = "Details";
                monbgDetail.Expanded = true;
                monbgDetail.ControlContainer.Height = 120;
                monbgDetail.ControlContainer.Controls.Add(lblDetails);
            }
            catch (Exception exp)
            {
                ReportError(exp, "AddMenuItem", true);
            }
        }

        public void SaveTemporaryLayout()
        {
            try
            {
                gvItems.SaveLayoutToXml(CacheFile(".xml"));
            }
            catch (Exception exp)
            {
                ReportError(exp, "SaveTemporaryLayout", false);
            }
        }

        public void LoadTemporaryLayout()
        {
            try
            {
                if (File.Exists(CacheFile(".xml"))) gvItems.RestoreLayoutFromXml(CacheFile(".xml"));
            }
            catch (Exception exp)
            {
                ReportError(exp, "LoadTemporaryLayout", false);
            }
        }

        /// <summary>
        /// Applies the splitter distance saved when the user last moved it; without one the
        /// details keep their default height.
        /// </summary>
        public void SetSplitterDistance()
        {
            try
            {
                string sFile = CacheFile(".splitter");
                if (File.Exists(sFile))
                    spltMain.SplitterDistance = Math.Min(int.Parse(File.ReadAllText(sFile)), spltMain.Height - spltMain.SplitterWidth - spltMain.Panel2MinSize);
            }
            catch (Exception exp)
            {
                ReportError(exp, "SetSplitterDistance", false);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (oDsItems == null) DisplayItems();
        }

        /// <summary>
        /// Reads the pane's items from the database and shows those of the selected folder.
        /// </summary>
        protected void DisplayItems()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                oDsItems = new DataSet();
                oDsItems.Tables.Add(oTools.GetParameterisedData(sSql, oTools.LoginName, sObjectType));
                ShowItems();
            }
            catch (Exception exp)
            {
                ReportError(exp, "DisplayItems", true);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected void ShowItems()
        {
            if (oDsItems == null) return;
            DataTable oDt = oDsItems.Tables[0];
            if (gvItems.Columns.Count == 0)
            {
                foreach (DataColumn oColumn in oDt.Columns)
                {
                    int iField = Array.IndexOf(asFields, oColumn.ColumnName);
                    gvItems.Columns.AddRange(new[] { new GridColumn { Name = "col" + oColumn.ColumnName, FieldName = oColumn.ColumnName, Caption = iField < 0 ? oColumn.ColumnName : asCaptions[iField], VisibleIndex = iField } });
                }
            }
            bool bAll = iSelectedFolderId == iRootFolderId || !oDt.Columns.Contains("WS_FOLDER_ID");
            grdItems.DataSource = new DataView(oDt, bAll ? "" : "WS_FOLDER_ID = " + iSelectedFolderId, "", DataViewRowState.CurrentRows);
            for (int iRow = 0; iRow < gvItems.RowCount; iRow++)
            {
                if (gvItems.GetDataRow(iRow)["OBJECT_ID"].Equals(iObjId)) gvItems.FocusedRowHandle = iRow;
            }
            ShowDetails();
        }

        /// <summary>
        /// Reloads the items (for a refresh the timer skipped, too) and gives the workspace their
        /// action and information counts for the caption of the folder shown.
        /// </summary>
        protected void RefreshItems()
        {
            bTimerTickedWhenNotActive = false;
            DisplayItems();
            DataView oDv = grdItems.DataSource as DataView;
            if (oDv == null || !oDv.Table.Columns.Contains("OPERATION_TYPE")) return;
            int iAction = oDv.Cast<DataRowView>().Count(oRow => Convert.ToInt32(oRow["OPERATION_TYPE"]) == 2);
            oTools.RefreshWorkspace_Event(Tools.RefreshWS.RefreshSelectedFolder, iAction, oDv.Count - iAction, 0, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tmrRefresh.Dispose();
                if (monbgDetail != null) monbgDetail.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ShowDetails()
        {
            DataRow oRow = gvItems.GetDataRow(gvItems.FocusedRowHandle);
            string sText = string.Empty;
            for (int iField = 0; oRow != null && iField < asFields.Length; iField++)
            {
                if (oRow.Table.Columns.Contains(asFields[iField])) sText += asCaptions[iField] + ": " + oRow[asFields[iField]] + Environment.NewLine;
            }
            txtDetails.Text = lblDetails.Text = sText;
        }

        /// <summary>
        /// Reloads the pane when it is the one shown; otherwise AutoRefresh catches up later.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            if (Visible && Parent != null && Parent.Controls.GetChildIndex(this) == 0)
                RefreshItems();
            else
                bTimerTickedWhenNotActive = true;
        }

        private void spltMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                File.WriteAllText(CacheFile(".splitter"), spltMain.SplitterDistance.ToString());
            }
            catch (Exception exp)
            {
                ReportError(exp, "spltMain_SplitterMoved", false);
            }
        }

        /// <summary>
        /// The pane's file sExtension in the Cache folder, which is created when missing.
        /// </summary>
        private string CacheFile(string sExtension)
        {
            string sFolder = Path.Combine(oTools.LocalUserAppDataPath, "Cache");
            Directory.CreateDirectory(sFolder);
            return Path.Combine(sFolder, Name + sExtension);
        }

        private void ReportError(Exception exp, string sRoutine, bool bShow)
        {
            if (bShow) MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            try
            {
                oTools.ErrorLog(exp.ToString(), exp.Message, sRoutine, Name, "WorkSpace");
            }
            catch { }
        }
    }
}
