namespace WorkSpace
{
    partial class frmWorkspaceMainUI
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWorkspaceMainUI));
            this.imgWorkspaceObjects = new System.Windows.Forms.ImageList();
            this.tsWorkspace = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbRestore = new System.Windows.Forms.ToolStripButton();
            this.tsbMinimise = new System.Windows.Forms.ToolStripButton();
            this.nbcWorkspace = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgWrenchFolders = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.xtlWrenchFolder = new DevExpress.XtraTreeList.TreeList();
            this.tlcWS_FOLDER_NAME = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupCountDG = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcWS_FOLDER_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFOLDER_NAME = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cmnuWS = new System.Windows.Forms.ContextMenuStrip();
            this.tsmHideModule = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnhideModule = new System.Windows.Forms.ToolStripMenuItem();
            this.imlWrenchFolder = new System.Windows.Forms.ImageList();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.lblDragFolder = new System.Windows.Forms.Label();
            this.xtlFavoriteFolders = new DevExpress.XtraTreeList.TreeList();
            this.nbgFavoriteFolders = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgTaskOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiTaskShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskRoute = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskSendACopy = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiClose = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSendToPFolderTask = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiReassign = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiComplete = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiShowWorkflowTask = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiHoldTask = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiResumeTask = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskAcknowledge = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskRegret = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiPercentage = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskCheckOut = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskCheckIn = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskReplace = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskCopySpecter = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskOpenCheckOutFile = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiAddRelatedObject = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiViewLinkedDocs = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiViewReferDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiAttachDocs = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskSpecterFiles = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskCommnetFiles = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskAttachmentFiles = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskSquardCheckFiles = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExportToTemplate = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskUpdateAppCode = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiUpdIntResponse = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskUpdateReceiptDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTimesheet = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExpandall = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCollapse = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgDocOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiDocView = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiOpenWith = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocOpenCheckoutFile = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocRouteAll = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSendToPFolderDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocRoute = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocSendACopy = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCloseDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiReassignDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCompleteDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiShowWorkflow = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiHold = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiResume = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocAcknowledge = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocRegret = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiPercentageDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocCheckOut = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocCheckIn = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocReplace = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocCopy = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocSpectorFiles = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocCommentFiles = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocAttachment = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocSquadCheckComment = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocMarkups = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiAddReplyNew = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiAddExisting = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocSendMail = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocCopySpector = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocUpdateAppCode = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiInternalResponse = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocUpdateReceiptDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocUpdateDocDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTimesheetdoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExpandallDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCollapseDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgMyDocOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiMyDocShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbisendmail = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocRoute = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSendToPFolderMyDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocAttachments = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocMarkups = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocCommentFile = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocSquadCheck = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocCopySpector = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocSpectorFiles = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocAddMultipleDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocAddSingleDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiWrenchDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiWrenchTemplate = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocCheckOut = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocCheckIn = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocReplace = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocRelease = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocView = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocOpenWith = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocOpenCheckoutFile = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocCopy = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiAssignWorkFlow = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocShowWorkFlow = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocUpdateDocDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiClearMyDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExpandallMyDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCollapseMyDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgCROptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiCRShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSendToPFolderCR = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExpandallCr = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCollapseCr = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgCNOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiCNShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSendToPFolderCN = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExpandallCn = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCollapseCn = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgMOMOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiMOMShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiAIShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiAIClose = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiHoldWS = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiUpdateActionTakenWS = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExpandallMom = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCollapseMom = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgPartOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiPartRoute = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiPartForward = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiPartClose = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiPartShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSendToPFolderPart = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExpandallP = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCollapseP = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgBOMOPtions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiBOMRoute = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiBOMForward = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiBOMClose = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiBOMShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiShowBomExplorer = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSendToPFolderBom = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExpandallBom = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCollapseBom = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgSendItemsOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiTimesheetSentItems = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRecallSendItems = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDeleteSendItem = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiExpandallSent = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCollapseSent = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgOutboxOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiRouteAll = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRouteSelected = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgDetails = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiPendingItems = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTask = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDocuments = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCR = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCN = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMOM = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSubmittal = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiMyDocs = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiPart = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiBOM = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRoutingItems = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRoutedItems = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgInformation = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiLegendsTask = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiLegendsDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiLegendsMyDoc = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgSbtOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiNewSubmittal = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSBTShowDetails = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSBTRefresh = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRegisterAsNew = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRegisterAsExisting = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSendToPFolderSubmittal = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskRouteAll = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem2 = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskHold = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaskResume = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSBTRemove = new DevExpress.XtraNavBar.NavBarItem();
            this.imlObjectOptions = new System.Windows.Forms.ImageList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlSubmittal = new System.Windows.Forms.Panel();
            this.pctSubmittal = new System.Windows.Forms.PictureBox();
            this.lblSubmittalCaption = new System.Windows.Forms.Label();
            this.llblSubmittal = new System.Windows.Forms.LinkLabel();
            this.lblNewSubmittalCaption = new System.Windows.Forms.Label();
            this.pnlCN = new System.Windows.Forms.Panel();
            this.pctCN = new System.Windows.Forms.PictureBox();
            this.lblCNCaption = new System.Windows.Forms.Label();
            this.llblCN = new System.Windows.Forms.LinkLabel();
            this.lblNewCNCaption = new System.Windows.Forms.Label();
            this.pnlBOM = new System.Windows.Forms.Panel();
            this.pctBOM = new System.Windows.Forms.PictureBox();
            this.lblBOMCaption = new System.Windows.Forms.Label();
            this.llblBOM = new System.Windows.Forms.LinkLabel();
            this.lblNewBOMCaption = new System.Windows.Forms.Label();
            this.pnlPart = new System.Windows.Forms.Panel();
            this.pctPart = new System.Windows.Forms.PictureBox();
            this.lblPartCaption = new System.Windows.Forms.Label();
            this.llblPart = new System.Windows.Forms.LinkLabel();
            this.lblNewPartCaption = new System.Windows.Forms.Label();
            this.pnlMOM = new System.Windows.Forms.Panel();
            this.pctMOM = new System.Windows.Forms.PictureBox();
            this.lblMOMCaption = new System.Windows.Forms.Label();
            this.llblMOM = new System.Windows.Forms.LinkLabel();
            this.lblNewMOMCaption = new System.Windows.Forms.Label();
            this.pnlMyDocs = new System.Windows.Forms.Panel();
            this.pctMyDocs = new System.Windows.Forms.PictureBox();
            this.lblMyDocCaption = new System.Windows.Forms.Label();
            this.llblMyDoc = new System.Windows.Forms.LinkLabel();
            this.lblNewMyDocCaption = new System.Windows.Forms.Label();
            this.pnlDocument = new System.Windows.Forms.Panel();
            this.pctDocument = new System.Windows.Forms.PictureBox();
            this.lblDocCaption = new System.Windows.Forms.Label();
            this.llblDocument = new System.Windows.Forms.LinkLabel();
            this.lblNewDocCaption = new System.Windows.Forms.Label();
            this.pnlTask = new System.Windows.Forms.Panel();
            this.pctTask = new System.Windows.Forms.PictureBox();
            this.lblTaskCaption = new System.Windows.Forms.Label();
            this.llblTask = new System.Windows.Forms.LinkLabel();
            this.lblNewTaskCaption = new System.Windows.Forms.Label();
            this.imlOtherIcons = new System.Windows.Forms.ImageList();
            this.imgFolders16 = new System.Windows.Forms.ImageList();
            this.nbcContainer = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.tsWorkspace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbcWorkspace)).BeginInit();
            this.nbcWorkspace.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlWrenchFolder)).BeginInit();
            this.cmnuWS.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlFavoriteFolders)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.pnlSubmittal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSubmittal)).BeginInit();
            this.pnlCN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCN)).BeginInit();
            this.pnlBOM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBOM)).BeginInit();
            this.pnlPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPart)).BeginInit();
            this.pnlMOM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMOM)).BeginInit();
            this.pnlMyDocs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMyDocs)).BeginInit();
            this.pnlDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDocument)).BeginInit();
            this.pnlTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcContainer)).BeginInit();
            this.nbcContainer.SuspendLayout();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // imgWorkspaceObjects
            // 
            this.imgWorkspaceObjects.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWorkspaceObjects.ImageStream")));
            this.imgWorkspaceObjects.TransparentColor = System.Drawing.Color.Transparent;
            this.imgWorkspaceObjects.Images.SetKeyName(0, "New part Icon.ico");
            this.imgWorkspaceObjects.Images.SetKeyName(1, "Product Structure.ico");
            // 
            // tsWorkspace
            // 
            this.tsWorkspace.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsWorkspace.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose,
            this.tsbRestore,
            this.tsbMinimise});
            this.tsWorkspace.Location = new System.Drawing.Point(212, 0);
            this.tsWorkspace.Name = "tsWorkspace";
            this.tsWorkspace.Size = new System.Drawing.Size(788, 25);
            this.tsWorkspace.TabIndex = 0;
            this.tsWorkspace.Text = "toolStrip1";
            this.tsWorkspace.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsWorkspace_ItemClicked);
            // 
            // tsbClose
            // 
            this.tsbClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(23, 22);
            this.tsbClose.Text = "toolStripButton1";
            this.tsbClose.ToolTipText = "Close";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbRestore
            // 
            this.tsbRestore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRestore.Image = ((System.Drawing.Image)(resources.GetObject("tsbRestore.Image")));
            this.tsbRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRestore.Name = "tsbRestore";
            this.tsbRestore.Size = new System.Drawing.Size(23, 22);
            this.tsbRestore.Text = "toolStripButton2";
            this.tsbRestore.ToolTipText = "Restore";
            this.tsbRestore.Click += new System.EventHandler(this.tsbRestore_Click);
            // 
            // tsbMinimise
            // 
            this.tsbMinimise.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMinimise.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMinimise.Image = ((System.Drawing.Image)(resources.GetObject("tsbMinimise.Image")));
            this.tsbMinimise.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMinimise.Name = "tsbMinimise";
            this.tsbMinimise.Size = new System.Drawing.Size(23, 22);
            this.tsbMinimise.Text = "toolStripButton3";
            this.tsbMinimise.ToolTipText = "Minimise";
            this.tsbMinimise.Click += new System.EventHandler(this.tsbMinimise_Click);
            // 
            // nbcWorkspace
            // 
            this.nbcWorkspace.ActiveGroup = this.nbgWrenchFolders;
            this.nbcWorkspace.ContentButtonHint = null;
            this.nbcWorkspace.Controls.Add(this.navBarGroupControlContainer1);
            this.nbcWorkspace.Controls.Add(this.navBarGroupControlContainer2);
            this.nbcWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nbcWorkspace.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgFavoriteFolders,
            this.nbgWrenchFolders,
            this.nbgTaskOptions,
            this.nbgDocOptions,
            this.nbgMyDocOptions,
            this.nbgCROptions,
            this.nbgCNOptions,
            this.nbgMOMOptions,
            this.nbgPartOptions,
            this.nbgBOMOPtions,
            this.nbgSendItemsOptions,
            this.nbgOutboxOptions,
            this.nbgDetails,
            this.nbgInformation,
            this.nbgSbtOptions});
            this.nbcWorkspace.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiPendingItems,
            this.nbiRoutingItems,
            this.nbiRoutedItems,
            this.nbiTask,
            this.nbiDocuments,
            this.nbiCR,
            this.nbiCN,
            this.nbiMOM,
            this.nbiMyDocs,
            this.nbiPart,
            this.nbiBOM,
            this.nbiTaskRoute,
            this.nbiTaskRouteAll,
            this.nbiTaskAcknowledge,
            this.nbiTaskRegret,
            this.nbiTaskShowDetails,
            this.nbiTaskSpecterFiles,
            this.nbiTaskCommnetFiles,
            this.nbiTaskUpdateAppCode,
            this.nbiTaskCheckOut,
            this.nbiTaskCheckIn,
            this.nbiTaskReplace,
            this.nbiExportToTemplate,
            this.nbiAttachDocs,
            this.nbiAddRelatedObject,
            this.nbiDocRoute,
            this.nbiDocRouteAll,
            this.nbiDocAcknowledge,
            this.nbiDocRegret,
            this.nbiDocAttachment,
            this.nbiDocMarkups,
            this.nbiDocCommentFiles,
            this.nbiDocSquadCheckComment,
            this.nbiDocCopySpector,
            this.nbiDocSpectorFiles,
            this.nbiDocShowDetails,
            this.nbiDocCopy,
            this.nbiDocView,
            this.nbiDocCheckIn,
            this.nbiDocCheckOut,
            this.nbiDocReplace,
            this.nbiDocUpdateAppCode,
            this.nbiMyDocShowDetails,
            this.nbiMyDocAttachments,
            this.nbiMyDocMarkups,
            this.nbiMyDocCommentFile,
            this.nbiMyDocSquadCheck,
            this.nbiMyDocCopySpector,
            this.nbiMyDocSpectorFiles,
            this.nbiMyDocAddSingleDoc,
            this.nbiMyDocAddMultipleDoc,
            this.nbiMyDocCheckOut,
            this.nbiMyDocCheckIn,
            this.nbiMyDocReplace,
            this.nbiMyDocView,
            this.nbiMyDocCopy,
            this.nbiCRShowDetails,
            this.nbiCNShowDetails,
            this.nbiMOMShowDetails,
            this.nbiBOMRoute,
            this.nbiBOMShowDetails,
            this.nbiPartRoute,
            this.nbiPartShowDetails,
            this.nbiDeleteSendItem,
            this.nbiRouteAll,
            this.nbiRouteSelected,
            this.nbiDocUpdateReceiptDetails,
            this.nbiTaskUpdateReceiptDetails,
            this.nbiLegendsTask,
            this.nbiLegendsDoc,
            this.nbiLegendsMyDoc,
            this.nbiMyDocUpdateDocDetails,
            this.nbiMyDocRelease,
            this.nbiDocUpdateDocDetails,
            this.navBarItem1,
            this.navBarItem2,
            this.nbiAIClose,
            this.nbiAIShowDetails,
            this.nbiAddReplyNew,
            this.nbiAddExisting,
            this.nbiUpdateActionTakenWS,
            this.nbiHoldWS,
            this.nbiShowWorkflow,
            this.nbiShowWorkflowTask,
            this.nbiTaskSendACopy,
            this.nbiDocSendACopy,
            this.nbiMyDocRoute,
            this.nbiShowBomExplorer,
            this.nbiMyDocShowWorkFlow,
            this.nbiAssignWorkFlow,
            this.nbiOpenWith,
            this.nbiHold,
            this.nbiResume,
            this.nbiTaskHold,
            this.nbiTaskResume,
            this.nbiHoldTask,
            this.nbiResumeTask,
            this.nbiExpandall,
            this.nbiCollapse,
            this.nbiTimesheet,
            this.nbiTimesheetdoc,
            this.nbiClose,
            this.nbiReassign,
            this.nbiPercentage,
            this.nbiWrenchDoc,
            this.nbiWrenchTemplate,
            this.nbiComplete,
            this.nbiPercentageDoc,
            this.nbiCloseDoc,
            this.nbiReassignDoc,
            this.nbiCompleteDoc,
            this.nbiExpandallDoc,
            this.nbiCollapseDoc,
            this.nbiCollapseP,
            this.nbiCollapseBom,
            this.nbiCollapseCr,
            this.nbiCollapseCn,
            this.nbiCollapseSent,
            this.nbiCollapseMyDoc,
            this.nbiExpandallP,
            this.nbiExpandallBom,
            this.nbiExpandallCn,
            this.nbiExpandallCr,
            this.nbiExpandallSent,
            this.nbiExpandallMyDoc,
            this.nbiExpandallMom,
            this.nbiCollapseMom,
            this.nbiPartClose,
            this.nbiBOMClose,
            this.nbiPartForward,
            this.nbiBOMForward,
            this.nbisendmail,
            this.nbiClearMyDoc,
            this.nbiDocSendMail,
            this.nbiUpdIntResponse,
            this.nbiTaskAttachmentFiles,
            this.nbiTaskSquardCheckFiles,
            this.nbiViewLinkedDocs,
            this.nbiViewReferDoc,
            this.nbiTimesheetSentItems,
            this.nbiRecallSendItems,
            this.nbiSendToPFolderTask,
            this.nbiSendToPFolderDoc,
            this.nbiSendToPFolderCR,
            this.nbiSendToPFolderCN,
            this.nbiSendToPFolderPart,
            this.nbiSendToPFolderBom,
            this.nbiTaskOpenCheckOutFile,
            this.nbiDocOpenCheckoutFile,
            this.nbiMyDocOpenCheckoutFile,
            this.nbiMyDocOpenWith,
            this.nbiInternalResponse,
            this.nbiTaskCopySpecter,
            this.nbiNewSubmittal,
            this.nbiSBTRefresh,
            this.nbiSBTRemove,
            this.nbiRegisterAsNew,
            this.nbiSubmittal,
            this.nbiSBTShowDetails,
            this.nbiRegisterAsExisting,
            this.nbiSendToPFolderSubmittal,
            this.nbiSendToPFolderMyDoc});
            this.nbcWorkspace.LargeImages = this.imgWorkspaceObjects;
            this.nbcWorkspace.Location = new System.Drawing.Point(0, 0);
            this.nbcWorkspace.Name = "nbcWorkspace";
            this.nbcWorkspace.OptionsNavPane.ExpandedWidth = 211;
            this.nbcWorkspace.Size = new System.Drawing.Size(210, 562);
            this.nbcWorkspace.SmallImages = this.imlObjectOptions;
            this.nbcWorkspace.TabIndex = 83;
            this.nbcWorkspace.Text = "navBarControl1";
            this.nbcWorkspace.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
            this.nbcWorkspace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nbcWorkspace_MouseDown);
            // 
            // nbgWrenchFolders
            // 
            this.nbgWrenchFolders.Caption = "Wrench Folders";
            this.nbgWrenchFolders.ControlContainer = this.navBarGroupControlContainer2;
            this.nbgWrenchFolders.Expanded = true;
            this.nbgWrenchFolders.GroupClientHeight = 250;
            this.nbgWrenchFolders.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgWrenchFolders.Name = "nbgWrenchFolders";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.xtlWrenchFolder);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(190, 250);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // xtlWrenchFolder
            // 
            this.xtlWrenchFolder.AllowDrop = true;
            this.xtlWrenchFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtlWrenchFolder.Appearance.VertLine.Options.UseForeColor = true;
            this.xtlWrenchFolder.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcWS_FOLDER_NAME,
            this.tlcGroupCountDG,
            this.treeListColumn4,
            this.tlcWS_FOLDER_ID,
            this.tlcFOLDER_NAME});
            this.xtlWrenchFolder.ContextMenuStrip = this.cmnuWS;
            this.xtlWrenchFolder.KeyFieldName = "WS_FOLDER_ID";
            this.xtlWrenchFolder.Location = new System.Drawing.Point(0, 0);
            this.xtlWrenchFolder.Name = "xtlWrenchFolder";
            this.xtlWrenchFolder.OptionsBehavior.Editable = false;
            this.xtlWrenchFolder.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlWrenchFolder.OptionsView.ShowColumns = false;
            this.xtlWrenchFolder.OptionsView.ShowHorzLines = false;
            this.xtlWrenchFolder.OptionsView.ShowIndicator = false;
            this.xtlWrenchFolder.OptionsView.ShowRoot = false;
            this.xtlWrenchFolder.OptionsView.ShowVertLines = false;
            this.xtlWrenchFolder.SelectImageList = this.imlWrenchFolder;
            this.xtlWrenchFolder.Size = new System.Drawing.Size(190, 249);
            this.xtlWrenchFolder.TabIndex = 1;
            this.xtlWrenchFolder.ToolTipController = this.toolTipController1;
            this.xtlWrenchFolder.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.xtlWrenchFolder_BeforeFocusNode);
            this.xtlWrenchFolder.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlWrenchFolder_AfterFocusNode);
            this.xtlWrenchFolder.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlWrenchFolder_FocusedNodeChanged);
            this.xtlWrenchFolder.InvalidNodeException += new DevExpress.XtraTreeList.InvalidNodeExceptionEventHandler(this.xtlWrenchFolder_InvalidNodeException);
            this.xtlWrenchFolder.ValidateNode += new DevExpress.XtraTreeList.ValidateNodeEventHandler(this.xtlWrenchFolder_ValidateNode);
            this.xtlWrenchFolder.Click += new System.EventHandler(this.xtlWrenchFolder_Click);
            this.xtlWrenchFolder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlWrenchFolder_MouseDoubleClick);
            this.xtlWrenchFolder.Validating += new System.ComponentModel.CancelEventHandler(this.xtlWrenchFolder_Validating);
            // 
            // tlcWS_FOLDER_NAME
            // 
            this.tlcWS_FOLDER_NAME.FieldName = "NEW_FOLDER_NAME";
            this.tlcWS_FOLDER_NAME.MinWidth = 33;
            this.tlcWS_FOLDER_NAME.Name = "tlcWS_FOLDER_NAME";
            this.tlcWS_FOLDER_NAME.Visible = true;
            this.tlcWS_FOLDER_NAME.VisibleIndex = 0;
            this.tlcWS_FOLDER_NAME.Width = 92;
            // 
            // tlcGroupCountDG
            // 
            this.tlcGroupCountDG.Caption = "Group Count";
            this.tlcGroupCountDG.FieldName = "GROUP_COUNT";
            this.tlcGroupCountDG.Name = "tlcGroupCountDG";
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "tlcOBJ_Type";
            this.treeListColumn4.FieldName = "OBJ_TYPE";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // tlcWS_FOLDER_ID
            // 
            this.tlcWS_FOLDER_ID.Caption = "WS_FOLDER_ID";
            this.tlcWS_FOLDER_ID.FieldName = "WS_FOLDER_ID";
            this.tlcWS_FOLDER_ID.Name = "tlcWS_FOLDER_ID";
            // 
            // tlcFOLDER_NAME
            // 
            this.tlcFOLDER_NAME.Caption = "WS_FOLDER_NAME";
            this.tlcFOLDER_NAME.FieldName = "WS_FOLDER_NAME";
            this.tlcFOLDER_NAME.Name = "tlcFOLDER_NAME";
            // 
            // cmnuWS
            // 
            this.cmnuWS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHideModule,
            this.tsmUnhideModule});
            this.cmnuWS.Name = "cmnuWS";
            this.cmnuWS.Size = new System.Drawing.Size(157, 48);
            // 
            // tsmHideModule
            // 
            this.tsmHideModule.Name = "tsmHideModule";
            this.tsmHideModule.Size = new System.Drawing.Size(156, 22);
            this.tsmHideModule.Text = "Hide Module";
            this.tsmHideModule.Click += new System.EventHandler(this.tsmHideModule_Click);
            // 
            // tsmUnhideModule
            // 
            this.tsmUnhideModule.Name = "tsmUnhideModule";
            this.tsmUnhideModule.Size = new System.Drawing.Size(156, 22);
            this.tsmUnhideModule.Text = "Unhide Module";
            this.tsmUnhideModule.Click += new System.EventHandler(this.tsmUnhideModule_Click);
            // 
            // imlWrenchFolder
            // 
            this.imlWrenchFolder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlWrenchFolder.ImageStream")));
            this.imlWrenchFolder.TransparentColor = System.Drawing.Color.Transparent;
            this.imlWrenchFolder.Images.SetKeyName(0, "nbiPendingItems.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(1, "nbiTask.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(2, "nbiDocuments.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(3, "nbiCR.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(4, "nbiCN.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(5, "nbiMOM.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(6, "nbiMyDocs.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(7, "nbiPart.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(8, "nbiBOM.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(9, "nbiOutBox.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(10, "nbiSentItems.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(11, "nbiFolder.SmallImage.png");
            this.imlWrenchFolder.Images.SetKeyName(12, "Submittal%20-16[1].png");
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.lblDragFolder);
            this.navBarGroupControlContainer1.Controls.Add(this.xtlFavoriteFolders);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(206, 80);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // lblDragFolder
            // 
            this.lblDragFolder.AutoSize = true;
            this.lblDragFolder.BackColor = System.Drawing.Color.White;
            this.lblDragFolder.Enabled = false;
            this.lblDragFolder.Location = new System.Drawing.Point(18, 28);
            this.lblDragFolder.Name = "lblDragFolder";
            this.lblDragFolder.Size = new System.Drawing.Size(146, 13);
            this.lblDragFolder.TabIndex = 40;
            this.lblDragFolder.Text = "“There are no items to show\"";
            this.lblDragFolder.Visible = false;
            // 
            // xtlFavoriteFolders
            // 
            this.xtlFavoriteFolders.Location = new System.Drawing.Point(0, 0);
            this.xtlFavoriteFolders.Name = "xtlFavoriteFolders";
            this.xtlFavoriteFolders.Size = new System.Drawing.Size(400, 200);
            this.xtlFavoriteFolders.TabIndex = 41;
            // 
            // nbgFavoriteFolders
            // 
            this.nbgFavoriteFolders.Caption = "Favorite Folders";
            this.nbgFavoriteFolders.ControlContainer = this.navBarGroupControlContainer1;
            this.nbgFavoriteFolders.GroupClientHeight = 80;
            this.nbgFavoriteFolders.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgFavoriteFolders.Name = "nbgFavoriteFolders";
            this.nbgFavoriteFolders.Visible = false;
            // 
            // nbgTaskOptions
            // 
            this.nbgTaskOptions.Caption = "Task Options";
            this.nbgTaskOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgTaskOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskRoute),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskSendACopy),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiClose),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSendToPFolderTask),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiReassign),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiComplete),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiShowWorkflowTask),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiHoldTask),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiResumeTask),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskAcknowledge),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskRegret),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiPercentage),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskCheckOut),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskCheckIn),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskReplace),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskCopySpecter),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskOpenCheckOutFile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAddRelatedObject),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiViewLinkedDocs),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiViewReferDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAttachDocs),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskSpecterFiles),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskCommnetFiles),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskAttachmentFiles),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskSquardCheckFiles),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExportToTemplate),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskUpdateAppCode),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiUpdIntResponse),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaskUpdateReceiptDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTimesheet),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExpandall),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCollapse)});
            this.nbgTaskOptions.Name = "nbgTaskOptions";
            this.nbgTaskOptions.Visible = false;
            // 
            // nbiTaskShowDetails
            // 
            this.nbiTaskShowDetails.Caption = "Show Details";
            this.nbiTaskShowDetails.Hint = "Click to view the details of the work";
            this.nbiTaskShowDetails.Name = "nbiTaskShowDetails";
            this.nbiTaskShowDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskShowDetails.SmallImage")));
            // 
            // nbiTaskRoute
            // 
            this.nbiTaskRoute.Caption = "Send";
            this.nbiTaskRoute.Hint = "Click here to send to next stage(s) of the Workflows";
            this.nbiTaskRoute.Name = "nbiTaskRoute";
            this.nbiTaskRoute.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskRoute.SmallImage")));
            // 
            // nbiTaskSendACopy
            // 
            this.nbiTaskSendACopy.Caption = "Forward For Information";
            this.nbiTaskSendACopy.Hint = "Click to forward this item to the selected users";
            this.nbiTaskSendACopy.Name = "nbiTaskSendACopy";
            this.nbiTaskSendACopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskSendACopy.SmallImage")));
            // 
            // nbiClose
            // 
            this.nbiClose.Caption = "Close";
            this.nbiClose.Hint = "Click to close the item and clear it from your workspace";
            this.nbiClose.Name = "nbiClose";
            this.nbiClose.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiClose.SmallImage")));
            // 
            // nbiSendToPFolderTask
            // 
            this.nbiSendToPFolderTask.Caption = "Send To Smart Folder";
            this.nbiSendToPFolderTask.Name = "nbiSendToPFolderTask";
            this.nbiSendToPFolderTask.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSendToPFolderTask.SmallImage")));
            // 
            // nbiReassign
            // 
            this.nbiReassign.Caption = "Reassign User";
            this.nbiReassign.Hint = "Click to reassign the users in the workflow for the selected item";
            this.nbiReassign.Name = "nbiReassign";
            this.nbiReassign.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiReassign.SmallImage")));
            // 
            // nbiComplete
            // 
            this.nbiComplete.Caption = "Complete";
            this.nbiComplete.Hint = "Click to complete the workflow of the selected item ";
            this.nbiComplete.Name = "nbiComplete";
            this.nbiComplete.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiComplete.SmallImage")));
            // 
            // nbiShowWorkflowTask
            // 
            this.nbiShowWorkflowTask.Caption = "Show Workflow";
            this.nbiShowWorkflowTask.Hint = "Click to see the workflow of selected item.";
            this.nbiShowWorkflowTask.Name = "nbiShowWorkflowTask";
            this.nbiShowWorkflowTask.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiShowWorkflowTask.SmallImage")));
            // 
            // nbiHoldTask
            // 
            this.nbiHoldTask.Caption = "Hold";
            this.nbiHoldTask.Hint = "Click to pause/hold the item in your workspace";
            this.nbiHoldTask.Name = "nbiHoldTask";
            this.nbiHoldTask.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiHoldTask.SmallImage")));
            // 
            // nbiResumeTask
            // 
            this.nbiResumeTask.Caption = "Resume";
            this.nbiResumeTask.Name = "nbiResumeTask";
            this.nbiResumeTask.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiResumeTask.SmallImage")));
            // 
            // nbiTaskAcknowledge
            // 
            this.nbiTaskAcknowledge.Caption = "Acknowledge";
            this.nbiTaskAcknowledge.Hint = "Acknowledges the work received in your Workspace, which will in turn force close" +
    " that from other user’s workspace if the stage property set to “Approval by any" +
    "”";
            this.nbiTaskAcknowledge.Name = "nbiTaskAcknowledge";
            this.nbiTaskAcknowledge.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskAcknowledge.SmallImage")));
            // 
            // nbiTaskRegret
            // 
            this.nbiTaskRegret.Caption = "Regret";
            this.nbiTaskRegret.Hint = "Regret the work received in your workspace, which will in turn removes the work f" +
    "rom your workspace if the stage property is set to “Approval by any”";
            this.nbiTaskRegret.Name = "nbiTaskRegret";
            this.nbiTaskRegret.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskRegret.SmallImage")));
            // 
            // nbiPercentage
            // 
            this.nbiPercentage.Caption = "Update Progress";
            this.nbiPercentage.Hint = "Click to update the percentage progress of the selected item";
            this.nbiPercentage.Name = "nbiPercentage";
            this.nbiPercentage.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiPercentage.SmallImage")));
            // 
            // nbiTaskCheckOut
            // 
            this.nbiTaskCheckOut.Caption = "Check out";
            this.nbiTaskCheckOut.Hint = "Checks out from server to user specified location for editing";
            this.nbiTaskCheckOut.Name = "nbiTaskCheckOut";
            this.nbiTaskCheckOut.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskCheckOut.SmallImage")));
            // 
            // nbiTaskCheckIn
            // 
            this.nbiTaskCheckIn.Caption = "Check in";
            this.nbiTaskCheckIn.Hint = "Update latest back to server after editing";
            this.nbiTaskCheckIn.Name = "nbiTaskCheckIn";
            this.nbiTaskCheckIn.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskCheckIn.SmallImage")));
            // 
            // nbiTaskReplace
            // 
            this.nbiTaskReplace.Caption = "Replace";
            this.nbiTaskReplace.Hint = "Replace the server copy with a user specified copy";
            this.nbiTaskReplace.Name = "nbiTaskReplace";
            this.nbiTaskReplace.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskReplace.SmallImage")));
            // 
            // nbiTaskCopySpecter
            // 
            this.nbiTaskCopySpecter.Caption = "Copy Specter";
            this.nbiTaskCopySpecter.Name = "nbiTaskCopySpecter";
            this.nbiTaskCopySpecter.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskCopySpecter.SmallImage")));
            // 
            // nbiTaskOpenCheckOutFile
            // 
            this.nbiTaskOpenCheckOutFile.Caption = "Open checked out file";
            this.nbiTaskOpenCheckOutFile.Name = "nbiTaskOpenCheckOutFile";
            this.nbiTaskOpenCheckOutFile.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskOpenCheckOutFile.SmallImage")));
            // 
            // nbiAddRelatedObject
            // 
            this.nbiAddRelatedObject.Caption = "Add Related Item";
            this.nbiAddRelatedObject.Hint = "Add related items to a task which need to get sent";
            this.nbiAddRelatedObject.Name = "nbiAddRelatedObject";
            this.nbiAddRelatedObject.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiAddRelatedObject.SmallImage")));
            // 
            // nbiViewLinkedDocs
            // 
            this.nbiViewLinkedDocs.Caption = "View Link Documents";
            this.nbiViewLinkedDocs.Hint = "Click here to view the Linked document of the selected Task";
            this.nbiViewLinkedDocs.Name = "nbiViewLinkedDocs";
            this.nbiViewLinkedDocs.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiViewLinkedDocs.SmallImage")));
            // 
            // nbiViewReferDoc
            // 
            this.nbiViewReferDoc.Caption = "View Refer Documents";
            this.nbiViewReferDoc.Hint = "Click here to view the Referred document of the selected Task";
            this.nbiViewReferDoc.Name = "nbiViewReferDoc";
            this.nbiViewReferDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiViewReferDoc.SmallImage")));
            // 
            // nbiAttachDocs
            // 
            this.nbiAttachDocs.Caption = "Attach Documents from Excel Template";
            this.nbiAttachDocs.Hint = "Bulk attach documents to task from an Excel template";
            this.nbiAttachDocs.Name = "nbiAttachDocs";
            this.nbiAttachDocs.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiAttachDocs.SmallImage")));
            this.nbiAttachDocs.Visible = false;
            // 
            // nbiTaskSpecterFiles
            // 
            this.nbiTaskSpecterFiles.Caption = "Specter(s)";
            this.nbiTaskSpecterFiles.Hint = "Click here to attach specter file(s)";
            this.nbiTaskSpecterFiles.Name = "nbiTaskSpecterFiles";
            this.nbiTaskSpecterFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskSpecterFiles.SmallImage")));
            // 
            // nbiTaskCommnetFiles
            // 
            this.nbiTaskCommnetFiles.Caption = "Comment(s)";
            this.nbiTaskCommnetFiles.Hint = "Click here to attach comment file(s)";
            this.nbiTaskCommnetFiles.Name = "nbiTaskCommnetFiles";
            this.nbiTaskCommnetFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskCommnetFiles.SmallImage")));
            // 
            // nbiTaskAttachmentFiles
            // 
            this.nbiTaskAttachmentFiles.Caption = "Related File(s)";
            this.nbiTaskAttachmentFiles.Hint = "Click here to attach attachment file(s)";
            this.nbiTaskAttachmentFiles.Name = "nbiTaskAttachmentFiles";
            this.nbiTaskAttachmentFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskAttachmentFiles.SmallImage")));
            // 
            // nbiTaskSquardCheckFiles
            // 
            this.nbiTaskSquardCheckFiles.Caption = "Squad Check Comment";
            this.nbiTaskSquardCheckFiles.Hint = "Click here to attach squad check file(s)";
            this.nbiTaskSquardCheckFiles.Name = "nbiTaskSquardCheckFiles";
            this.nbiTaskSquardCheckFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskSquardCheckFiles.SmallImage")));
            // 
            // nbiExportToTemplate
            // 
            this.nbiExportToTemplate.Caption = "Export To Template";
            this.nbiExportToTemplate.Hint = "Export all task to an excel template to perform bulk attaching of documents";
            this.nbiExportToTemplate.Name = "nbiExportToTemplate";
            this.nbiExportToTemplate.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExportToTemplate.SmallImage")));
            this.nbiExportToTemplate.Visible = false;
            // 
            // nbiTaskUpdateAppCode
            // 
            this.nbiTaskUpdateAppCode.Caption = "Update Approval Status Code";
            this.nbiTaskUpdateAppCode.Hint = "Allows the user to specify approval status codes for transmittal released work";
            this.nbiTaskUpdateAppCode.Name = "nbiTaskUpdateAppCode";
            this.nbiTaskUpdateAppCode.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskUpdateAppCode.SmallImage")));
            // 
            // nbiUpdIntResponse
            // 
            this.nbiUpdIntResponse.Caption = "Update Internal Response";
            this.nbiUpdIntResponse.Hint = "Click here to update Internal Status Code";
            this.nbiUpdIntResponse.Name = "nbiUpdIntResponse";
            this.nbiUpdIntResponse.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiUpdIntResponse.SmallImage")));
            // 
            // nbiTaskUpdateReceiptDetails
            // 
            this.nbiTaskUpdateReceiptDetails.Caption = "Update Submission Details";
            this.nbiTaskUpdateReceiptDetails.Hint = "Updates the Submission details of the documents linked to the selected tasks";
            this.nbiTaskUpdateReceiptDetails.Name = "nbiTaskUpdateReceiptDetails";
            this.nbiTaskUpdateReceiptDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskUpdateReceiptDetails.SmallImage")));
            // 
            // nbiTimesheet
            // 
            this.nbiTimesheet.Caption = "Add to Timesheet";
            this.nbiTimesheet.Hint = "Click to add the selected item to your timesheet";
            this.nbiTimesheet.Name = "nbiTimesheet";
            this.nbiTimesheet.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTimesheet.SmallImage")));
            // 
            // nbiExpandall
            // 
            this.nbiExpandall.Caption = "Expand All";
            this.nbiExpandall.Name = "nbiExpandall";
            this.nbiExpandall.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExpandall.SmallImage")));
            // 
            // nbiCollapse
            // 
            this.nbiCollapse.Caption = "Collapse All";
            this.nbiCollapse.Name = "nbiCollapse";
            this.nbiCollapse.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCollapse.SmallImage")));
            // 
            // nbgDocOptions
            // 
            this.nbgDocOptions.Caption = "Document Options";
            this.nbgDocOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgDocOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocView),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiOpenWith),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocOpenCheckoutFile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocRouteAll),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSendToPFolderDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocRoute),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocSendACopy),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCloseDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiReassignDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCompleteDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiShowWorkflow),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiHold),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiResume),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocAcknowledge),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocRegret),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiPercentageDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocCheckOut),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocCheckIn),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocReplace),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocCopy),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocSpectorFiles),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocCommentFiles),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocAttachment),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocSquadCheckComment),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocMarkups),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAddReplyNew),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAddExisting),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocSendMail),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocCopySpector),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocUpdateAppCode),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiInternalResponse),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocUpdateReceiptDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocUpdateDocDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTimesheetdoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExpandallDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCollapseDoc)});
            this.nbgDocOptions.Name = "nbgDocOptions";
            this.nbgDocOptions.Visible = false;
            // 
            // nbiDocView
            // 
            this.nbiDocView.Caption = "View";
            this.nbiDocView.Hint = "Click here to view the document";
            this.nbiDocView.Name = "nbiDocView";
            this.nbiDocView.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocView.SmallImage")));
            // 
            // nbiOpenWith
            // 
            this.nbiOpenWith.Caption = "Open With";
            this.nbiOpenWith.Name = "nbiOpenWith";
            this.nbiOpenWith.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiOpenWith.SmallImage")));
            // 
            // nbiDocOpenCheckoutFile
            // 
            this.nbiDocOpenCheckoutFile.Caption = "Open checked out file";
            this.nbiDocOpenCheckoutFile.Name = "nbiDocOpenCheckoutFile";
            this.nbiDocOpenCheckoutFile.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocOpenCheckoutFile.SmallImage")));
            // 
            // nbiDocShowDetails
            // 
            this.nbiDocShowDetails.Caption = "Show Details";
            this.nbiDocShowDetails.Hint = "Click to view the details of the work";
            this.nbiDocShowDetails.Name = "nbiDocShowDetails";
            this.nbiDocShowDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocShowDetails.SmallImage")));
            // 
            // nbiDocRouteAll
            // 
            this.nbiDocRouteAll.Caption = "Send All";
            this.nbiDocRouteAll.Hint = "System routes the multiple selected works to next stage";
            this.nbiDocRouteAll.Name = "nbiDocRouteAll";
            this.nbiDocRouteAll.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocRouteAll.SmallImage")));
            this.nbiDocRouteAll.Visible = false;
            // 
            // nbiSendToPFolderDoc
            // 
            this.nbiSendToPFolderDoc.Caption = "Send To Smart Folder";
            this.nbiSendToPFolderDoc.Name = "nbiSendToPFolderDoc";
            this.nbiSendToPFolderDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSendToPFolderDoc.SmallImage")));
            // 
            // nbiDocRoute
            // 
            this.nbiDocRoute.Caption = "Send";
            this.nbiDocRoute.Hint = "Click here to send to next stage(s) of the Workflows";
            this.nbiDocRoute.Name = "nbiDocRoute";
            this.nbiDocRoute.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocRoute.SmallImage")));
            this.nbiDocRoute.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiDocuments_LinkClicked);
            // 
            // nbiDocSendACopy
            // 
            this.nbiDocSendACopy.Caption = "Forward For Information";
            this.nbiDocSendACopy.Hint = "Click to forward this item to the selected users";
            this.nbiDocSendACopy.Name = "nbiDocSendACopy";
            this.nbiDocSendACopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocSendACopy.SmallImage")));
            // 
            // nbiCloseDoc
            // 
            this.nbiCloseDoc.Caption = "Close";
            this.nbiCloseDoc.Hint = "Click to close the item and clear it from your workspace";
            this.nbiCloseDoc.Name = "nbiCloseDoc";
            this.nbiCloseDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCloseDoc.SmallImage")));
            // 
            // nbiReassignDoc
            // 
            this.nbiReassignDoc.Caption = "Reassign User";
            this.nbiReassignDoc.Hint = "Click to reassign the users in the workflow for the selected item";
            this.nbiReassignDoc.Name = "nbiReassignDoc";
            this.nbiReassignDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiReassignDoc.SmallImage")));
            // 
            // nbiCompleteDoc
            // 
            this.nbiCompleteDoc.Caption = "Complete";
            this.nbiCompleteDoc.Hint = "Click to complete the workflow of the selected item";
            this.nbiCompleteDoc.Name = "nbiCompleteDoc";
            this.nbiCompleteDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCompleteDoc.SmallImage")));
            // 
            // nbiShowWorkflow
            // 
            this.nbiShowWorkflow.Caption = "Show Workflow";
            this.nbiShowWorkflow.Hint = "Click to see the workflow of this item";
            this.nbiShowWorkflow.Name = "nbiShowWorkflow";
            this.nbiShowWorkflow.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiShowWorkflow.SmallImage")));
            // 
            // nbiHold
            // 
            this.nbiHold.Caption = "Hold";
            this.nbiHold.Hint = "Click to pause/hold the item in your workspace";
            this.nbiHold.Name = "nbiHold";
            this.nbiHold.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiHold.SmallImage")));
            // 
            // nbiResume
            // 
            this.nbiResume.Caption = "Resume";
            this.nbiResume.Name = "nbiResume";
            this.nbiResume.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiResume.SmallImage")));
            // 
            // nbiDocAcknowledge
            // 
            this.nbiDocAcknowledge.Caption = "Acknowledge";
            this.nbiDocAcknowledge.Hint = "Acknowledges the work received in your Workspace, which will in turn force close" +
    " that from other user’s workspace if the stage property set to “Approval by any" +
    "”";
            this.nbiDocAcknowledge.Name = "nbiDocAcknowledge";
            this.nbiDocAcknowledge.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocAcknowledge.SmallImage")));
            // 
            // nbiDocRegret
            // 
            this.nbiDocRegret.Caption = "Regret";
            this.nbiDocRegret.Hint = "Regret the work received in your workspace, which will in turn removes the work f" +
    "rom your workspace if the stage property is set to “Approval by any”";
            this.nbiDocRegret.Name = "nbiDocRegret";
            this.nbiDocRegret.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocRegret.SmallImage")));
            // 
            // nbiPercentageDoc
            // 
            this.nbiPercentageDoc.Caption = "Update Progress";
            this.nbiPercentageDoc.Hint = "Click to update the percentage progress of the selected item";
            this.nbiPercentageDoc.Name = "nbiPercentageDoc";
            this.nbiPercentageDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiPercentageDoc.SmallImage")));
            // 
            // nbiDocCheckOut
            // 
            this.nbiDocCheckOut.Caption = "Check out";
            this.nbiDocCheckOut.Hint = "Checks out from server to user specified location for editing";
            this.nbiDocCheckOut.Name = "nbiDocCheckOut";
            this.nbiDocCheckOut.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocCheckOut.SmallImage")));
            // 
            // nbiDocCheckIn
            // 
            this.nbiDocCheckIn.Caption = "Check in";
            this.nbiDocCheckIn.Hint = "Update latest back to server after editing";
            this.nbiDocCheckIn.Name = "nbiDocCheckIn";
            this.nbiDocCheckIn.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocCheckIn.SmallImage")));
            // 
            // nbiDocReplace
            // 
            this.nbiDocReplace.Caption = "Replace";
            this.nbiDocReplace.Hint = "Replace the server copy with a user specified copy";
            this.nbiDocReplace.Name = "nbiDocReplace";
            this.nbiDocReplace.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocReplace.SmallImage")));
            // 
            // nbiDocCopy
            // 
            this.nbiDocCopy.Caption = "Copy Out";
            this.nbiDocCopy.Hint = "Copy out the original document to the user defined location";
            this.nbiDocCopy.Name = "nbiDocCopy";
            this.nbiDocCopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocCopy.SmallImage")));
            // 
            // nbiDocSpectorFiles
            // 
            this.nbiDocSpectorFiles.Caption = "Specter(s)";
            this.nbiDocSpectorFiles.Hint = "Click here to attach specter file(s)";
            this.nbiDocSpectorFiles.Name = "nbiDocSpectorFiles";
            this.nbiDocSpectorFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocSpectorFiles.SmallImage")));
            // 
            // nbiDocCommentFiles
            // 
            this.nbiDocCommentFiles.Caption = "Comment(s)";
            this.nbiDocCommentFiles.Hint = "Click here to attach comment file(s)";
            this.nbiDocCommentFiles.Name = "nbiDocCommentFiles";
            this.nbiDocCommentFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocCommentFiles.SmallImage")));
            // 
            // nbiDocAttachment
            // 
            this.nbiDocAttachment.Caption = "Related File(s)";
            this.nbiDocAttachment.Hint = "Click here to add an attachment to this document";
            this.nbiDocAttachment.Name = "nbiDocAttachment";
            this.nbiDocAttachment.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocAttachment.SmallImage")));
            // 
            // nbiDocSquadCheckComment
            // 
            this.nbiDocSquadCheckComment.Caption = "Squad Check Comment";
            this.nbiDocSquadCheckComment.Hint = "Click here to attach your squad check comments";
            this.nbiDocSquadCheckComment.Name = "nbiDocSquadCheckComment";
            this.nbiDocSquadCheckComment.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocSquadCheckComment.SmallImage")));
            // 
            // nbiDocMarkups
            // 
            this.nbiDocMarkups.Caption = "Markups";
            this.nbiDocMarkups.Hint = "Click here to create a markup for this file";
            this.nbiDocMarkups.Name = "nbiDocMarkups";
            this.nbiDocMarkups.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocMarkups.SmallImage")));
            // 
            // nbiAddReplyNew
            // 
            this.nbiAddReplyNew.Caption = "Add Reply New";
            this.nbiAddReplyNew.Hint = "Click to add a new document as reply to the selected correspondence";
            this.nbiAddReplyNew.Name = "nbiAddReplyNew";
            this.nbiAddReplyNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiAddReplyNew.SmallImage")));
            // 
            // nbiAddExisting
            // 
            this.nbiAddExisting.Caption = "Add Reply Existing";
            this.nbiAddExisting.Hint = "Click to add a WRENCH document as a reply to the selected correspondence";
            this.nbiAddExisting.Name = "nbiAddExisting";
            this.nbiAddExisting.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiAddExisting.SmallImage")));
            // 
            // nbiDocSendMail
            // 
            this.nbiDocSendMail.Caption = "Send Mail";
            this.nbiDocSendMail.Name = "nbiDocSendMail";
            this.nbiDocSendMail.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocSendMail.SmallImage")));
            // 
            // nbiDocCopySpector
            // 
            this.nbiDocCopySpector.Caption = "Copy Specter";
            this.nbiDocCopySpector.Hint = "Copy out the attached specter to user defined location";
            this.nbiDocCopySpector.Name = "nbiDocCopySpector";
            this.nbiDocCopySpector.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocCopySpector.SmallImage")));
            // 
            // nbiDocUpdateAppCode
            // 
            this.nbiDocUpdateAppCode.Caption = "Update Approval Status Code";
            this.nbiDocUpdateAppCode.Hint = "Allows the user to specify approval status codes for transmittal released work";
            this.nbiDocUpdateAppCode.Name = "nbiDocUpdateAppCode";
            this.nbiDocUpdateAppCode.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocUpdateAppCode.SmallImage")));
            // 
            // nbiInternalResponse
            // 
            this.nbiInternalResponse.Caption = "Update Internal Response";
            this.nbiInternalResponse.Hint = "Click here to update Internal Status Code";
            this.nbiInternalResponse.Name = "nbiInternalResponse";
            this.nbiInternalResponse.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiInternalResponse.SmallImage")));
            // 
            // nbiDocUpdateReceiptDetails
            // 
            this.nbiDocUpdateReceiptDetails.Caption = "Update Submission Details";
            this.nbiDocUpdateReceiptDetails.Hint = "Updates the Submission details of the selected documents";
            this.nbiDocUpdateReceiptDetails.Name = "nbiDocUpdateReceiptDetails";
            this.nbiDocUpdateReceiptDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocUpdateReceiptDetails.SmallImage")));
            // 
            // nbiDocUpdateDocDetails
            // 
            this.nbiDocUpdateDocDetails.Caption = "Update Document Details";
            this.nbiDocUpdateDocDetails.Hint = "Click to update the document details of the selected item";
            this.nbiDocUpdateDocDetails.Name = "nbiDocUpdateDocDetails";
            this.nbiDocUpdateDocDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocUpdateDocDetails.SmallImage")));
            // 
            // nbiTimesheetdoc
            // 
            this.nbiTimesheetdoc.Caption = "Add to Timesheet";
            this.nbiTimesheetdoc.Hint = "Click to add the selected item to your timesheet";
            this.nbiTimesheetdoc.Name = "nbiTimesheetdoc";
            this.nbiTimesheetdoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTimesheetdoc.SmallImage")));
            // 
            // nbiExpandallDoc
            // 
            this.nbiExpandallDoc.Caption = "Expand All";
            this.nbiExpandallDoc.Name = "nbiExpandallDoc";
            this.nbiExpandallDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExpandallDoc.SmallImage")));
            // 
            // nbiCollapseDoc
            // 
            this.nbiCollapseDoc.Caption = "Collapse All";
            this.nbiCollapseDoc.Name = "nbiCollapseDoc";
            this.nbiCollapseDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCollapseDoc.SmallImage")));
            // 
            // nbgMyDocOptions
            // 
            this.nbgMyDocOptions.Caption = "My Document Options";
            this.nbgMyDocOptions.Expanded = true;
            this.nbgMyDocOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nbgMyDocOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbisendmail),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocRoute),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSendToPFolderMyDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocAttachments),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocMarkups),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocCommentFile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocSquadCheck),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocCopySpector),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocSpectorFiles),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocAddMultipleDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocAddSingleDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiWrenchDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiWrenchTemplate),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocCheckOut),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocCheckIn),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocReplace),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocRelease),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocView),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocOpenWith),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocOpenCheckoutFile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocCopy),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAssignWorkFlow),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocShowWorkFlow),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocUpdateDocDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiClearMyDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExpandallMyDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCollapseMyDoc)});
            this.nbgMyDocOptions.Name = "nbgMyDocOptions";
            this.nbgMyDocOptions.Visible = false;
            // 
            // nbiMyDocShowDetails
            // 
            this.nbiMyDocShowDetails.Caption = "Show Details";
            this.nbiMyDocShowDetails.Name = "nbiMyDocShowDetails";
            this.nbiMyDocShowDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocShowDetails.SmallImage")));
            // 
            // nbisendmail
            // 
            this.nbisendmail.Caption = "Send Mail";
            this.nbisendmail.Name = "nbisendmail";
            this.nbisendmail.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbisendmail.SmallImage")));
            // 
            // nbiMyDocRoute
            // 
            this.nbiMyDocRoute.Caption = "Send";
            this.nbiMyDocRoute.Name = "nbiMyDocRoute";
            this.nbiMyDocRoute.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocRoute.SmallImage")));
            // 
            // nbiSendToPFolderMyDoc
            // 
            this.nbiSendToPFolderMyDoc.Caption = "Send To Smart Folder";
            this.nbiSendToPFolderMyDoc.Name = "nbiSendToPFolderMyDoc";
            this.nbiSendToPFolderMyDoc.SmallImage = global::WorkSpace.Properties.Resources.Personal_Folder___16;
            // 
            // nbiMyDocAttachments
            // 
            this.nbiMyDocAttachments.Caption = "Related Files";
            this.nbiMyDocAttachments.Name = "nbiMyDocAttachments";
            this.nbiMyDocAttachments.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocAttachments.SmallImage")));
            // 
            // nbiMyDocMarkups
            // 
            this.nbiMyDocMarkups.Caption = "Markups";
            this.nbiMyDocMarkups.Name = "nbiMyDocMarkups";
            this.nbiMyDocMarkups.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocMarkups.SmallImage")));
            // 
            // nbiMyDocCommentFile
            // 
            this.nbiMyDocCommentFile.Caption = "Comment File(s)";
            this.nbiMyDocCommentFile.Name = "nbiMyDocCommentFile";
            this.nbiMyDocCommentFile.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocCommentFile.SmallImage")));
            // 
            // nbiMyDocSquadCheck
            // 
            this.nbiMyDocSquadCheck.Caption = "Squad Check Comment";
            this.nbiMyDocSquadCheck.Name = "nbiMyDocSquadCheck";
            this.nbiMyDocSquadCheck.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocSquadCheck.SmallImage")));
            // 
            // nbiMyDocCopySpector
            // 
            this.nbiMyDocCopySpector.Caption = "Copy Specter";
            this.nbiMyDocCopySpector.Name = "nbiMyDocCopySpector";
            this.nbiMyDocCopySpector.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocCopySpector.SmallImage")));
            // 
            // nbiMyDocSpectorFiles
            // 
            this.nbiMyDocSpectorFiles.Caption = "Specter File(s)";
            this.nbiMyDocSpectorFiles.Name = "nbiMyDocSpectorFiles";
            this.nbiMyDocSpectorFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocSpectorFiles.SmallImage")));
            // 
            // nbiMyDocAddMultipleDoc
            // 
            this.nbiMyDocAddMultipleDoc.Caption = "Add Multiple Documents";
            this.nbiMyDocAddMultipleDoc.Name = "nbiMyDocAddMultipleDoc";
            this.nbiMyDocAddMultipleDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocAddMultipleDoc.SmallImage")));
            // 
            // nbiMyDocAddSingleDoc
            // 
            this.nbiMyDocAddSingleDoc.Caption = "Add Single Document";
            this.nbiMyDocAddSingleDoc.Name = "nbiMyDocAddSingleDoc";
            this.nbiMyDocAddSingleDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocAddSingleDoc.SmallImage")));
            // 
            // nbiWrenchDoc
            // 
            this.nbiWrenchDoc.Caption = "Wrench Document";
            this.nbiWrenchDoc.Name = "nbiWrenchDoc";
            // 
            // nbiWrenchTemplate
            // 
            this.nbiWrenchTemplate.Caption = "Wrench Template";
            this.nbiWrenchTemplate.Name = "nbiWrenchTemplate";
            // 
            // nbiMyDocCheckOut
            // 
            this.nbiMyDocCheckOut.Caption = "Check out";
            this.nbiMyDocCheckOut.Name = "nbiMyDocCheckOut";
            this.nbiMyDocCheckOut.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocCheckOut.SmallImage")));
            // 
            // nbiMyDocCheckIn
            // 
            this.nbiMyDocCheckIn.Caption = "Check in";
            this.nbiMyDocCheckIn.Name = "nbiMyDocCheckIn";
            this.nbiMyDocCheckIn.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocCheckIn.SmallImage")));
            // 
            // nbiMyDocReplace
            // 
            this.nbiMyDocReplace.Caption = "Replace";
            this.nbiMyDocReplace.Name = "nbiMyDocReplace";
            this.nbiMyDocReplace.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocReplace.SmallImage")));
            // 
            // nbiMyDocRelease
            // 
            this.nbiMyDocRelease.Caption = "Release";
            this.nbiMyDocRelease.Name = "nbiMyDocRelease";
            this.nbiMyDocRelease.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocRelease.SmallImage")));
            // 
            // nbiMyDocView
            // 
            this.nbiMyDocView.Caption = "View";
            this.nbiMyDocView.Name = "nbiMyDocView";
            this.nbiMyDocView.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocView.SmallImage")));
            // 
            // nbiMyDocOpenWith
            // 
            this.nbiMyDocOpenWith.Caption = "Open With";
            this.nbiMyDocOpenWith.Name = "nbiMyDocOpenWith";
            this.nbiMyDocOpenWith.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocOpenWith.SmallImage")));
            // 
            // nbiMyDocOpenCheckoutFile
            // 
            this.nbiMyDocOpenCheckoutFile.Caption = "Open checked out file";
            this.nbiMyDocOpenCheckoutFile.Name = "nbiMyDocOpenCheckoutFile";
            this.nbiMyDocOpenCheckoutFile.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocOpenCheckoutFile.SmallImage")));
            // 
            // nbiMyDocCopy
            // 
            this.nbiMyDocCopy.Caption = "Copy Out";
            this.nbiMyDocCopy.Name = "nbiMyDocCopy";
            this.nbiMyDocCopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocCopy.SmallImage")));
            // 
            // nbiAssignWorkFlow
            // 
            this.nbiAssignWorkFlow.Caption = "Assign Workflow";
            this.nbiAssignWorkFlow.Name = "nbiAssignWorkFlow";
            this.nbiAssignWorkFlow.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiAssignWorkFlow.SmallImage")));
            // 
            // nbiMyDocShowWorkFlow
            // 
            this.nbiMyDocShowWorkFlow.Caption = "Show WorkFlow";
            this.nbiMyDocShowWorkFlow.Name = "nbiMyDocShowWorkFlow";
            this.nbiMyDocShowWorkFlow.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocShowWorkFlow.SmallImage")));
            // 
            // nbiMyDocUpdateDocDetails
            // 
            this.nbiMyDocUpdateDocDetails.Caption = "Update Document Details";
            this.nbiMyDocUpdateDocDetails.Name = "nbiMyDocUpdateDocDetails";
            this.nbiMyDocUpdateDocDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocUpdateDocDetails.SmallImage")));
            // 
            // nbiClearMyDoc
            // 
            this.nbiClearMyDoc.Caption = "Clear Document(s)";
            this.nbiClearMyDoc.Hint = "Clear the selected document(s)";
            this.nbiClearMyDoc.Name = "nbiClearMyDoc";
            this.nbiClearMyDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiClearMyDoc.SmallImage")));
            // 
            // nbiExpandallMyDoc
            // 
            this.nbiExpandallMyDoc.Caption = "Expand All";
            this.nbiExpandallMyDoc.Name = "nbiExpandallMyDoc";
            this.nbiExpandallMyDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExpandallMyDoc.SmallImage")));
            // 
            // nbiCollapseMyDoc
            // 
            this.nbiCollapseMyDoc.Caption = "Collapse All";
            this.nbiCollapseMyDoc.Name = "nbiCollapseMyDoc";
            this.nbiCollapseMyDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCollapseMyDoc.SmallImage")));
            // 
            // nbgCROptions
            // 
            this.nbgCROptions.Caption = "CR Options";
            this.nbgCROptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgCROptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCRShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSendToPFolderCR),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExpandallCr),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCollapseCr)});
            this.nbgCROptions.Name = "nbgCROptions";
            this.nbgCROptions.Visible = false;
            // 
            // nbiCRShowDetails
            // 
            this.nbiCRShowDetails.Caption = "Show Details";
            this.nbiCRShowDetails.Name = "nbiCRShowDetails";
            this.nbiCRShowDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCRShowDetails.SmallImage")));
            // 
            // nbiSendToPFolderCR
            // 
            this.nbiSendToPFolderCR.Caption = "Send To Smart Folder";
            this.nbiSendToPFolderCR.Name = "nbiSendToPFolderCR";
            this.nbiSendToPFolderCR.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSendToPFolderCR.SmallImage")));
            // 
            // nbiExpandallCr
            // 
            this.nbiExpandallCr.Caption = "Expand All";
            this.nbiExpandallCr.Name = "nbiExpandallCr";
            this.nbiExpandallCr.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExpandallCr.SmallImage")));
            // 
            // nbiCollapseCr
            // 
            this.nbiCollapseCr.Caption = "Collapse All";
            this.nbiCollapseCr.Name = "nbiCollapseCr";
            this.nbiCollapseCr.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCollapseCr.SmallImage")));
            // 
            // nbgCNOptions
            // 
            this.nbgCNOptions.Caption = "CN Options";
            this.nbgCNOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgCNOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCNShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSendToPFolderCN),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExpandallCn),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCollapseCn)});
            this.nbgCNOptions.Name = "nbgCNOptions";
            this.nbgCNOptions.Visible = false;
            // 
            // nbiCNShowDetails
            // 
            this.nbiCNShowDetails.Caption = "Show Details";
            this.nbiCNShowDetails.Name = "nbiCNShowDetails";
            this.nbiCNShowDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCNShowDetails.SmallImage")));
            // 
            // nbiSendToPFolderCN
            // 
            this.nbiSendToPFolderCN.Caption = "Send To Smart Folder";
            this.nbiSendToPFolderCN.Name = "nbiSendToPFolderCN";
            this.nbiSendToPFolderCN.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSendToPFolderCN.SmallImage")));
            // 
            // nbiExpandallCn
            // 
            this.nbiExpandallCn.Caption = "Expand All";
            this.nbiExpandallCn.Name = "nbiExpandallCn";
            this.nbiExpandallCn.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExpandallCn.SmallImage")));
            // 
            // nbiCollapseCn
            // 
            this.nbiCollapseCn.Caption = "Collapse All";
            this.nbiCollapseCn.Name = "nbiCollapseCn";
            this.nbiCollapseCn.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCollapseCn.SmallImage")));
            // 
            // nbgMOMOptions
            // 
            this.nbgMOMOptions.Caption = "Action Item Options";
            this.nbgMOMOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgMOMOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMOMShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAIShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAIClose),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiHoldWS),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiUpdateActionTakenWS),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExpandallMom),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCollapseMom)});
            this.nbgMOMOptions.Name = "nbgMOMOptions";
            this.nbgMOMOptions.Visible = false;
            // 
            // nbiMOMShowDetails
            // 
            this.nbiMOMShowDetails.Caption = "View MOM";
            this.nbiMOMShowDetails.Name = "nbiMOMShowDetails";
            this.nbiMOMShowDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMOMShowDetails.SmallImage")));
            // 
            // nbiAIShowDetails
            // 
            this.nbiAIShowDetails.Caption = "Show Details";
            this.nbiAIShowDetails.Name = "nbiAIShowDetails";
            this.nbiAIShowDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiAIShowDetails.SmallImage")));
            // 
            // nbiAIClose
            // 
            this.nbiAIClose.Caption = "Close";
            this.nbiAIClose.Name = "nbiAIClose";
            this.nbiAIClose.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiAIClose.SmallImage")));
            // 
            // nbiHoldWS
            // 
            this.nbiHoldWS.Caption = "Hold";
            this.nbiHoldWS.Name = "nbiHoldWS";
            this.nbiHoldWS.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiHoldWS.SmallImage")));
            // 
            // nbiUpdateActionTakenWS
            // 
            this.nbiUpdateActionTakenWS.Caption = "Update Action Taken";
            this.nbiUpdateActionTakenWS.Name = "nbiUpdateActionTakenWS";
            this.nbiUpdateActionTakenWS.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiUpdateActionTakenWS.SmallImage")));
            // 
            // nbiExpandallMom
            // 
            this.nbiExpandallMom.Caption = "Expand All";
            this.nbiExpandallMom.Name = "nbiExpandallMom";
            this.nbiExpandallMom.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExpandallMom.SmallImage")));
            // 
            // nbiCollapseMom
            // 
            this.nbiCollapseMom.Caption = "Collapse All";
            this.nbiCollapseMom.Name = "nbiCollapseMom";
            this.nbiCollapseMom.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCollapseMom.SmallImage")));
            // 
            // nbgPartOptions
            // 
            this.nbgPartOptions.Caption = "Part Options";
            this.nbgPartOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgPartOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiPartRoute),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiPartForward),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiPartClose),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiPartShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSendToPFolderPart),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExpandallP),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCollapseP)});
            this.nbgPartOptions.Name = "nbgPartOptions";
            this.nbgPartOptions.Visible = false;
            // 
            // nbiPartRoute
            // 
            this.nbiPartRoute.Caption = "Send";
            this.nbiPartRoute.Name = "nbiPartRoute";
            this.nbiPartRoute.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiPartRoute.SmallImage")));
            // 
            // nbiPartForward
            // 
            this.nbiPartForward.Caption = "Forward For Information";
            this.nbiPartForward.Name = "nbiPartForward";
            this.nbiPartForward.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiPartForward.SmallImage")));
            // 
            // nbiPartClose
            // 
            this.nbiPartClose.Caption = "Close";
            this.nbiPartClose.Name = "nbiPartClose";
            this.nbiPartClose.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiPartClose.SmallImage")));
            // 
            // nbiPartShowDetails
            // 
            this.nbiPartShowDetails.Caption = "Show Details";
            this.nbiPartShowDetails.Name = "nbiPartShowDetails";
            this.nbiPartShowDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiPartShowDetails.SmallImage")));
            // 
            // nbiSendToPFolderPart
            // 
            this.nbiSendToPFolderPart.Caption = "Send To Smart Folder";
            this.nbiSendToPFolderPart.Name = "nbiSendToPFolderPart";
            this.nbiSendToPFolderPart.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSendToPFolderPart.SmallImage")));
            // 
            // nbiExpandallP
            // 
            this.nbiExpandallP.Caption = "Expand All";
            this.nbiExpandallP.Name = "nbiExpandallP";
            this.nbiExpandallP.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExpandallP.SmallImage")));
            // 
            // nbiCollapseP
            // 
            this.nbiCollapseP.Caption = "Collapse All";
            this.nbiCollapseP.Name = "nbiCollapseP";
            this.nbiCollapseP.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCollapseP.SmallImage")));
            // 
            // nbgBOMOPtions
            // 
            this.nbgBOMOPtions.Caption = "BOM Options";
            this.nbgBOMOPtions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgBOMOPtions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiBOMRoute),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiBOMForward),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiBOMClose),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiBOMShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiShowBomExplorer),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSendToPFolderBom),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExpandallBom),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCollapseBom)});
            this.nbgBOMOPtions.Name = "nbgBOMOPtions";
            this.nbgBOMOPtions.Visible = false;
            // 
            // nbiBOMRoute
            // 
            this.nbiBOMRoute.Caption = "Send";
            this.nbiBOMRoute.Name = "nbiBOMRoute";
            this.nbiBOMRoute.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiBOMRoute.SmallImage")));
            // 
            // nbiBOMForward
            // 
            this.nbiBOMForward.Caption = "Forward For Information";
            this.nbiBOMForward.Name = "nbiBOMForward";
            this.nbiBOMForward.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiBOMForward.SmallImage")));
            // 
            // nbiBOMClose
            // 
            this.nbiBOMClose.Caption = "Close";
            this.nbiBOMClose.Name = "nbiBOMClose";
            this.nbiBOMClose.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiBOMClose.SmallImage")));
            // 
            // nbiBOMShowDetails
            // 
            this.nbiBOMShowDetails.Caption = "Show Details";
            this.nbiBOMShowDetails.Name = "nbiBOMShowDetails";
            this.nbiBOMShowDetails.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiBOMShowDetails.SmallImage")));
            // 
            // nbiShowBomExplorer
            // 
            this.nbiShowBomExplorer.Caption = "Show BOM";
            this.nbiShowBomExplorer.Name = "nbiShowBomExplorer";
            this.nbiShowBomExplorer.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiShowBomExplorer.SmallImage")));
            // 
            // nbiSendToPFolderBom
            // 
            this.nbiSendToPFolderBom.Caption = "Send To Smart Folder";
            this.nbiSendToPFolderBom.Name = "nbiSendToPFolderBom";
            this.nbiSendToPFolderBom.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSendToPFolderBom.SmallImage")));
            // 
            // nbiExpandallBom
            // 
            this.nbiExpandallBom.Caption = "Expand All";
            this.nbiExpandallBom.Name = "nbiExpandallBom";
            this.nbiExpandallBom.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExpandallBom.SmallImage")));
            // 
            // nbiCollapseBom
            // 
            this.nbiCollapseBom.Caption = "Collapse All";
            this.nbiCollapseBom.Name = "nbiCollapseBom";
            this.nbiCollapseBom.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCollapseBom.SmallImage")));
            // 
            // nbgSendItemsOptions
            // 
            this.nbgSendItemsOptions.Caption = "Options";
            this.nbgSendItemsOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgSendItemsOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTimesheetSentItems),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRecallSendItems),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDeleteSendItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExpandallSent),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCollapseSent)});
            this.nbgSendItemsOptions.Name = "nbgSendItemsOptions";
            this.nbgSendItemsOptions.Visible = false;
            // 
            // nbiTimesheetSentItems
            // 
            this.nbiTimesheetSentItems.Caption = "Add to Timesheet";
            this.nbiTimesheetSentItems.Hint = "Click to add the selected item to your timesheet";
            this.nbiTimesheetSentItems.Name = "nbiTimesheetSentItems";
            this.nbiTimesheetSentItems.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTimesheetSentItems.SmallImage")));
            // 
            // nbiRecallSendItems
            // 
            this.nbiRecallSendItems.Caption = "Redirect";
            this.nbiRecallSendItems.Name = "nbiRecallSendItems";
            this.nbiRecallSendItems.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiRecallSendItems.SmallImage")));
            // 
            // nbiDeleteSendItem
            // 
            this.nbiDeleteSendItem.Caption = "Delete";
            this.nbiDeleteSendItem.Hint = "Click here to Delete Sent Items";
            this.nbiDeleteSendItem.Name = "nbiDeleteSendItem";
            this.nbiDeleteSendItem.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDeleteSendItem.SmallImage")));
            this.nbiDeleteSendItem.Visible = false;
            // 
            // nbiExpandallSent
            // 
            this.nbiExpandallSent.Caption = "Expand All";
            this.nbiExpandallSent.Name = "nbiExpandallSent";
            this.nbiExpandallSent.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiExpandallSent.SmallImage")));
            // 
            // nbiCollapseSent
            // 
            this.nbiCollapseSent.Caption = "Collapse All";
            this.nbiCollapseSent.Name = "nbiCollapseSent";
            this.nbiCollapseSent.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCollapseSent.SmallImage")));
            // 
            // nbgOutboxOptions
            // 
            this.nbgOutboxOptions.Caption = "Options";
            this.nbgOutboxOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgOutboxOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRouteAll),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRouteSelected)});
            this.nbgOutboxOptions.Name = "nbgOutboxOptions";
            this.nbgOutboxOptions.Visible = false;
            // 
            // nbiRouteAll
            // 
            this.nbiRouteAll.Caption = "Send All";
            this.nbiRouteAll.Hint = "Click here to send all pending objects";
            this.nbiRouteAll.Name = "nbiRouteAll";
            this.nbiRouteAll.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiRouteAll.SmallImage")));
            // 
            // nbiRouteSelected
            // 
            this.nbiRouteSelected.Caption = "Send Selected";
            this.nbiRouteSelected.Hint = "Click here to send the selected object";
            this.nbiRouteSelected.Name = "nbiRouteSelected";
            this.nbiRouteSelected.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiRouteSelected.SmallImage")));
            // 
            // nbgDetails
            // 
            this.nbgDetails.Caption = "Folders";
            this.nbgDetails.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgDetails.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiPendingItems),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTask),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDocuments),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCR),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCN),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMOM),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSubmittal),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiMyDocs),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiPart),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiBOM),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRoutingItems),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRoutedItems)});
            this.nbgDetails.Name = "nbgDetails";
            this.nbgDetails.Visible = false;
            // 
            // nbiPendingItems
            // 
            this.nbiPendingItems.Caption = "Assigned Works";
            this.nbiPendingItems.Hint = "Shows the list of all the assigned works";
            this.nbiPendingItems.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiPendingItems.LargeImage")));
            this.nbiPendingItems.Name = "nbiPendingItems";
            this.nbiPendingItems.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiPendingItems.SmallImage")));
            this.nbiPendingItems.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiPendingItems_LinkClicked);
            // 
            // nbiTask
            // 
            this.nbiTask.Caption = "Task";
            this.nbiTask.Hint = "Shows the list of task pending";
            this.nbiTask.Name = "nbiTask";
            this.nbiTask.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTask.SmallImage")));
            this.nbiTask.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiTask_LinkClicked);
            // 
            // nbiDocuments
            // 
            this.nbiDocuments.Caption = "Documents";
            this.nbiDocuments.Hint = "Shows the list of documents pending";
            this.nbiDocuments.Name = "nbiDocuments";
            this.nbiDocuments.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDocuments.SmallImage")));
            this.nbiDocuments.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiDocuments_LinkClicked);
            // 
            // nbiCR
            // 
            this.nbiCR.Caption = "Change Request";
            this.nbiCR.Hint = "List of change request where you are supposed to take an action";
            this.nbiCR.Name = "nbiCR";
            this.nbiCR.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCR.SmallImage")));
            this.nbiCR.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCR_LinkClicked);
            // 
            // nbiCN
            // 
            this.nbiCN.Caption = "Change Note";
            this.nbiCN.Hint = "List of change notes where you are supposed to take an action";
            this.nbiCN.Name = "nbiCN";
            this.nbiCN.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCN.SmallImage")));
            this.nbiCN.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCN_LinkClicked);
            // 
            // nbiMOM
            // 
            this.nbiMOM.Caption = "Action Points";
            this.nbiMOM.Hint = "List of action items from  MOM send to you";
            this.nbiMOM.Name = "nbiMOM";
            this.nbiMOM.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMOM.SmallImage")));
            this.nbiMOM.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiMOM_LinkClicked);
            // 
            // nbiSubmittal
            // 
            this.nbiSubmittal.Caption = "Submittals";
            this.nbiSubmittal.Hint = "Shows the list of submittals pending";
            this.nbiSubmittal.Name = "nbiSubmittal";
            this.nbiSubmittal.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSubmittal.SmallImage")));
            this.nbiSubmittal.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiSubmittal_LinkClicked);
            // 
            // nbiMyDocs
            // 
            this.nbiMyDocs.Caption = "My Documents";
            this.nbiMyDocs.Hint = "List of documents added by you to WRENCH";
            this.nbiMyDocs.Name = "nbiMyDocs";
            this.nbiMyDocs.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiMyDocs.SmallImage")));
            this.nbiMyDocs.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiMyDocs_LinkClicked);
            // 
            // nbiPart
            // 
            this.nbiPart.Caption = "Part";
            this.nbiPart.Hint = "Shows the list of Parts pending with you for approval";
            this.nbiPart.Name = "nbiPart";
            this.nbiPart.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiPart.SmallImage")));
            this.nbiPart.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiPart_LinkClicked);
            // 
            // nbiBOM
            // 
            this.nbiBOM.Caption = "BOM";
            this.nbiBOM.Hint = "Shows the list of bill of materials pending with you for approval";
            this.nbiBOM.Name = "nbiBOM";
            this.nbiBOM.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiBOM.SmallImage")));
            this.nbiBOM.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiBOM_LinkClicked);
            // 
            // nbiRoutingItems
            // 
            this.nbiRoutingItems.Caption = "Outbox";
            this.nbiRoutingItems.Hint = "List of sending failed works";
            this.nbiRoutingItems.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiRoutingItems.LargeImage")));
            this.nbiRoutingItems.Name = "nbiRoutingItems";
            this.nbiRoutingItems.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiRoutingItems.SmallImage")));
            this.nbiRoutingItems.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiRoutingItems_LinkClicked);
            // 
            // nbiRoutedItems
            // 
            this.nbiRoutedItems.Caption = "Sent Items";
            this.nbiRoutedItems.Hint = "List of completed and send works";
            this.nbiRoutedItems.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiRoutedItems.LargeImage")));
            this.nbiRoutedItems.Name = "nbiRoutedItems";
            this.nbiRoutedItems.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiRoutedItems.SmallImage")));
            this.nbiRoutedItems.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiRoutedItems_LinkClicked);
            // 
            // nbgInformation
            // 
            this.nbgInformation.Caption = "Information";
            this.nbgInformation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgInformation.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiLegendsTask),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiLegendsDoc),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiLegendsMyDoc)});
            this.nbgInformation.Name = "nbgInformation";
            this.nbgInformation.Visible = false;
            // 
            // nbiLegendsTask
            // 
            this.nbiLegendsTask.Caption = "Legends";
            this.nbiLegendsTask.Hint = "Click to see the legends displayed in the workspace";
            this.nbiLegendsTask.Name = "nbiLegendsTask";
            this.nbiLegendsTask.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiLegendsTask.SmallImage")));
            this.nbiLegendsTask.Visible = false;
            // 
            // nbiLegendsDoc
            // 
            this.nbiLegendsDoc.Caption = "Legends";
            this.nbiLegendsDoc.Hint = "Click to see the legends displayed in the workspace";
            this.nbiLegendsDoc.Name = "nbiLegendsDoc";
            this.nbiLegendsDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiLegendsDoc.SmallImage")));
            this.nbiLegendsDoc.Visible = false;
            // 
            // nbiLegendsMyDoc
            // 
            this.nbiLegendsMyDoc.Caption = "Legends";
            this.nbiLegendsMyDoc.Name = "nbiLegendsMyDoc";
            this.nbiLegendsMyDoc.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiLegendsMyDoc.SmallImage")));
            this.nbiLegendsMyDoc.Visible = false;
            // 
            // nbgSbtOptions
            // 
            this.nbgSbtOptions.Caption = "Options";
            this.nbgSbtOptions.Expanded = true;
            this.nbgSbtOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgSbtOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiNewSubmittal),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSBTShowDetails),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSBTRefresh),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRegisterAsNew),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRegisterAsExisting),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSendToPFolderSubmittal)});
            this.nbgSbtOptions.Name = "nbgSbtOptions";
            this.nbgSbtOptions.Visible = false;
            // 
            // nbiNewSubmittal
            // 
            this.nbiNewSubmittal.Caption = "New";
            this.nbiNewSubmittal.Name = "nbiNewSubmittal";
            this.nbiNewSubmittal.SmallImage = global::WorkSpace.Properties.Resources.Icon16;
            // 
            // nbiSBTShowDetails
            // 
            this.nbiSBTShowDetails.Caption = "Open";
            this.nbiSBTShowDetails.Name = "nbiSBTShowDetails";
            this.nbiSBTShowDetails.SmallImage = global::WorkSpace.Properties.Resources.nbiProperties_SmallImage;
            // 
            // nbiSBTRefresh
            // 
            this.nbiSBTRefresh.Caption = "Refresh";
            this.nbiSBTRefresh.Name = "nbiSBTRefresh";
            this.nbiSBTRefresh.SmallImage = global::WorkSpace.Properties.Resources.Refresh;
            // 
            // nbiRegisterAsNew
            // 
            this.nbiRegisterAsNew.Caption = "Register As New Documents";
            this.nbiRegisterAsNew.Name = "nbiRegisterAsNew";
            this.nbiRegisterAsNew.SmallImage = global::WorkSpace.Properties.Resources.Register;
            // 
            // nbiRegisterAsExisting
            // 
            this.nbiRegisterAsExisting.Caption = "Register As Existing Documents";
            this.nbiRegisterAsExisting.Name = "nbiRegisterAsExisting";
            this.nbiRegisterAsExisting.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiRegisterAsExisting.SmallImage")));
            // 
            // nbiSendToPFolderSubmittal
            // 
            this.nbiSendToPFolderSubmittal.Caption = "Send To Smart Folder";
            this.nbiSendToPFolderSubmittal.Name = "nbiSendToPFolderSubmittal";
            this.nbiSendToPFolderSubmittal.SmallImage = global::WorkSpace.Properties.Resources.Personal_Folder___16;
            // 
            // nbiTaskRouteAll
            // 
            this.nbiTaskRouteAll.Caption = "Send All";
            this.nbiTaskRouteAll.Hint = "System routes the multiple selected works to next stage";
            this.nbiTaskRouteAll.Name = "nbiTaskRouteAll";
            this.nbiTaskRouteAll.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskRouteAll.SmallImage")));
            this.nbiTaskRouteAll.Visible = false;
            // 
            // navBarItem1
            // 
            this.navBarItem1.Caption = "navBarItem1";
            this.navBarItem1.Name = "navBarItem1";
            // 
            // navBarItem2
            // 
            this.navBarItem2.Caption = "navBarItem2";
            this.navBarItem2.Name = "navBarItem2";
            // 
            // nbiTaskHold
            // 
            this.nbiTaskHold.Caption = "Hold";
            this.nbiTaskHold.Name = "nbiTaskHold";
            this.nbiTaskHold.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskHold.SmallImage")));
            // 
            // nbiTaskResume
            // 
            this.nbiTaskResume.Caption = "Resume";
            this.nbiTaskResume.Name = "nbiTaskResume";
            this.nbiTaskResume.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaskResume.SmallImage")));
            // 
            // nbiSBTRemove
            // 
            this.nbiSBTRemove.Caption = "Remove Submittals";
            this.nbiSBTRemove.Name = "nbiSBTRemove";
            // 
            // imlObjectOptions
            // 
            this.imlObjectOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlObjectOptions.ImageStream")));
            this.imlObjectOptions.TransparentColor = System.Drawing.Color.Transparent;
            this.imlObjectOptions.Images.SetKeyName(0, "Route-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(1, "route all16x16.png");
            this.imlObjectOptions.Images.SetKeyName(2, "Acknowledge16x16.png");
            this.imlObjectOptions.Images.SetKeyName(3, "Regret-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(4, "ShowDetails.Image.png");
            this.imlObjectOptions.Images.SetKeyName(5, "Spector-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(6, "tsmComments.Image.png");
            this.imlObjectOptions.Images.SetKeyName(7, "squadcheck-comments-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(8, "Attach-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(9, "tsmMarkups.Image.png");
            this.imlObjectOptions.Images.SetKeyName(10, "tsmCopySpecter.Image.png");
            this.imlObjectOptions.Images.SetKeyName(11, "checkout16x16.png");
            this.imlObjectOptions.Images.SetKeyName(12, "check in.png");
            this.imlObjectOptions.Images.SetKeyName(13, "copy-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(14, "replace.png");
            this.imlObjectOptions.Images.SetKeyName(15, "view-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(16, "Update approval status code--16x16.png");
            this.imlObjectOptions.Images.SetKeyName(17, "Export to template-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(18, "Attach documents frm excel-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(19, "add related objects-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(20, "Add single-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(21, "add miultiple-16x16.png");
            this.imlObjectOptions.Images.SetKeyName(22, "mail-sent-16x16.png");
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.FieldName = "WS_FOLDER_NAME";
            this.treeListColumn1.MinWidth = 27;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 129;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Group Count";
            this.treeListColumn2.FieldName = "GROUP_COUNT";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Width = 128;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.FieldName = "OBJ_TYPE";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // pnlContainer
            // 
            this.pnlContainer.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlContainer.Controls.Add(this.pnlSubmittal);
            this.pnlContainer.Controls.Add(this.pnlCN);
            this.pnlContainer.Controls.Add(this.pnlBOM);
            this.pnlContainer.Controls.Add(this.pnlPart);
            this.pnlContainer.Controls.Add(this.pnlMOM);
            this.pnlContainer.Controls.Add(this.pnlMyDocs);
            this.pnlContainer.Controls.Add(this.pnlDocument);
            this.pnlContainer.Controls.Add(this.pnlTask);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(212, 25);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(788, 567);
            this.pnlContainer.TabIndex = 83;
            this.pnlContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlContainer_Paint);
            // 
            // pnlSubmittal
            // 
            this.pnlSubmittal.Controls.Add(this.pctSubmittal);
            this.pnlSubmittal.Controls.Add(this.lblSubmittalCaption);
            this.pnlSubmittal.Controls.Add(this.llblSubmittal);
            this.pnlSubmittal.Controls.Add(this.lblNewSubmittalCaption);
            this.pnlSubmittal.Location = new System.Drawing.Point(50, 311);
            this.pnlSubmittal.Name = "pnlSubmittal";
            this.pnlSubmittal.Size = new System.Drawing.Size(325, 53);
            this.pnlSubmittal.TabIndex = 48;
            // 
            // pctSubmittal
            // 
            this.pctSubmittal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctSubmittal.Image = ((System.Drawing.Image)(resources.GetObject("pctSubmittal.Image")));
            this.pctSubmittal.Location = new System.Drawing.Point(3, 3);
            this.pctSubmittal.Name = "pctSubmittal";
            this.pctSubmittal.Size = new System.Drawing.Size(46, 32);
            this.pctSubmittal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctSubmittal.TabIndex = 4;
            this.pctSubmittal.TabStop = false;
            this.pctSubmittal.Click += new System.EventHandler(this.pctSubmittal_Click);
            // 
            // lblSubmittalCaption
            // 
            this.lblSubmittalCaption.AutoSize = true;
            this.lblSubmittalCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubmittalCaption.ForeColor = System.Drawing.Color.Black;
            this.lblSubmittalCaption.Location = new System.Drawing.Point(58, 35);
            this.lblSubmittalCaption.Name = "lblSubmittalCaption";
            this.lblSubmittalCaption.Size = new System.Drawing.Size(35, 13);
            this.lblSubmittalCaption.TabIndex = 10;
            this.lblSubmittalCaption.Text = "label1";
            // 
            // llblSubmittal
            // 
            this.llblSubmittal.AutoSize = true;
            this.llblSubmittal.DisabledLinkColor = System.Drawing.Color.White;
            this.llblSubmittal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblSubmittal.ForeColor = System.Drawing.Color.White;
            this.llblSubmittal.LinkColor = System.Drawing.Color.Black;
            this.llblSubmittal.Location = new System.Drawing.Point(58, 3);
            this.llblSubmittal.Name = "llblSubmittal";
            this.llblSubmittal.Size = new System.Drawing.Size(68, 13);
            this.llblSubmittal.TabIndex = 22;
            this.llblSubmittal.TabStop = true;
            this.llblSubmittal.Text = "Submittals";
            this.llblSubmittal.VisitedLinkColor = System.Drawing.Color.White;
            this.llblSubmittal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblSubmittal_LinkClicked);
            // 
            // lblNewSubmittalCaption
            // 
            this.lblNewSubmittalCaption.AutoSize = true;
            this.lblNewSubmittalCaption.ForeColor = System.Drawing.Color.Black;
            this.lblNewSubmittalCaption.Location = new System.Drawing.Point(58, 22);
            this.lblNewSubmittalCaption.Name = "lblNewSubmittalCaption";
            this.lblNewSubmittalCaption.Size = new System.Drawing.Size(35, 13);
            this.lblNewSubmittalCaption.TabIndex = 36;
            this.lblNewSubmittalCaption.Text = "label1";
            // 
            // pnlCN
            // 
            this.pnlCN.Controls.Add(this.pctCN);
            this.pnlCN.Controls.Add(this.lblCNCaption);
            this.pnlCN.Controls.Add(this.llblCN);
            this.pnlCN.Controls.Add(this.lblNewCNCaption);
            this.pnlCN.Location = new System.Drawing.Point(444, 173);
            this.pnlCN.Name = "pnlCN";
            this.pnlCN.Size = new System.Drawing.Size(325, 53);
            this.pnlCN.TabIndex = 51;
            // 
            // pctCN
            // 
            this.pctCN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctCN.Image = ((System.Drawing.Image)(resources.GetObject("pctCN.Image")));
            this.pctCN.Location = new System.Drawing.Point(3, 3);
            this.pctCN.Name = "pctCN";
            this.pctCN.Size = new System.Drawing.Size(46, 32);
            this.pctCN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctCN.TabIndex = 3;
            this.pctCN.TabStop = false;
            this.pctCN.Click += new System.EventHandler(this.pctCN_Click);
            // 
            // lblCNCaption
            // 
            this.lblCNCaption.AutoSize = true;
            this.lblCNCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNCaption.ForeColor = System.Drawing.Color.Black;
            this.lblCNCaption.Location = new System.Drawing.Point(58, 33);
            this.lblCNCaption.Name = "lblCNCaption";
            this.lblCNCaption.Size = new System.Drawing.Size(35, 13);
            this.lblCNCaption.TabIndex = 9;
            this.lblCNCaption.Text = "label1";
            // 
            // llblCN
            // 
            this.llblCN.AutoSize = true;
            this.llblCN.DisabledLinkColor = System.Drawing.Color.White;
            this.llblCN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblCN.ForeColor = System.Drawing.Color.White;
            this.llblCN.LinkColor = System.Drawing.Color.Black;
            this.llblCN.Location = new System.Drawing.Point(58, 1);
            this.llblCN.Name = "llblCN";
            this.llblCN.Size = new System.Drawing.Size(84, 13);
            this.llblCN.TabIndex = 21;
            this.llblCN.TabStop = true;
            this.llblCN.Text = "Change Notes";
            this.llblCN.VisitedLinkColor = System.Drawing.Color.White;
            this.llblCN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCN_LinkClicked);
            // 
            // lblNewCNCaption
            // 
            this.lblNewCNCaption.AutoSize = true;
            this.lblNewCNCaption.ForeColor = System.Drawing.Color.Black;
            this.lblNewCNCaption.Location = new System.Drawing.Point(58, 20);
            this.lblNewCNCaption.Name = "lblNewCNCaption";
            this.lblNewCNCaption.Size = new System.Drawing.Size(35, 13);
            this.lblNewCNCaption.TabIndex = 35;
            this.lblNewCNCaption.Text = "label1";
            // 
            // pnlBOM
            // 
            this.pnlBOM.Controls.Add(this.pctBOM);
            this.pnlBOM.Controls.Add(this.lblBOMCaption);
            this.pnlBOM.Controls.Add(this.llblBOM);
            this.pnlBOM.Controls.Add(this.lblNewBOMCaption);
            this.pnlBOM.Location = new System.Drawing.Point(444, 104);
            this.pnlBOM.Name = "pnlBOM";
            this.pnlBOM.Size = new System.Drawing.Size(325, 53);
            this.pnlBOM.TabIndex = 49;
            // 
            // pctBOM
            // 
            this.pctBOM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctBOM.Image = ((System.Drawing.Image)(resources.GetObject("pctBOM.Image")));
            this.pctBOM.Location = new System.Drawing.Point(3, 3);
            this.pctBOM.Name = "pctBOM";
            this.pctBOM.Size = new System.Drawing.Size(46, 32);
            this.pctBOM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctBOM.TabIndex = 27;
            this.pctBOM.TabStop = false;
            this.pctBOM.Click += new System.EventHandler(this.pctBOM_Click);
            // 
            // lblBOMCaption
            // 
            this.lblBOMCaption.AutoSize = true;
            this.lblBOMCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBOMCaption.ForeColor = System.Drawing.Color.Black;
            this.lblBOMCaption.Location = new System.Drawing.Point(58, 35);
            this.lblBOMCaption.Name = "lblBOMCaption";
            this.lblBOMCaption.Size = new System.Drawing.Size(35, 13);
            this.lblBOMCaption.TabIndex = 28;
            this.lblBOMCaption.Text = "label1";
            // 
            // llblBOM
            // 
            this.llblBOM.AutoSize = true;
            this.llblBOM.DisabledLinkColor = System.Drawing.Color.White;
            this.llblBOM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblBOM.ForeColor = System.Drawing.Color.White;
            this.llblBOM.LinkColor = System.Drawing.Color.Black;
            this.llblBOM.Location = new System.Drawing.Point(58, 3);
            this.llblBOM.Name = "llblBOM";
            this.llblBOM.Size = new System.Drawing.Size(32, 13);
            this.llblBOM.TabIndex = 29;
            this.llblBOM.TabStop = true;
            this.llblBOM.Text = "BOM";
            this.llblBOM.VisitedLinkColor = System.Drawing.Color.White;
            this.llblBOM.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblBOM_LinkClicked);
            // 
            // lblNewBOMCaption
            // 
            this.lblNewBOMCaption.AutoSize = true;
            this.lblNewBOMCaption.ForeColor = System.Drawing.Color.Black;
            this.lblNewBOMCaption.Location = new System.Drawing.Point(58, 22);
            this.lblNewBOMCaption.Name = "lblNewBOMCaption";
            this.lblNewBOMCaption.Size = new System.Drawing.Size(35, 13);
            this.lblNewBOMCaption.TabIndex = 37;
            this.lblNewBOMCaption.Text = "label1";
            // 
            // pnlPart
            // 
            this.pnlPart.Controls.Add(this.pctPart);
            this.pnlPart.Controls.Add(this.lblPartCaption);
            this.pnlPart.Controls.Add(this.llblPart);
            this.pnlPart.Controls.Add(this.lblNewPartCaption);
            this.pnlPart.Location = new System.Drawing.Point(444, 35);
            this.pnlPart.Name = "pnlPart";
            this.pnlPart.Size = new System.Drawing.Size(325, 53);
            this.pnlPart.TabIndex = 48;
            // 
            // pctPart
            // 
            this.pctPart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctPart.Image = ((System.Drawing.Image)(resources.GetObject("pctPart.Image")));
            this.pctPart.Location = new System.Drawing.Point(3, 3);
            this.pctPart.Name = "pctPart";
            this.pctPart.Size = new System.Drawing.Size(46, 32);
            this.pctPart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctPart.TabIndex = 24;
            this.pctPart.TabStop = false;
            this.pctPart.Click += new System.EventHandler(this.pctPart_Click);
            // 
            // lblPartCaption
            // 
            this.lblPartCaption.AutoSize = true;
            this.lblPartCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartCaption.ForeColor = System.Drawing.Color.Black;
            this.lblPartCaption.Location = new System.Drawing.Point(57, 35);
            this.lblPartCaption.Name = "lblPartCaption";
            this.lblPartCaption.Size = new System.Drawing.Size(35, 13);
            this.lblPartCaption.TabIndex = 25;
            this.lblPartCaption.Text = "label1";
            // 
            // llblPart
            // 
            this.llblPart.AutoSize = true;
            this.llblPart.DisabledLinkColor = System.Drawing.Color.White;
            this.llblPart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblPart.ForeColor = System.Drawing.Color.White;
            this.llblPart.LinkColor = System.Drawing.Color.Black;
            this.llblPart.Location = new System.Drawing.Point(58, 3);
            this.llblPart.Name = "llblPart";
            this.llblPart.Size = new System.Drawing.Size(37, 13);
            this.llblPart.TabIndex = 26;
            this.llblPart.TabStop = true;
            this.llblPart.Text = "Parts";
            this.llblPart.VisitedLinkColor = System.Drawing.Color.White;
            this.llblPart.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblPart_LinkClicked);
            // 
            // lblNewPartCaption
            // 
            this.lblNewPartCaption.AutoSize = true;
            this.lblNewPartCaption.ForeColor = System.Drawing.Color.Black;
            this.lblNewPartCaption.Location = new System.Drawing.Point(57, 22);
            this.lblNewPartCaption.Name = "lblNewPartCaption";
            this.lblNewPartCaption.Size = new System.Drawing.Size(35, 13);
            this.lblNewPartCaption.TabIndex = 33;
            this.lblNewPartCaption.Text = "label1";
            // 
            // pnlMOM
            // 
            this.pnlMOM.Controls.Add(this.pctMOM);
            this.pnlMOM.Controls.Add(this.lblMOMCaption);
            this.pnlMOM.Controls.Add(this.llblMOM);
            this.pnlMOM.Controls.Add(this.lblNewMOMCaption);
            this.pnlMOM.Location = new System.Drawing.Point(50, 242);
            this.pnlMOM.Name = "pnlMOM";
            this.pnlMOM.Size = new System.Drawing.Size(325, 53);
            this.pnlMOM.TabIndex = 47;
            // 
            // pctMOM
            // 
            this.pctMOM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctMOM.Image = ((System.Drawing.Image)(resources.GetObject("pctMOM.Image")));
            this.pctMOM.Location = new System.Drawing.Point(3, 3);
            this.pctMOM.Name = "pctMOM";
            this.pctMOM.Size = new System.Drawing.Size(46, 32);
            this.pctMOM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctMOM.TabIndex = 4;
            this.pctMOM.TabStop = false;
            this.pctMOM.Click += new System.EventHandler(this.pctMOM_Click);
            // 
            // lblMOMCaption
            // 
            this.lblMOMCaption.AutoSize = true;
            this.lblMOMCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMOMCaption.ForeColor = System.Drawing.Color.Black;
            this.lblMOMCaption.Location = new System.Drawing.Point(58, 35);
            this.lblMOMCaption.Name = "lblMOMCaption";
            this.lblMOMCaption.Size = new System.Drawing.Size(35, 13);
            this.lblMOMCaption.TabIndex = 10;
            this.lblMOMCaption.Text = "label1";
            // 
            // llblMOM
            // 
            this.llblMOM.AutoSize = true;
            this.llblMOM.DisabledLinkColor = System.Drawing.Color.White;
            this.llblMOM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblMOM.ForeColor = System.Drawing.Color.White;
            this.llblMOM.LinkColor = System.Drawing.Color.Black;
            this.llblMOM.Location = new System.Drawing.Point(58, 3);
            this.llblMOM.Name = "llblMOM";
            this.llblMOM.Size = new System.Drawing.Size(80, 13);
            this.llblMOM.TabIndex = 22;
            this.llblMOM.TabStop = true;
            this.llblMOM.Text = "Action Items";
            this.llblMOM.VisitedLinkColor = System.Drawing.Color.White;
            this.llblMOM.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblMOM_LinkClicked);
            // 
            // lblNewMOMCaption
            // 
            this.lblNewMOMCaption.AutoSize = true;
            this.lblNewMOMCaption.ForeColor = System.Drawing.Color.Black;
            this.lblNewMOMCaption.Location = new System.Drawing.Point(58, 22);
            this.lblNewMOMCaption.Name = "lblNewMOMCaption";
            this.lblNewMOMCaption.Size = new System.Drawing.Size(35, 13);
            this.lblNewMOMCaption.TabIndex = 36;
            this.lblNewMOMCaption.Text = "label1";
            // 
            // pnlMyDocs
            // 
            this.pnlMyDocs.Controls.Add(this.pctMyDocs);
            this.pnlMyDocs.Controls.Add(this.lblMyDocCaption);
            this.pnlMyDocs.Controls.Add(this.llblMyDoc);
            this.pnlMyDocs.Controls.Add(this.lblNewMyDocCaption);
            this.pnlMyDocs.Location = new System.Drawing.Point(50, 173);
            this.pnlMyDocs.Name = "pnlMyDocs";
            this.pnlMyDocs.Size = new System.Drawing.Size(325, 53);
            this.pnlMyDocs.TabIndex = 46;
            // 
            // pctMyDocs
            // 
            this.pctMyDocs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctMyDocs.Image = ((System.Drawing.Image)(resources.GetObject("pctMyDocs.Image")));
            this.pctMyDocs.Location = new System.Drawing.Point(3, 3);
            this.pctMyDocs.Name = "pctMyDocs";
            this.pctMyDocs.Size = new System.Drawing.Size(46, 32);
            this.pctMyDocs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctMyDocs.TabIndex = 5;
            this.pctMyDocs.TabStop = false;
            this.pctMyDocs.Click += new System.EventHandler(this.pctMyDocs_Click);
            // 
            // lblMyDocCaption
            // 
            this.lblMyDocCaption.AutoSize = true;
            this.lblMyDocCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMyDocCaption.ForeColor = System.Drawing.Color.Black;
            this.lblMyDocCaption.Location = new System.Drawing.Point(57, 35);
            this.lblMyDocCaption.Name = "lblMyDocCaption";
            this.lblMyDocCaption.Size = new System.Drawing.Size(35, 13);
            this.lblMyDocCaption.TabIndex = 11;
            this.lblMyDocCaption.Text = "label1";
            // 
            // llblMyDoc
            // 
            this.llblMyDoc.AutoSize = true;
            this.llblMyDoc.DisabledLinkColor = System.Drawing.Color.White;
            this.llblMyDoc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblMyDoc.ForeColor = System.Drawing.Color.White;
            this.llblMyDoc.LinkColor = System.Drawing.Color.Black;
            this.llblMyDoc.Location = new System.Drawing.Point(58, 3);
            this.llblMyDoc.Name = "llblMyDoc";
            this.llblMyDoc.Size = new System.Drawing.Size(91, 13);
            this.llblMyDoc.TabIndex = 23;
            this.llblMyDoc.TabStop = true;
            this.llblMyDoc.Text = "My Documents";
            this.llblMyDoc.VisitedLinkColor = System.Drawing.Color.White;
            this.llblMyDoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblMyDoc_LinkClicked);
            // 
            // lblNewMyDocCaption
            // 
            this.lblNewMyDocCaption.AutoSize = true;
            this.lblNewMyDocCaption.ForeColor = System.Drawing.Color.Black;
            this.lblNewMyDocCaption.Location = new System.Drawing.Point(57, 22);
            this.lblNewMyDocCaption.Name = "lblNewMyDocCaption";
            this.lblNewMyDocCaption.Size = new System.Drawing.Size(35, 13);
            this.lblNewMyDocCaption.TabIndex = 32;
            this.lblNewMyDocCaption.Text = "label1";
            // 
            // pnlDocument
            // 
            this.pnlDocument.Controls.Add(this.pctDocument);
            this.pnlDocument.Controls.Add(this.lblDocCaption);
            this.pnlDocument.Controls.Add(this.llblDocument);
            this.pnlDocument.Controls.Add(this.lblNewDocCaption);
            this.pnlDocument.Location = new System.Drawing.Point(50, 104);
            this.pnlDocument.Name = "pnlDocument";
            this.pnlDocument.Size = new System.Drawing.Size(325, 53);
            this.pnlDocument.TabIndex = 45;
            // 
            // pctDocument
            // 
            this.pctDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctDocument.Image = ((System.Drawing.Image)(resources.GetObject("pctDocument.Image")));
            this.pctDocument.Location = new System.Drawing.Point(3, 3);
            this.pctDocument.Name = "pctDocument";
            this.pctDocument.Size = new System.Drawing.Size(46, 32);
            this.pctDocument.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctDocument.TabIndex = 1;
            this.pctDocument.TabStop = false;
            this.pctDocument.Click += new System.EventHandler(this.pctDocument_Click);
            // 
            // lblDocCaption
            // 
            this.lblDocCaption.AutoSize = true;
            this.lblDocCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocCaption.ForeColor = System.Drawing.Color.Black;
            this.lblDocCaption.Location = new System.Drawing.Point(58, 35);
            this.lblDocCaption.Name = "lblDocCaption";
            this.lblDocCaption.Size = new System.Drawing.Size(35, 13);
            this.lblDocCaption.TabIndex = 7;
            this.lblDocCaption.Text = "label1";
            // 
            // llblDocument
            // 
            this.llblDocument.AutoSize = true;
            this.llblDocument.DisabledLinkColor = System.Drawing.Color.White;
            this.llblDocument.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblDocument.ForeColor = System.Drawing.Color.White;
            this.llblDocument.LinkColor = System.Drawing.Color.Black;
            this.llblDocument.Location = new System.Drawing.Point(58, 3);
            this.llblDocument.Name = "llblDocument";
            this.llblDocument.Size = new System.Drawing.Size(71, 13);
            this.llblDocument.TabIndex = 19;
            this.llblDocument.TabStop = true;
            this.llblDocument.Text = "Documents";
            this.llblDocument.VisitedLinkColor = System.Drawing.Color.White;
            this.llblDocument.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblDocument_LinkClicked);
            // 
            // lblNewDocCaption
            // 
            this.lblNewDocCaption.AutoSize = true;
            this.lblNewDocCaption.ForeColor = System.Drawing.Color.Black;
            this.lblNewDocCaption.Location = new System.Drawing.Point(58, 22);
            this.lblNewDocCaption.Name = "lblNewDocCaption";
            this.lblNewDocCaption.Size = new System.Drawing.Size(35, 13);
            this.lblNewDocCaption.TabIndex = 31;
            this.lblNewDocCaption.Text = "label1";
            // 
            // pnlTask
            // 
            this.pnlTask.Controls.Add(this.pctTask);
            this.pnlTask.Controls.Add(this.lblTaskCaption);
            this.pnlTask.Controls.Add(this.llblTask);
            this.pnlTask.Controls.Add(this.lblNewTaskCaption);
            this.pnlTask.Location = new System.Drawing.Point(50, 35);
            this.pnlTask.Name = "pnlTask";
            this.pnlTask.Size = new System.Drawing.Size(325, 53);
            this.pnlTask.TabIndex = 39;
            // 
            // pctTask
            // 
            this.pctTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctTask.Image = ((System.Drawing.Image)(resources.GetObject("pctTask.Image")));
            this.pctTask.Location = new System.Drawing.Point(3, 3);
            this.pctTask.Name = "pctTask";
            this.pctTask.Size = new System.Drawing.Size(46, 32);
            this.pctTask.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctTask.TabIndex = 0;
            this.pctTask.TabStop = false;
            this.pctTask.Click += new System.EventHandler(this.pctTask_Click);
            // 
            // lblTaskCaption
            // 
            this.lblTaskCaption.AutoSize = true;
            this.lblTaskCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskCaption.ForeColor = System.Drawing.Color.Black;
            this.lblTaskCaption.Location = new System.Drawing.Point(58, 35);
            this.lblTaskCaption.Name = "lblTaskCaption";
            this.lblTaskCaption.Size = new System.Drawing.Size(35, 13);
            this.lblTaskCaption.TabIndex = 6;
            this.lblTaskCaption.Text = "label1";
            // 
            // llblTask
            // 
            this.llblTask.AutoSize = true;
            this.llblTask.DisabledLinkColor = System.Drawing.Color.White;
            this.llblTask.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblTask.ForeColor = System.Drawing.Color.White;
            this.llblTask.LinkColor = System.Drawing.Color.Black;
            this.llblTask.Location = new System.Drawing.Point(58, 3);
            this.llblTask.Name = "llblTask";
            this.llblTask.Size = new System.Drawing.Size(40, 13);
            this.llblTask.TabIndex = 18;
            this.llblTask.TabStop = true;
            this.llblTask.Text = "Tasks";
            this.llblTask.VisitedLinkColor = System.Drawing.Color.White;
            this.llblTask.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblTask_LinkClicked);
            // 
            // lblNewTaskCaption
            // 
            this.lblNewTaskCaption.AutoSize = true;
            this.lblNewTaskCaption.ForeColor = System.Drawing.Color.Black;
            this.lblNewTaskCaption.Location = new System.Drawing.Point(58, 22);
            this.lblNewTaskCaption.Name = "lblNewTaskCaption";
            this.lblNewTaskCaption.Size = new System.Drawing.Size(35, 13);
            this.lblNewTaskCaption.TabIndex = 30;
            this.lblNewTaskCaption.Text = "label1";
            // 
            // imlOtherIcons
            // 
            this.imlOtherIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlOtherIcons.ImageStream")));
            this.imlOtherIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imlOtherIcons.Images.SetKeyName(0, "nbiLegands.SmallImage.png");
            // 
            // imgFolders16
            // 
            this.imgFolders16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFolders16.ImageStream")));
            this.imgFolders16.TransparentColor = System.Drawing.Color.Transparent;
            this.imgFolders16.Images.SetKeyName(0, "32Wrench.ico");
            this.imgFolders16.Images.SetKeyName(1, "Documents.ico");
            this.imgFolders16.Images.SetKeyName(2, "Task.ico");
            this.imgFolders16.Images.SetKeyName(3, "part-16x16.png");
            this.imgFolders16.Images.SetKeyName(4, "CR16x16.png");
            this.imgFolders16.Images.SetKeyName(5, "CN-16x16.png");
            this.imgFolders16.Images.SetKeyName(6, "Projects.ico");
            this.imgFolders16.Images.SetKeyName(7, "WBS.ico");
            this.imgFolders16.Images.SetKeyName(8, "BOM.ico");
            this.imgFolders16.Images.SetKeyName(9, "Product Structure.ico");
            this.imgFolders16.Images.SetKeyName(10, "MOM.ico");
            this.imgFolders16.Images.SetKeyName(11, "close.ico");
            this.imgFolders16.Images.SetKeyName(12, "Open.ico");
            this.imgFolders16.Images.SetKeyName(13, "Configuration settingsl.ico");
            this.imgFolders16.Images.SetKeyName(14, "desktop.ico");
            this.imgFolders16.Images.SetKeyName(15, "mail.ico");
            this.imgFolders16.Images.SetKeyName(16, "Reminders.ico");
            this.imgFolders16.Images.SetKeyName(17, "Search.ico");
            this.imgFolders16.Images.SetKeyName(18, "Stickies-16x16.png");
            this.imgFolders16.Images.SetKeyName(19, "mydocument.gif");
            this.imgFolders16.Images.SetKeyName(20, "Part.ico");
            this.imgFolders16.Images.SetKeyName(21, "CN.ico");
            this.imgFolders16.Images.SetKeyName(22, "CR.ico");
            this.imgFolders16.Images.SetKeyName(23, "Custom report-16x16.png");
            this.imgFolders16.Images.SetKeyName(24, "Custom report-16x16.png");
            // 
            // nbcContainer
            // 
            this.nbcContainer.ActiveGroup = this.navBarGroup1;
            this.nbcContainer.Appearance.NavigationPaneHeader.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            this.nbcContainer.Appearance.NavigationPaneHeader.Options.UseFont = true;
            this.nbcContainer.ContentButtonHint = null;
            this.nbcContainer.Controls.Add(this.navBarGroupControlContainer3);
            this.nbcContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.nbcContainer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbcContainer.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.nbcContainer.LargeImages = this.imgWorkspaceObjects;
            this.nbcContainer.Location = new System.Drawing.Point(0, 0);
            this.nbcContainer.Name = "nbcContainer";
            this.nbcContainer.OptionsNavPane.ExpandedWidth = 211;
            this.nbcContainer.OptionsNavPane.ShowOverflowPanel = false;
            this.nbcContainer.Size = new System.Drawing.Size(212, 592);
            this.nbcContainer.SmallImages = this.imlObjectOptions;
            this.nbcContainer.TabIndex = 86;
            this.nbcContainer.Text = "0";
            this.nbcContainer.View = new DevExpress.XtraNavBar.ViewInfo.NavigationPaneViewInfoRegistrator();
            this.nbcContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nbcContainer_MouseDown);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.Font = new System.Drawing.Font("Tahoma", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navBarGroup1.Appearance.Options.UseFont = true;
            this.navBarGroup1.Caption = "Workspace";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer3;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 80;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.NavigationPaneVisible = false;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Controls.Add(this.nbcWorkspace);
            this.navBarGroupControlContainer3.Controls.Add(this.label1);
            this.navBarGroupControlContainer3.Controls.Add(this.treeList1);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(210, 562);
            this.navBarGroupControlContainer3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(18, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "“There are no items to show\"";
            this.label1.Visible = false;
            // 
            // treeList1
            // 
            this.treeList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeList1.Appearance.VertLine.Options.UseForeColor = true;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7});
            this.treeList1.ImageIndexFieldName = "";
            this.treeList1.KeyFieldName = "WS_FOLDER_ID";
            this.treeList1.Location = new System.Drawing.Point(-2, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.SelectImageList = this.imlWrenchFolder;
            this.treeList1.Size = new System.Drawing.Size(215, 80);
            this.treeList1.TabIndex = 2;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.FieldName = "WS_FOLDER_NAME";
            this.treeListColumn5.MinWidth = 33;
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 0;
            this.treeListColumn5.Width = 129;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "Group Count";
            this.treeListColumn6.FieldName = "GROUP_COUNT";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Width = 128;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.FieldName = "OBJ_TYPE";
            this.treeListColumn7.Name = "treeListColumn7";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(212, 25);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 567);
            this.splitterControl1.TabIndex = 87;
            this.splitterControl1.TabStop = false;
            // 
            // frmWorkspaceMainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 592);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.tsWorkspace);
            this.Controls.Add(this.nbcContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWorkspaceMainUI";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Workspace";
            this.Activated += new System.EventHandler(this.frmWorkspaceMainUI_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWorkspaceMainUI_FormClosing);
            this.Load += new System.EventHandler(this.frmWorkspaceMainUI_Load);
            this.Resize += new System.EventHandler(this.frmWorkspaceMainUI_Resize);
            this.tsWorkspace.ResumeLayout(false);
            this.tsWorkspace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbcWorkspace)).EndInit();
            this.nbcWorkspace.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlWrenchFolder)).EndInit();
            this.cmnuWS.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlFavoriteFolders)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.pnlSubmittal.ResumeLayout(false);
            this.pnlSubmittal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSubmittal)).EndInit();
            this.pnlCN.ResumeLayout(false);
            this.pnlCN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCN)).EndInit();
            this.pnlBOM.ResumeLayout(false);
            this.pnlBOM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBOM)).EndInit();
            this.pnlPart.ResumeLayout(false);
            this.pnlPart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPart)).EndInit();
            this.pnlMOM.ResumeLayout(false);
            this.pnlMOM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMOM)).EndInit();
            this.pnlMyDocs.ResumeLayout(false);
            this.pnlMyDocs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMyDocs)).EndInit();
            this.pnlDocument.ResumeLayout(false);
            this.pnlDocument.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDocument)).EndInit();
            this.pnlTask.ResumeLayout(false);
            this.pnlTask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcContainer)).EndInit();
            this.nbcContainer.ResumeLayout(false);
            this.navBarGroupControlContainer3.ResumeLayout(false);
            this.navBarGroupControlContainer3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
