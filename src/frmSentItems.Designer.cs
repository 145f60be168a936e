namespace WorkSpace {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraNavBar;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;

    partial class frmSentItems {
        ///<summary> 
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraNavBar.NavBarControl monbCtrl;
        private DevExpress.XtraNavBar.NavBarControl nbcContainer;
        private DevExpress.XtraNavBar.NavBarItem monbiAddToTimeSheet;
        private DevExpress.XtraNavBar.NavBarItem monbiRecall;
        private DevExpress.XtraNavBar.NavBarItem monbiSentItem_Delete;
        private DevExpress.XtraNavBar.NavBarItem monbiExpandAll;
        private DevExpress.XtraNavBar.NavBarItem monbiCollapseAll;
        private System.Drawing.Image oBullet;
        private int iViewFileId = 0;
        private int iActiveView = 0;
        public int iNoraml = 0;
        public DevExpress.XtraNavBar.NavBarGroup monbgDetail = null;
        private System.Windows.Forms.Label lblSelectedView;
        private enum SearchType { Next, Previous };
        private Utilities.frmSaveView oSaveView = null;
        private DevExpress.XtraGrid.GridControl grdOutbox;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.ContextMenuStrip cmRouteMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmDelete;
        internal System.Windows.Forms.ImageList imlSentItems;
        private System.Windows.Forms.ToolStrip tsFindTask;
        private System.Windows.Forms.ToolStripLabel lblSearchFor;
        private System.Windows.Forms.ToolStripComboBox tsmSearchFor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton tsmView;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomViews;
        private System.Windows.Forms.ToolStripMenuItem tsmChooseColumns;
        private System.Windows.Forms.ToolStripMenuItem tsmNormal;
        private System.Windows.Forms.ToolStripMenuItem tsmAdvancedView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripDropDownButton tsmOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmMarkAsRead;
        private System.Windows.Forms.ToolStripMenuItem tsmMarkAsUnread;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private GridControl grdSentItems;
        private GridView gridView1;
        private GridColumn gcObjectType;
        private GridColumn gcObjectDescription1;
        private GridColumn gcSendON;
        private GridColumn gcRoutingComments;
        private GridColumn gcMessage;
        private GridColumn gcActionPerform;
        private GridColumn gcObject;
        private GridColumn gcSentTo;
        private GridColumn gcRoutingSubId;
        private GridColumn gcRouting_Id;
        private GridColumn gcObjectDescription;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private RichTextBox rchtxtSentTo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbHelp;
        private ImageList imgUpDown;
        private Label lblMessage;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit ripMessage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit riPopupUsers;
        private SplitContainer spltMain;
        private Panel pWF;
        private GridColumn gcMerge;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rpiMerge;
        public int DisplayWorkflowPane
        {
            get { return iDisplayWorkflowPane; }
            set { iDisplayWorkflowPane = value; }
        }
        private DevExpress.XtraGrid.Columns.GridColumn gcClientDocNo;
        private ToolStripMenuItem tsmExpandAll;
        private ToolStripMenuItem tsmCollapseAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private ToolStripMenuItem tsmAddTimeSheet;
        private ToolStripMenuItem tsmRecall;
        private ToolStripSeparator toolStripSeparator2;
        private DevExpress.XtraGrid.Columns.GridColumn gcAreaCode;
        private ToolStripButton tsmPreviewOnOff;
        private ToolStripSeparator toolStripSeparator5;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrderNo;
        #region "Windows Form Designer generated code"

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSentItems));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.ripMessage = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.riPopupUsers = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.grdOutbox = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmRouteMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmAddTimeSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRecall = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.imlSentItems = new System.Windows.Forms.ImageList(this.components);
            this.tsFindTask = new System.Windows.Forms.ToolStrip();
            this.lblSearchFor = new System.Windows.Forms.ToolStripLabel();
            this.tsmSearchFor = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmView = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmCustomViews = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChooseColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAdvancedView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmMarkAsRead = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMarkAsUnread = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPreviewOnOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.grdSentItems = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcObjectType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcObjectDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSendON = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gcRoutingComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcActionPerform = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSentTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRoutingSubId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRouting_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcObjectDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMerge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiMerge = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gcClientDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.rchtxtSentTo = new System.Windows.Forms.RichTextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.imgUpDown = new System.Windows.Forms.ImageList(this.components);
            this.spltMain = new System.Windows.Forms.SplitContainer();
            this.pWF = new System.Windows.Forms.Panel();
            this.gcOrderNo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ripMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPopupUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.cmRouteMenu.SuspendLayout();
            this.tsFindTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSentItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMerge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spltMain)).BeginInit();
            this.spltMain.Panel1.SuspendLayout();
            this.spltMain.Panel2.SuspendLayout();
            this.spltMain.SuspendLayout();
            this.pWF.SuspendLayout();
            this.SuspendLayout();
            // 
            // ripMessage
            // 
            this.ripMessage.AutoHeight = false;
            this.ripMessage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ripMessage.Name = "ripMessage";
            this.ripMessage.ReadOnly = true;
            this.ripMessage.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.ripMessage.ShowIcon = false;
            // 
            // riPopupUsers
            // 
            this.riPopupUsers.AutoHeight = false;
            this.riPopupUsers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riPopupUsers.Name = "riPopupUsers";
            this.riPopupUsers.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.riPopupUsers_QueryPopUp);
            // 
            // grdOutbox
            // 
            this.grdOutbox.Location = new System.Drawing.Point(0, 0);
            this.grdOutbox.MainView = this.gridView3;
            this.grdOutbox.Name = "grdOutbox";
            this.grdOutbox.Size = new System.Drawing.Size(400, 200);
            this.grdOutbox.TabIndex = 0;
            this.grdOutbox.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.grdOutbox;
            this.gridView3.Name = "gridView3";
            // 
            // cmRouteMenu
            // 
            this.cmRouteMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAddTimeSheet,
            this.tsmRecall,
            this.tsmDelete,
            this.toolStripSeparator2,
            this.tsmExpandAll,
            this.tsmCollapseAll});
            this.cmRouteMenu.Name = "cmRouteMenu";
            this.cmRouteMenu.Size = new System.Drawing.Size(173, 120);
            // 
            // tsmAddTimeSheet
            // 
            this.tsmAddTimeSheet.Image = ((System.Drawing.Image)(resources.GetObject("tsmAddTimeSheet.Image")));
            this.tsmAddTimeSheet.Name = "tsmAddTimeSheet";
            this.tsmAddTimeSheet.Size = new System.Drawing.Size(172, 22);
            this.tsmAddTimeSheet.Text = "Add to Time Sheet";
            this.tsmAddTimeSheet.Click += new System.EventHandler(this.tsmAddTimeSheet_Click);
            // 
            // tsmRecall
            // 
            this.tsmRecall.Image = ((System.Drawing.Image)(resources.GetObject("tsmRecall.Image")));
            this.tsmRecall.Name = "tsmRecall";
            this.tsmRecall.Size = new System.Drawing.Size(172, 22);
            this.tsmRecall.Text = "Redirect";
            this.tsmRecall.Click += new System.EventHandler(this.tsmRecall_Click);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsmDelete.Image")));
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(172, 22);
            this.tsmDelete.Text = "Delete";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // tsmExpandAll
            // 
            this.tsmExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("tsmExpandAll.Image")));
            this.tsmExpandAll.Name = "tsmExpandAll";
            this.tsmExpandAll.Size = new System.Drawing.Size(172, 22);
            this.tsmExpandAll.Text = "Expand All";
            this.tsmExpandAll.Click += new System.EventHandler(this.tsmExpandAll_Click);
            // 
            // tsmCollapseAll
            // 
            this.tsmCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("tsmCollapseAll.Image")));
            this.tsmCollapseAll.Name = "tsmCollapseAll";
            this.tsmCollapseAll.Size = new System.Drawing.Size(172, 22);
            this.tsmCollapseAll.Text = "Collapse All";
            this.tsmCollapseAll.Click += new System.EventHandler(this.tsmCollapseAll_Click);
            // 
            // imlSentItems
            // 
            this.imlSentItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlSentItems.ImageStream")));
            this.imlSentItems.TransparentColor = System.Drawing.Color.Transparent;
            this.imlSentItems.Images.SetKeyName(0, "delete_16x.ico");
            this.imlSentItems.Images.SetKeyName(1, "tsbRefresh.Image.png");
            // 
            // tsFindTask
            // 
            this.tsFindTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSearchFor,
            this.tsmSearchFor,
            this.toolStripSeparator4,
            this.tsmView,
            this.tsmOptions,
            this.tsbRefresh,
            this.toolStripSeparator3,
            this.tsmPreviewOnOff,
            this.toolStripSeparator5,
            this.tsbClose,
            this.toolStripSeparator1,
            this.tsbHelp});
            this.tsFindTask.Location = new System.Drawing.Point(0, 0);
            this.tsFindTask.Name = "tsFindTask";
            this.tsFindTask.Size = new System.Drawing.Size(983, 25);
            this.tsFindTask.TabIndex = 87;
            this.tsFindTask.Text = "toolStrip1";
            // 
            // lblSearchFor
            // 
            this.lblSearchFor.Name = "lblSearchFor";
            this.lblSearchFor.Size = new System.Drawing.Size(62, 22);
            this.lblSearchFor.Text = "&Search For";
            // 
            // tsmSearchFor
            // 
            this.tsmSearchFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsmSearchFor.MaxDropDownItems = 50;
            this.tsmSearchFor.Name = "tsmSearchFor";
            this.tsmSearchFor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsmSearchFor.Size = new System.Drawing.Size(121, 25);
            this.tsmSearchFor.Sorted = true;
            this.tsmSearchFor.SelectedIndexChanged += new System.EventHandler(this.tsmSearchFor_SelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsmView
            // 
            this.tsmView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCustomViews,
            this.tsmChooseColumns,
            this.tsmNormal,
            this.tsmAdvancedView,
            this.toolStripSeparator11,
            this.toolStripSeparator12});
            this.tsmView.Image = ((System.Drawing.Image)(resources.GetObject("tsmView.Image")));
            this.tsmView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmView.Name = "tsmView";
            this.tsmView.Size = new System.Drawing.Size(61, 22);
            this.tsmView.Text = "&View";
            this.tsmView.ToolTipText = "Click here to create/ view Workspace views";
            // 
            // tsmCustomViews
            // 
            this.tsmCustomViews.Name = "tsmCustomViews";
            this.tsmCustomViews.Size = new System.Drawing.Size(165, 22);
            this.tsmCustomViews.Text = "Custom Views";
            this.tsmCustomViews.Click += new System.EventHandler(this.tsmCustomViews_Click);
            // 
            // tsmChooseColumns
            // 
            this.tsmChooseColumns.Name = "tsmChooseColumns";
            this.tsmChooseColumns.Size = new System.Drawing.Size(165, 22);
            this.tsmChooseColumns.Text = "Choose Columns";
            this.tsmChooseColumns.Click += new System.EventHandler(this.tsmChooseColumns_Click);
            // 
            // tsmNormal
            // 
            this.tsmNormal.Image = ((System.Drawing.Image)(resources.GetObject("tsmNormal.Image")));
            this.tsmNormal.Name = "tsmNormal";
            this.tsmNormal.Size = new System.Drawing.Size(165, 22);
            this.tsmNormal.Text = "Default View";
            this.tsmNormal.Click += new System.EventHandler(this.tsmNormal_Click);
            // 
            // tsmAdvancedView
            // 
            this.tsmAdvancedView.Name = "tsmAdvancedView";
            this.tsmAdvancedView.Size = new System.Drawing.Size(165, 22);
            this.tsmAdvancedView.Text = "Advanced View";
            this.tsmAdvancedView.Visible = false;
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(162, 6);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmOptions
            // 
            this.tsmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMarkAsRead,
            this.tsmMarkAsUnread});
            this.tsmOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsmOptions.Image")));
            this.tsmOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmOptions.Name = "tsmOptions";
            this.tsmOptions.Size = new System.Drawing.Size(78, 22);
            this.tsmOptions.Text = "Options";
            this.tsmOptions.Visible = false;
            // 
            // tsmMarkAsRead
            // 
            this.tsmMarkAsRead.Name = "tsmMarkAsRead";
            this.tsmMarkAsRead.Size = new System.Drawing.Size(159, 22);
            this.tsmMarkAsRead.Text = "Mark as Read";
            // 
            // tsmMarkAsUnread
            // 
            this.tsmMarkAsUnread.Name = "tsmMarkAsUnread";
            this.tsmMarkAsUnread.Size = new System.Drawing.Size(159, 22);
            this.tsmMarkAsUnread.Text = "Mark as UnRead";
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = global::WorkSpace.Properties.Resources.Refresh;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(66, 22);
            this.tsbRefresh.Text = "&Refresh";
            this.tsbRefresh.ToolTipText = "Click here to refresh the list";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsmPreviewOnOff
            // 
            this.tsmPreviewOnOff.Image = ((System.Drawing.Image)(resources.GetObject("tsmPreviewOnOff.Image")));
            this.tsmPreviewOnOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmPreviewOnOff.Name = "tsmPreviewOnOff";
            this.tsmPreviewOnOff.Size = new System.Drawing.Size(87, 22);
            this.tsmPreviewOnOff.Text = "Preview On";
            this.tsmPreviewOnOff.Click += new System.EventHandler(this.tsmPreviewOnOff_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(56, 22);
            this.tsbClose.Text = "&Close";
            this.tsbClose.ToolTipText = "Click here to close the Document Workspace window";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(52, 22);
            this.tsbHelp.Text = "Help";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // grdSentItems
            // 
            this.grdSentItems.ContextMenuStrip = this.cmRouteMenu;
            this.grdSentItems.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.grdSentItems.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdSentItems.Location = new System.Drawing.Point(0, 0);
            this.grdSentItems.MainView = this.gridView1;
            this.grdSentItems.Name = "grdSentItems";
            this.grdSentItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiMerge,
            this.repositoryItemDateEdit1});
            this.grdSentItems.Size = new System.Drawing.Size(525, 673);
            this.grdSentItems.TabIndex = 88;
            this.grdSentItems.ToolTipController = this.toolTipController1;
            this.grdSentItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.grdSentItems.Click += new System.EventHandler(this.grdSentItems_Click);
            this.grdSentItems.DoubleClick += new System.EventHandler(this.grdSentItems_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcObjectType,
            this.gcObjectDescription1,
            this.gcSendON,
            this.gcRoutingComments,
            this.gcMessage,
            this.gcActionPerform,
            this.gcObject,
            this.gcSentTo,
            this.gcRoutingSubId,
            this.gcRouting_Id,
            this.gcObjectDescription,
            this.gcMerge,
            this.gcClientDocNo,
            this.gcAreaCode,
            this.gcOrderNo});
            this.gridView1.GridControl = this.grdSentItems;
            this.gridView1.GroupCount = 1;
            this.gridView1.GroupFormat = "[#image]{1} {2}";
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "OBJECT_NO", null, "({0})")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsPrint.AutoWidth = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Office2003;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowVertLines = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcSendON, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            // 
            // gcObjectType
            // 
            this.gcObjectType.Caption = "Object Type";
            this.gcObjectType.FieldName = "OBJ_TYPE";
            this.gcObjectType.Name = "gcObjectType";
            this.gcObjectType.OptionsColumn.AllowEdit = false;
            this.gcObjectType.OptionsColumn.AllowFocus = false;
            this.gcObjectType.Visible = true;
            this.gcObjectType.VisibleIndex = 0;
            this.gcObjectType.Width = 41;
            // 
            // gcObjectDescription1
            // 
            this.gcObjectDescription1.Caption = "Object Description";
            this.gcObjectDescription1.FieldName = "OBJECT_DESC";
            this.gcObjectDescription1.Name = "gcObjectDescription1";
            this.gcObjectDescription1.OptionsColumn.AllowEdit = false;
            this.gcObjectDescription1.OptionsColumn.AllowFocus = false;
            this.gcObjectDescription1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcObjectDescription1.OptionsColumn.AllowMove = false;
            this.gcObjectDescription1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcSendON
            // 
            this.gcSendON.Caption = "Send On";
            this.gcSendON.ColumnEdit = this.repositoryItemDateEdit1;
            this.gcSendON.FieldName = "SEND_ON";
            this.gcSendON.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
            this.gcSendON.Name = "gcSendON";
            this.gcSendON.OptionsColumn.AllowEdit = false;
            this.gcSendON.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcSendON.Width = 91;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // gcRoutingComments
            // 
            this.gcRoutingComments.Caption = "Sending Comments";
            this.gcRoutingComments.FieldName = "OUTBOX_COMMENTS";
            this.gcRoutingComments.Name = "gcRoutingComments";
            this.gcRoutingComments.OptionsColumn.AllowEdit = false;
            this.gcRoutingComments.OptionsColumn.AllowFocus = false;
            this.gcRoutingComments.Visible = true;
            this.gcRoutingComments.VisibleIndex = 4;
            this.gcRoutingComments.Width = 67;
            // 
            // gcMessage
            // 
            this.gcMessage.Caption = "Message";
            this.gcMessage.ColumnEdit = this.ripMessage;
            this.gcMessage.FieldName = "MAIL_MESSAGE";
            this.gcMessage.Name = "gcMessage";
            this.gcMessage.OptionsColumn.AllowEdit = false;
            this.gcMessage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcMessage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcMessage.Visible = true;
            this.gcMessage.VisibleIndex = 6;
            this.gcMessage.Width = 46;
            // 
            // gcActionPerform
            // 
            this.gcActionPerform.Caption = "Action Performed";
            this.gcActionPerform.FieldName = "ACTION_PERFORMED";
            this.gcActionPerform.Name = "gcActionPerform";
            this.gcActionPerform.OptionsColumn.AllowEdit = false;
            this.gcActionPerform.Visible = true;
            this.gcActionPerform.VisibleIndex = 5;
            this.gcActionPerform.Width = 51;
            // 
            // gcObject
            // 
            this.gcObject.Caption = "Object Name";
            this.gcObject.FieldName = "OBJECT_NO";
            this.gcObject.Name = "gcObject";
            this.gcObject.OptionsColumn.AllowEdit = false;
            this.gcObject.OptionsColumn.AllowFocus = false;
            this.gcObject.Visible = true;
            this.gcObject.VisibleIndex = 1;
            this.gcObject.Width = 56;
            // 
            // gcSentTo
            // 
            this.gcSentTo.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
            this.gcSentTo.AppearanceCell.Options.UseForeColor = true;
            this.gcSentTo.Caption = "Sent To";
            this.gcSentTo.ColumnEdit = this.riPopupUsers;
            this.gcSentTo.FieldName = "USER_NAMES";
            this.gcSentTo.Name = "gcSentTo";
            this.gcSentTo.OptionsColumn.AllowEdit = false;
            this.gcSentTo.Visible = true;
            this.gcSentTo.VisibleIndex = 3;
            this.gcSentTo.Width = 63;
            // 
            // gcRoutingSubId
            // 
            this.gcRoutingSubId.Caption = "Sending Sub Id";
            this.gcRoutingSubId.FieldName = "ROUTING_SUB_ID";
            this.gcRoutingSubId.Name = "gcRoutingSubId";
            this.gcRoutingSubId.OptionsColumn.AllowEdit = false;
            this.gcRoutingSubId.OptionsColumn.AllowFocus = false;
            this.gcRoutingSubId.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcRoutingSubId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcRouting_Id
            // 
            this.gcRouting_Id.Caption = "Sending Id";
            this.gcRouting_Id.FieldName = "ROUTING_ID";
            this.gcRouting_Id.Name = "gcRouting_Id";
            this.gcRouting_Id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcObjectDescription
            // 
            this.gcObjectDescription.Caption = "Object Description";
            this.gcObjectDescription.FieldName = "OBJECT_DESC";
            this.gcObjectDescription.Name = "gcObjectDescription";
            this.gcObjectDescription.OptionsColumn.AllowEdit = false;
            this.gcObjectDescription.Visible = true;
            this.gcObjectDescription.VisibleIndex = 2;
            this.gcObjectDescription.Width = 98;
            // 
            // gcMerge
            // 
            this.gcMerge.Caption = "Sending Operation";
            this.gcMerge.ColumnEdit = this.rpiMerge;
            this.gcMerge.FieldName = "MERGE_MESSAGE";
            this.gcMerge.Name = "gcMerge";
            this.gcMerge.OptionsColumn.AllowEdit = false;
            this.gcMerge.OptionsColumn.AllowFocus = false;
            this.gcMerge.OptionsColumn.ShowInCustomizationForm = false;
            this.gcMerge.Width = 82;
            // 
            // rpiMerge
            // 
            this.rpiMerge.Name = "rpiMerge";
            this.rpiMerge.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // gcClientDocNo
            // 
            this.gcClientDocNo.Caption = "Client Document Number";
            this.gcClientDocNo.FieldName = "CLIENT_DOC_NO";
            this.gcClientDocNo.Name = "gcClientDocNo";
            this.gcClientDocNo.OptionsColumn.AllowEdit = false;
            // 
            // gcAreaCode
            // 
            this.gcAreaCode.Caption = "Area Code";
            this.gcAreaCode.FieldName = "AREA_CODE";
            this.gcAreaCode.Name = "gcAreaCode";
            this.gcAreaCode.OptionsColumn.AllowEdit = false;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // rchtxtSentTo
            // 
            this.rchtxtSentTo.Location = new System.Drawing.Point(355, 221);
            this.rchtxtSentTo.Name = "rchtxtSentTo";
            this.rchtxtSentTo.ReadOnly = true;
            this.rchtxtSentTo.Size = new System.Drawing.Size(100, 96);
            this.rchtxtSentTo.TabIndex = 91;
            this.rchtxtSentTo.Text = "";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(153, 223);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(110, 13);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "No Preview Available ";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.Visible = false;
            // 
            // imgUpDown
            // 
            this.imgUpDown.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgUpDown.ImageStream")));
            this.imgUpDown.TransparentColor = System.Drawing.Color.Transparent;
            this.imgUpDown.Images.SetKeyName(0, "UP.BMP");
            this.imgUpDown.Images.SetKeyName(1, "Down.BMP");
            // 
            // spltMain
            // 
            this.spltMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltMain.Location = new System.Drawing.Point(0, 25);
            this.spltMain.Name = "spltMain";
            // 
            // spltMain.Panel1
            // 
            this.spltMain.Panel1.Controls.Add(this.rchtxtSentTo);
            this.spltMain.Panel1.Controls.Add(this.grdSentItems);
            this.spltMain.Panel1.SizeChanged += new System.EventHandler(this.spltMain_Panel1_SizeChanged);
            this.spltMain.Panel1MinSize = 125;
            // 
            // spltMain.Panel2
            // 
            this.spltMain.Panel2.Controls.Add(this.pWF);
            this.spltMain.Size = new System.Drawing.Size(983, 673);
            this.spltMain.SplitterDistance = 525;
            this.spltMain.TabIndex = 92;
            // 
            // pWF
            // 
            this.pWF.Controls.Add(this.lblMessage);
            this.pWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pWF.Location = new System.Drawing.Point(0, 0);
            this.pWF.Name = "pWF";
            this.pWF.Size = new System.Drawing.Size(454, 673);
            this.pWF.TabIndex = 3;
            this.pWF.Paint += new System.Windows.Forms.PaintEventHandler(this.pWF_Paint);
            // 
            // gcOrderNo
            // 
            this.gcOrderNo.Caption = "Project Id";
            this.gcOrderNo.FieldName = "ORDER_NO";
            this.gcOrderNo.Name = "gcOrderNo";
            this.gcOrderNo.OptionsColumn.AllowEdit = false;
            this.gcOrderNo.Visible = true;
            this.gcOrderNo.VisibleIndex = 7;
            // 
            // frmSentItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(983, 698);
            this.Controls.Add(this.spltMain);
            this.Controls.Add(this.tsFindTask);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSentItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sent Items";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSentItems_FormClosing);
            this.Load += new System.EventHandler(this.frmSentItems_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ripMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPopupUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.cmRouteMenu.ResumeLayout(false);
            this.tsFindTask.ResumeLayout(false);
            this.tsFindTask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSentItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMerge)).EndInit();
            this.spltMain.Panel1.ResumeLayout(false);
            this.spltMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltMain)).EndInit();
            this.spltMain.ResumeLayout(false);
            this.pWF.ResumeLayout(false);
            this.pWF.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
