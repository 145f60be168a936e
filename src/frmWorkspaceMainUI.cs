/*
 * Hosts the workspace shell as a Windows Forms form built from DevExpress nav bar groups and
 * items, tree lists, toolbar buttons and caption panels. Every constructor takes the shared Tools
 * instance by reference. The Load handler resets the captions, hooks the Tools refresh event, and
 * hides the Part and BOM controls when those integrations are off. It then fills the panels and
 * folder tree, seeds the folder selection history from the tree's data, resolves the start-up
 * object, and applies UI customisation through Localise and CWEIManager. Any failure in that
 * sequence is shown in a message box, and the load status flag is set to 1 either way.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using Shared;

namespace WorkSpace
{
    public partial class frmWorkspaceMainUI : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ImageList imgWorkspaceObjects;
        private System.Windows.Forms.ToolStrip tsWorkspace;
        /// <summary>
        /// The main nav bar control; the groups and items that follow are its option sets, grouped
        /// per object kind (task, document, my documents, MOM, CR, CN, part, BOM, submittal,
        /// outbox, sent items).
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl nbcWorkspace;
        private DevExpress.XtraNavBar.NavBarGroup nbgDetails;
        private DevExpress.XtraNavBar.NavBarItem nbiPendingItems;
        private DevExpress.XtraNavBar.NavBarItem nbiRoutingItems;
        private DevExpress.XtraNavBar.NavBarItem nbiRoutedItems;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripButton tsbRestore;
        private System.Windows.Forms.ToolStripButton tsbMinimise;
        private DevExpress.XtraNavBar.NavBarItem nbiTask;
        private DevExpress.XtraNavBar.NavBarItem nbiDocuments;
        private DevExpress.XtraNavBar.NavBarItem nbiCR;
        private DevExpress.XtraNavBar.NavBarItem nbiCN;
        private DevExpress.XtraNavBar.NavBarItem nbiMOM;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocs;
        private DevExpress.XtraNavBar.NavBarItem nbiPart;
        private DevExpress.XtraNavBar.NavBarItem nbiBOM;
        /// <summary>
        /// Image list kept apart from imgWorkspaceObjects and imlOtherIcons; which controls draw
        /// from it is set where the controls are configured.
        /// </summary>
        private System.Windows.Forms.ImageList imlObjectOptions;
        private DevExpress.XtraNavBar.NavBarGroup nbgTaskOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskRoute;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskRouteAll;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskAcknowledge;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskRegret;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskShowDetails;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskSpecterFiles;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskCommnetFiles;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskUpdateAppCode;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskCheckOut;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskCheckIn;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskReplace;
        private DevExpress.XtraNavBar.NavBarItem nbiExportToTemplate;
        private DevExpress.XtraNavBar.NavBarItem nbiAttachDocs;
        private DevExpress.XtraNavBar.NavBarItem nbiAddRelatedObject;
        private DevExpress.XtraNavBar.NavBarGroup nbgDocOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiDocRoute;
        private DevExpress.XtraNavBar.NavBarItem nbiDocRouteAll;
        private DevExpress.XtraNavBar.NavBarItem nbiDocAcknowledge;
        private DevExpress.XtraNavBar.NavBarItem nbiDocRegret;
        private DevExpress.XtraNavBar.NavBarItem nbiDocAttachment;
        private DevExpress.XtraNavBar.NavBarItem nbiDocMarkups;
        private DevExpress.XtraNavBar.NavBarItem nbiDocCommentFiles;
        private DevExpress.XtraNavBar.NavBarItem nbiDocSquadCheckComment;
        private DevExpress.XtraNavBar.NavBarItem nbiDocCopySpector;
        private DevExpress.XtraNavBar.NavBarItem nbiDocSpectorFiles;
        private DevExpress.XtraNavBar.NavBarItem nbiDocCopy;
        private DevExpress.XtraNavBar.NavBarItem nbiDocShowDetails;
        private DevExpress.XtraNavBar.NavBarItem nbiDocView;
        private DevExpress.XtraNavBar.NavBarItem nbiDocCheckIn;
        private DevExpress.XtraNavBar.NavBarItem nbiDocCheckOut;
        private DevExpress.XtraNavBar.NavBarItem nbiDocReplace;
        private DevExpress.XtraNavBar.NavBarItem nbiDocUpdateAppCode;
        private DevExpress.XtraNavBar.NavBarGroup nbgMyDocOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocShowDetails;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocAttachments;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocMarkups;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocCommentFile;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocSquadCheck;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocCopySpector;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocSpectorFiles;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocAddSingleDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocAddMultipleDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocCheckOut;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocCheckIn;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocReplace;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocView;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocCopy;
        private DevExpress.XtraNavBar.NavBarGroup nbgMOMOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiMOMShowDetails;
        private DevExpress.XtraNavBar.NavBarGroup nbgCROptions;
        private DevExpress.XtraNavBar.NavBarItem nbiCRShowDetails;
        private DevExpress.XtraNavBar.NavBarGroup nbgCNOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiCNShowDetails;
        private DevExpress.XtraNavBar.NavBarGroup nbgPartOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiPartRoute;
        private DevExpress.XtraNavBar.NavBarItem nbiPartShowDetails;
        private DevExpress.XtraNavBar.NavBarGroup nbgBOMOPtions;
        private DevExpress.XtraNavBar.NavBarItem nbiBOMRoute;
        private DevExpress.XtraNavBar.NavBarItem nbiBOMShowDetails;
        private DevExpress.XtraNavBar.NavBarGroup nbgSendItemsOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiDeleteSendItem;
        private DevExpress.XtraNavBar.NavBarGroup nbgOutboxOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiRouteSelected;
        private DevExpress.XtraNavBar.NavBarItem nbiRouteAll;
        private DevExpress.XtraNavBar.NavBarItem nbiDocUpdateReceiptDetails;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskUpdateReceiptDetails;
        private DevExpress.XtraNavBar.NavBarItem nbiLegendsTask;
        private DevExpress.XtraNavBar.NavBarGroup nbgInformation;
        private System.Windows.Forms.ImageList imlOtherIcons;
        private DevExpress.XtraNavBar.NavBarItem nbiLegendsDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiLegendsMyDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocUpdateDocDetails;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocRelease;
        private DevExpress.XtraNavBar.NavBarItem nbiDocUpdateDocDetails;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private DevExpress.XtraNavBar.NavBarItem nbiAIClose;
        private DevExpress.XtraNavBar.NavBarItem nbiAIShowDetails;
        private DevExpress.XtraNavBar.NavBarGroup nbgFavoriteFolders;
        /// <summary>
        /// Group control containers let a nav bar group host an ordinary control, here the
        /// favourite and wrench folder tree lists, in place of a list of links.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraTreeList.TreeList xtlFavoriteFolders;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private System.Windows.Forms.Label lblDragFolder;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup nbgWrenchFolders;
        /// <summary>
        /// Folder tree whose DataSource the Load handler reads back as a DataView, so its data
        /// source must be a DataView by the time FillExplorerTree returns.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlWrenchFolder;
        private System.Windows.Forms.ImageList imlWrenchFolder;
        /// <summary>
        /// Public, unlike the other image lists, so code outside this form can reach it.
        /// </summary>
        public System.Windows.Forms.ImageList imgFolders16;
        private DevExpress.XtraNavBar.NavBarItem nbiAddReplyNew;
        private DevExpress.XtraNavBar.NavBarItem nbiAddExisting;
        private DevExpress.XtraNavBar.NavBarItem nbiUpdateActionTakenWS;
        private DevExpress.XtraNavBar.NavBarItem nbiHoldWS;
        private DevExpress.XtraNavBar.NavBarItem nbiShowWorkflow;
        private DevExpress.XtraNavBar.NavBarItem nbiShowWorkflowTask;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWS_FOLDER_NAME;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupCountDG;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskSendACopy;
        private DevExpress.XtraNavBar.NavBarItem nbiDocSendACopy;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocRoute;
        private DevExpress.XtraNavBar.NavBarItem nbiShowBomExplorer;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocShowWorkFlow;
        private DevExpress.XtraNavBar.NavBarItem nbiAssignWorkFlow;
        private DevExpress.XtraNavBar.NavBarItem nbiOpenWith;
        private DevExpress.XtraNavBar.NavBarItem nbiHold;
        private DevExpress.XtraNavBar.NavBarItem nbiResume;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskHold;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskResume;
        private DevExpress.XtraNavBar.NavBarItem nbiHoldTask;
        private DevExpress.XtraNavBar.NavBarItem nbiResumeTask;
        private DevExpress.XtraNavBar.NavBarControl nbcContainer;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraNavBar.NavBarItem nbiExpandall;
        private DevExpress.XtraNavBar.NavBarItem nbiCollapse;
        private DevExpress.XtraNavBar.NavBarItem nbiTimesheet;
        private DevExpress.XtraNavBar.NavBarItem nbiTimesheetdoc;
        private DevExpress.XtraNavBar.NavBarItem nbiPercentage;
        private DevExpress.XtraNavBar.NavBarItem nbiReassign;
        private DevExpress.XtraNavBar.NavBarItem nbiClose;
        private DevExpress.XtraNavBar.NavBarItem nbiWrenchDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiWrenchTemplate;
        private DevExpress.XtraNavBar.NavBarItem nbiComplete;
        private DevExpress.XtraNavBar.NavBarItem nbiPercentageDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiCloseDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiReassignDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiCompleteDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiCollapseDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiExpandallDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiCollapseP;
        private DevExpress.XtraNavBar.NavBarItem nbiCollapseBom;
        private DevExpress.XtraNavBar.NavBarItem nbiCollapseCr;
        private DevExpress.XtraNavBar.NavBarItem nbiCollapseCn;
        private DevExpress.XtraNavBar.NavBarItem nbiCollapseSent;
        private DevExpress.XtraNavBar.NavBarItem nbiCollapseMyDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiExpandallP;
        private DevExpress.XtraNavBar.NavBarItem nbiExpandallMyDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiExpandallCr;
        private DevExpress.XtraNavBar.NavBarItem nbiExpandallCn;
        private DevExpress.XtraNavBar.NavBarItem nbiExpandallSent;
        private DevExpress.XtraNavBar.NavBarItem nbiExpandallBom;
        private DevExpress.XtraNavBar.NavBarItem nbiExpandallMom;
        private DevExpress.XtraNavBar.NavBarItem nbiCollapseMom;
        private DevExpress.XtraNavBar.NavBarItem nbiPartClose;
        private DevExpress.XtraNavBar.NavBarItem nbiBOMClose;
        private DevExpress.XtraNavBar.NavBarItem nbiPartForward;
        private DevExpress.XtraNavBar.NavBarItem nbiBOMForward;
        private DevExpress.XtraNavBar.NavBarItem nbisendmail;
        private DevExpress.XtraNavBar.NavBarItem nbiClearMyDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiDocSendMail;
        private DevExpress.XtraNavBar.NavBarItem nbiUpdIntResponse;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskAttachmentFiles;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskSquardCheckFiles;
        private DevExpress.XtraNavBar.NavBarItem nbiViewLinkedDocs;
        private DevExpress.XtraNavBar.NavBarItem nbiViewReferDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiTimesheetSentItems;
        private DevExpress.XtraNavBar.NavBarItem nbiRecallSendItems;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraNavBar.NavBarItem nbiSendToPFolderTask;
        private DevExpress.XtraNavBar.NavBarItem nbiSendToPFolderDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiSendToPFolderCR;
        private DevExpress.XtraNavBar.NavBarItem nbiSendToPFolderCN;
        private DevExpress.XtraNavBar.NavBarItem nbiSendToPFolderPart;
        private DevExpress.XtraNavBar.NavBarItem nbiSendToPFolderBom;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskOpenCheckOutFile;
        private DevExpress.XtraNavBar.NavBarItem nbiDocOpenCheckoutFile;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocOpenCheckoutFile;
        private DevExpress.XtraNavBar.NavBarItem nbiMyDocOpenWith;
        private DevExpress.XtraNavBar.NavBarItem nbiInternalResponse;
        private DevExpress.XtraNavBar.NavBarItem nbiTaskCopySpecter;
        /// <summary>
        /// Each object kind has the same five controls: a panel, a picture box, an information
        /// caption, a link label and a pending caption; the Load handler resets both captions to a
        /// zero count.
        /// </summary>
        private System.Windows.Forms.Panel pnlTask;
        private System.Windows.Forms.PictureBox pctTask;
        private System.Windows.Forms.Label lblTaskCaption;
        private System.Windows.Forms.LinkLabel llblTask;
        private System.Windows.Forms.Label lblNewTaskCaption;
        private System.Windows.Forms.Panel pnlDocument;
        private System.Windows.Forms.PictureBox pctDocument;
        private System.Windows.Forms.Label lblDocCaption;
        private System.Windows.Forms.LinkLabel llblDocument;
        private System.Windows.Forms.Label lblNewDocCaption;
        private System.Windows.Forms.Panel pnlMyDocs;
        private System.Windows.Forms.PictureBox pctMyDocs;
        private System.Windows.Forms.Label lblMyDocCaption;
        private System.Windows.Forms.LinkLabel llblMyDoc;
        private System.Windows.Forms.Label lblNewMyDocCaption;
        private System.Windows.Forms.Panel pnlMOM;
        private System.Windows.Forms.PictureBox pctMOM;
        private System.Windows.Forms.Label lblMOMCaption;
        private System.Windows.Forms.LinkLabel llblMOM;
        private System.Windows.Forms.Label lblNewMOMCaption;
        private System.Windows.Forms.Panel pnlPart;
        private System.Windows.Forms.PictureBox pctPart;
        private System.Windows.Forms.Label lblPartCaption;
        private System.Windows.Forms.LinkLabel llblPart;
        private System.Windows.Forms.Label lblNewPartCaption;
        private System.Windows.Forms.Panel pnlBOM;
        private System.Windows.Forms.PictureBox pctBOM;
        private System.Windows.Forms.Label lblBOMCaption;
        private System.Windows.Forms.LinkLabel llblBOM;
        private System.Windows.Forms.Label lblNewBOMCaption;
        private System.Windows.Forms.Panel pnlCN;
        private System.Windows.Forms.PictureBox pctCN;
        private System.Windows.Forms.Label lblCNCaption;
        private System.Windows.Forms.LinkLabel llblCN;
        private System.Windows.Forms.Label lblNewCNCaption;
        /// <summary>
        /// Context menu whose two items hide and unhide a module; oDtHiddenModules below holds
        /// module visibility data.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmnuWS;
        private System.Windows.Forms.ToolStripMenuItem tsmHideModule;
        private System.Windows.Forms.ToolStripMenuItem tsmUnhideModule;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWS_FOLDER_ID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFOLDER_NAME;
        private System.Windows.Forms.Panel pnlSubmittal;
        private System.Windows.Forms.PictureBox pctSubmittal;
        private System.Windows.Forms.Label lblSubmittalCaption;
        private System.Windows.Forms.LinkLabel llblSubmittal;
        private System.Windows.Forms.Label lblNewSubmittalCaption;
        private DevExpress.XtraNavBar.NavBarGroup nbgSbtOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiRegisterAsNew;
        private DevExpress.XtraNavBar.NavBarItem nbiSBTRemove;
        private DevExpress.XtraNavBar.NavBarItem nbiSBTRefresh;
        private DevExpress.XtraNavBar.NavBarItem nbiNewSubmittal;
        private DevExpress.XtraNavBar.NavBarItem nbiSubmittal;
        private DevExpress.XtraNavBar.NavBarItem nbiSBTShowDetails;
        private DevExpress.XtraNavBar.NavBarItem nbiRegisterAsExisting;
        private DevExpress.XtraNavBar.NavBarItem nbiSendToPFolderMyDoc;
        private DevExpress.XtraNavBar.NavBarItem nbiSendToPFolderSubmittal;
        /// <summary>
        /// Set by every constructor from its ref argument. Load reads it with no null check for the
        /// refresh event, the integration flags, ApplicationName and CWEIManager, so it must be
        /// non-null before the form loads.
        /// </summary>
        private Tools oTools = null;
        /// <summary>
        /// Child workspace forms, all null until created; part and BOM are typed as object rather
        /// than as a concrete form class.
        /// </summary>
        private WorkBreakdown.frmTaskWorkspace oFrmTaskWorkspace = null;
        private Document.frmDocumentWorkspace oFrmDocWorkspace = null;
        private ChangeManagement.frmCRWorkspace oFrmCRWorkspace = null;
        private ChangeManagement.frmCNWorkspace oFrmCNWorkspace = null;
        private Document.frmMyDocumentWorkspace oFrmMyDocWorkspace = null;
        private MOM.frmMOMWorkspace oFrmMOMWorkspace = null;
        private Document.frmSubmittalWorkspace oFrmSBTWorkspace = null;
        private object oFrmPartWorkspace = null;
        private object oFrmBOMWorkspace = null;
        private int iTotalTask = 0;
        /// <summary>
        /// Folder ids start at -1, as do iParentFolderId and iOldFolderId, so any real id can be
        /// told apart from the initial state.
        /// </summary>
        private int iSelectedFolderId = -1;
        private string sObject_Type = string.Empty;
        private bool bIsRename = false;
        private string sFolderName = string.Empty;
        private string sModuleCount = string.Empty;
        private int iParentFolderId = -1;
        /// <summary>
        /// Starts at the origin (0, 0).
        /// </summary>
        private System.Drawing.Point Position = new System.Drawing.Point(0, 0);
        private int iOldFolderId = -1;
        private frmOutbox oFrmOutbox = null;
        private frmSentItems oFrmSentItmes = null;
        private int iInitialCount = -1;
        /// <summary>
        /// Starts at -1, like iInitialCount.
        /// </summary>
        private int iState = -1;
        private DataSet oDs_Naming = new DataSet();
        /// <summary>
        /// Left null until assigned; code reading it must check for null first.
        /// </summary>
        private int[] iSelFolder = null;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool bOnLoad = false;
        /// <summary>
        /// SHOWING HIDDEN FOLDER IN WRENCH FOLDER FLAG 
        /// </summary> 
        DataTable oDtHiddenTable = new DataTable();
        /// <summary>
        /// SHOWING HIDDEN FOLDER IN WRENCH FOLDER FLAG 
        /// </summary> 
        DataTable oDtHiddenModules = null;
        /// <summary>
        /// Created empty; unlike oDtFolderSelectionHistory it is not replaced in Load.
        /// </summary>
        DataTable oDtFolder = new DataTable();
        /// <summary>
        /// Replaced in Load by an empty copy of the wrench folder table's columns, then seeded with
        /// the root Workspace row, so rows added later share the tree's schema.
        /// </summary>
        DataTable oDtFolderSelectionHistory = new DataTable();
        /// <summary>
        /// LOAD EVENT STATUS [for closing Splash Screen]
        /// </summary> 
        int iLoadEventStatus = 0;
        /// <summary>
        /// Created empty at construction.
        /// </summary>
        DataSet oDsSmartFolderList = new DataSet();
        /// <summary>
        /// Container field of the kind the Windows Forms designer generates for components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Leaves iObjId and iWSObjectType at their initial -1, so no specific start-up object is
        /// passed in.
        /// </summary>
        public frmWorkspaceMainUI(ref Tools roTools)
        {
            // Child controls are created before oTools is stored; nothing here reads oTools, and
            // Load runs later.
            InitializeComponent();
            this.oTools = roTools;
        }
        /// <summary>
        /// This overload keeps only the Tools instance; viObjId is not stored.
        /// </summary>
        public frmWorkspaceMainUI(int viObjId, ref Tools roTools)
        {
            // Same effect as the single-argument constructor: only oTools changes and both object
            // fields stay at -1.
            InitializeComponent();
            this.oTools = roTools;
        }

        /// <summary>
        /// The only constructor that stores a start-up object id and type; for example, (42, 3, ref
        /// tools) leaves iObjId = 42 and iWSObjectType = 3.
        /// </summary>
        public frmWorkspaceMainUI(int viObjId, int viWSObjectType, ref Tools roTools)
        {
            InitializeComponent();
            this.oTools = roTools;
            // These fields are declared below the constructors, but C# runs field initializers
            // before any constructor body, so their -1 defaults cannot overwrite the values set
            // here.
            iObjId = viObjId;
            iWSObjectType = viWSObjectType;
        }

        private int iObjId = -1;
        private int iWSObjectType = -1;

        /// <summary>
        /// Runs the start-up sequence in a fixed order. Later steps depend on earlier ones: the
        /// folder tree must be filled before its data source is read, and the start-up object must
        /// resolve before localisation and CWEIManager run.
        /// </summary>
        private void frmWorkspaceMainUI_Load(object sender, System.EventArgs e)
        {
            // Outer guard with an empty catch; it absorbs anything the inner catch itself throws,
            // such as a failure while showing the message or reading oTools there.
            try
            {
                // Starts at -1 so only an explicit return value of 1 from SetStartUpWsObject
                // counts as success.
                int iRetVal = -1;
                string sErrorMsg = string.Empty;
                Shared.CWEIManager oCWEIManager = null;
                
                object oApplication = null;
                try
                {

                // Shows the toolbar's close, minimise and restore buttons.
                this.tsbClose.Visible = true;
                this.tsbMinimise.Visible = true;
                this.tsbRestore.Visible = true;
                // Captions start at a zero count for every module.
                lblNewDocCaption.Text = "Documents pending with me for Action (0)";
                lblDocCaption.Text = "Documents for Information (0)";
                lblNewMyDocCaption.Text = "List of documents added by me (0)";
                lblMyDocCaption.Text = string.Empty;
                lblNewTaskCaption.Text = "Tasks pending with me for Action (0)";
                lblTaskCaption.Text = "Tasks for Information (0)";
                lblNewCNCaption.Text = "Change Notes pending with me for Action (0)";
                lblCNCaption.Text = "Change Notes for Information (0)";
                lblNewMOMCaption.Text = "Action items pending with me for Action (0)";
                lblMOMCaption.Text = "Action items for Information (0)";
                lblNewPartCaption.Text = "Parts pending with me for Action (0)";
                lblPartCaption.Text = "Parts for Information (0)";
                lblNewBOMCaption.Text = "BOM pending with me for Action (0)";
                lblBOMCaption.Text = "BOM for Information (0)";
                lblNewSubmittalCaption.Text = "Submittals pending with me for Action (0)";
                lblSubmittalCaption.Text = "Submittals for Information (0)";
                // Wait cursor for the whole load; it is put back to Default on success and in the
                // catch on failure.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.Tag = "Workspace";
                this.Text = "Workspace - Assigned Works";
                // Subscribes RefreshWorkspaceEvent to Tools' refresh event, so a refresh raised
                // through the shared Tools instance reaches this form.
                oTools.evntRefreshWS += new Tools.RefreshWorksapce(RefreshWorkspaceEvent);
                // Nav bar items are disabled with false before anything is loaded or selected.
                EnableNavbarItems(false);
                // Only the value 0 hides the part controls; any other IntegratePart value leaves
                // them visible.
                if (oTools.IntegratePart == 0)
                {
                    this.pctPart.Visible = false;
                    this.llblPart.Visible = false;
                    this.lblPartCaption.Visible = false;
                    this.nbiPart.Visible = false;
                    lblNewPartCaption.Visible = false;

                }
                // Same rule for BOM: IntegrateBOM == 0 hides its picture box, link, both captions
                // and nav bar item.
                if (oTools.IntegrateBOM == 0)
                {
                    this.pctBOM.Visible = false;
                    this.llblBOM.Visible = false;
                    this.lblBOMCaption.Visible = false;
                    lblNewBOMCaption.Visible = false;
                    this.nbiBOM.Visible = false;
                }
                // Main panels load before the folder tree is filled.
                WSMainPanelLoad();                
                // Must run before the next line, which reads the wrench folder tree's DataSource.
                FillExplorerTree();
                // The cast requires a DataView: a null DataSource throws NullReferenceException on
                // ToTable and another type throws InvalidCastException, both ending in the message
                // box. Clone copies columns only, so the history table starts empty.
                oDtFolderSelectionHistory = ((System.Data.DataView)xtlWrenchFolder.DataSource).ToTable().Clone();

                // The filter needs both a name of 'Workspace' and an id of 1; a root row with
                // another id is not matched.
                DataRow[] dr = ((DataView)xtlWrenchFolder.DataSource).ToTable().Select("WS_FOLDER_NAME = 'Workspace' AND WS_FOLDER_ID = 1");

                // With no match, the history stays an empty table with the tree's columns.
                if (dr.Length > 0)
                {
                    foreach (DataRow drs in dr)
                    {
                        // ImportRow copies the row into the history table.
                        oDtFolderSelectionHistory.ImportRow(drs);

                    }
                }
                // 1 means success; any other value throws with the message SetStartUpWsObject
                // wrote, which skips Localise and CWEIManager and goes straight to the message
                // box.
                iRetVal = SetStartUpWsObject(ref sErrorMsg);
                if (iRetVal != 1) throw (new System.Exception(sErrorMsg));
                // Runs only after the start-up object resolves; Localise handles its own
                // exceptions, so Load goes on to CWEIManager.
                Localise();

                oCWEIManager = null;
                oApplication = null;
             
                // Built with the same Tools instance by reference.
                oCWEIManager = new Shared.CWEIManager(ref oTools);
                    // Held in an object variable because Initialise takes the application by ref,
                    // and a ref argument must be a variable of the exact parameter type.
                    oApplication = this;
                // Identifies the caller by the manifest module's file name and this form's Name. A
                // status other than 1 leads into an empty block, so load continues either way and
                // sErrorMsg is not shown.
                if (oCWEIManager.Initialise((System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name), (this.Name), ref oApplication, ref sErrorMsg)!=1)
                {
                }
                oCWEIManager = null;

                // Reached only when every earlier step succeeded.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                 catch (System.Exception ex)
                    {
                        // Cursor is put back first so it does not stay busy behind the modal
                        // message box.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        // Shows only the exception message, titled with oTools.ApplicationName.
                        System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }

                finally
                    {
                        // Closing Splash Screen
                        iLoadEventStatus = 1;
                    }
            }
            catch
            {

            }
        }

        /// <Description>
        /// Function to customize labels and tooltip text
        /// </Description>
        private void Localise()
        {
            // New helper instance per call; nothing is kept between calls.
            Shared.CGuiApi oGuiApiRe = new Shared.CGuiApi();
            // Holds this form as a Form-typed variable because a class's this cannot be passed by
            // ref, and CustomiseUI takes the form by ref.
            System.Windows.Forms.Form oForm = null;
            // CustomiseUI can write a message here; it is never read, so a failed customisation
            // stays silent.
            string sErrMsg = string.Empty;
            try
            {
                // Customizing UI
                oForm = this;
                // Passes the assembly's simple name from GetName().Name, unlike the CWEIManager
                // call in Load, which passes the manifest module's file name.
                if (!(oGuiApiRe.CustomiseUI((System.Reflection.Assembly.GetExecutingAssembly().GetName().Name), ref oForm, ref sErrMsg) == 1))
                {
                    // Leaves early on a non-1 result; since it is the last statement in the try,
                    // success and failure end the same way.
                    return;
                }
            }
            catch (System.Exception ex)
            {
                // Logging sits in its own try with an empty catch, so a failure in ErrorLog cannot
                // escape Localise and break the load sequence.
                try
                {
                    // Logs the full exception text and its message with this form's Name; the " "
                    // and " Document" arguments go to ErrorLog as written.
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, " Document");
                }
                catch { }
            }
        }
    }
}
