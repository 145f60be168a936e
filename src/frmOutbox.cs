/*
 * Shows the signed-in user's outbox rows from WS_OUTBOX in a grid and lets the user send them
 * again, open an item's workflow, send a copy, clear rows or open an item's detail form.
 * FillOutboxItems loads a new DataSet whenever the form turns visible or is refreshed, and binds
 * the grid to its first table's DefaultView, which ShowPart briefly filters. Sending goes through
 * the shared Tools object: some handlers set its bRouteAll flag, and RouteObjects then raises its
 * background routing event. The context menu's Opening handler enables commands to suit the
 * selected row. Nav bar links from the workspace are bound by AddMenuItem and unbound when the
 * form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using WBizLogics;
using Workflow;

namespace WorkSpace
{
    /// <summary>
    /// Most handlers catch their own exceptions, show the message and write it to the Tools error
    /// log, and swallow any failure of the logging itself, so errors stay inside the form.
    /// </summary>
    public class frmOutbox : Form
    {
        #region variable Declaration

        /// <summary>
        /// Workspace nav bar passed in by the second constructor; AddMenuItem searches its items,
        /// so it is null when the first constructor was used.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl monbCtrl;
        /// <summary>
        /// Nav bar link named nbiRouteAll, taken over by AddMenuItem; clicking it sends every item
        /// again.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarItem monbiResend;
        /// <summary>
        /// Nav bar link named nbiRouteSelected, taken over by AddMenuItem; clicking it opens the
        /// selected item's workflow.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarItem monbiShowWorkflow;
        private ContextMenuStrip cmRouteMenu;
        /// <summary>
        /// Context menu item captioned Send All.
        /// </summary>
        private ToolStripMenuItem tsmRoute;
        private Panel panel1;
        /// <summary>
        /// Context menu item captioned Send Selected; it opens ShowWorkflow for one row.
        /// </summary>
        private ToolStripMenuItem tsmShowWF;
        internal ImageList imlOutbox;
        private DevExpress.XtraGrid.GridControl grdOutbox;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOutbox;
        private DevExpress.XtraGrid.Columns.GridColumn gcObjectType;
        private DevExpress.XtraGrid.Columns.GridColumn gcObjectDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gcSendOn;

        private DevExpress.XtraGrid.Columns.GridColumn gcRoutingComments;

        private DevExpress.XtraGrid.Columns.GridColumn gcMessage;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Result of the last FillOutboxItems call. Each fill replaces it with a new DataSet, and
        /// the grid's data source is its first table's DefaultView.
        /// </summary>
        private DataSet oDsOutbox = new DataSet();
        /// <summary>
        /// Shared application services used throughout: data access, error log, messages, help, and
        /// the routing and refresh events.
        /// </summary>
        private Shared.Tools oTools = null;

        private ToolStrip tsFindTask;
        private ToolStripButton tsbRefresh;
        private ToolStripButton tsbClose;
        /// <summary>
        /// Read-only memo editor for the Message column; it drops down on double-click.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit ripMessage;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Context menu item captioned Re Send; Toggle_Route_Options enables it for forwarded rows
        /// (operation type 4) and disables it for all others.
        /// </summary>
        private ToolStripMenuItem tsmSendACopy;
        private DevExpress.XtraGrid.Columns.GridColumn gcOperationType;
        /// <summary>
        /// Item list that maps operation type 1 to Sending and 4 to Forward.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ripOperationType;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Context menu item captioned Clear; it deletes the selected outbox rows.
        /// </summary>
        private ToolStripMenuItem tsmClear;
        private ToolStripButton tsbHelp;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// With this overload monbCtrl stays null, so AddMenuItem has no nav bar to search and the
        /// two link fields stay unassigned.
        /// </summary>
        public frmOutbox(ref Tools roTools)
        {
            InitializeComponent();
            this.oTools = roTools;
        }
        /// <summary>
        /// Keeps the workspace nav bar so that AddMenuItem can later find its links and attach this
        /// form's handlers.
        /// </summary>
        public frmOutbox(ref Tools roTools, ref NavBarControl rmonbCtrl)
        {
            InitializeComponent();
            this.oTools = roTools;
            this.monbCtrl = rmonbCtrl;
        }
        #endregion

        #region Events

        /// <summary>
        /// Registers the form with CWEIManager under the executing module's name and the form's
        /// name, then hooks the visibility handler that loads the outbox. Any exception is shown
        /// and logged, and the finally block restores the cursor.
        /// </summary>
        private void frmOutbox_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                CWEIManager cweiMgr = new CWEIManager(ref oTools);
                object o = this;
                string sErrDesc = string.Empty;
                if (cweiMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref o, ref sErrDesc) != 1)
                { }
                // The workspace reuses this pane, so the outbox is read each time it is shown.
                VisibleChanged += (s, a) => { if (Visible) FillOutboxItems(); };
            }
            catch (System.Exception excep)
            {
               MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace"); }
                catch { }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Handler for the Send All context menu item.
        /// </summary>
        private void tsmRoute_Click(object sender, EventArgs e)
        {
            try
            {
                SendAllOutboxItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, "WorkSpace"); }
                catch { }
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnRoute_Click(object sender, EventArgs e)
        {
            try
            {
                RouteObjects();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, "WorkSpace"); }
                catch { }
            }
        }

        private void SendAllOutboxItems()
        {
            // Like the Send All link, this routes every outbox item again, failed ones included.
            oTools.bRouteAll = true;
            // RouteObjects never touches bRouteAll, so the flag is set here before the routing
            // event is raised.
            RouteObjects();
        }

        /// <summary>
        /// Reads every WS_OUTBOX row whose LOGIN_NAME equals the current login, in SEQUENCE order,
        /// and rebinds the grid. Row handles taken before the call no longer point at the same rows
        /// afterwards. If the query throws, oDsOutbox is left as an empty DataSet while the grid
        /// keeps its old view.
        /// </summary>
        public void FillOutboxItems()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // ROUTING_ID and ROUTING_SUB_ID read 0 for an item that was not sent on from a
                // routing row, so the part workflow can convert and filter them.
                oDsOutbox = new DataSet();
                // The CASE expressions build the display columns. OBJECT_TYPE 'DCR' becomes
                // 'Change Request', and unknown codes pass through unchanged. OPERATION_TYPE 4
                // becomes 'Forward', and any other value, null included, becomes 'Sending'.
                // WBS_TASK is joined only for 'TSK' rows, so IS_EXTERNAL is null for the other
                // types. OBJECT_DESC is null when WF_OBJECT has no match.
                oDsOutbox.Tables.Add(oTools.GetParameterisedData("SELECT B.SEQUENCE, B.OBJECT_ID, B.OBJECT_TYPE, B.OBJ_NO, O.OBJECT_DESC, B.RUN_ID, " +
                    "COALESCE(B.ROUTING_ID, 0) AS ROUTING_ID, COALESCE(B.ROUTING_SUB_ID, 0) AS ROUTING_SUB_ID, B.SENT_TO, B.OPERATION_TYPE, B.OUTBOX_COMMENTS, B.SEND_ON, B.MESSAGE, B.STATUS, T.IS_EXTERNAL, " +
                    "CASE B.OBJECT_TYPE WHEN 'DOC' THEN 'Document' WHEN 'TSK' THEN 'Task' WHEN 'DCR' THEN 'Change Request' WHEN 'DCN' THEN 'Change Note' " +
                    "WHEN 'PRT' THEN 'Part' ELSE B.OBJECT_TYPE END AS OBJ_TYPE, CASE B.OPERATION_TYPE WHEN 4 THEN 'Forward' ELSE 'Sending' END AS ACTION_PERFORMED " +
                    "FROM WS_OUTBOX B LEFT JOIN WF_OBJECT O ON O.OBJECT_TYPE = B.OBJECT_TYPE AND O.OBJECT_ID = B.OBJECT_ID " +
                    "LEFT JOIN WBS_TASK T ON B.OBJECT_TYPE = 'TSK' AND T.TASK_ID = B.OBJECT_ID WHERE B.LOGIN_NAME = @P0 ORDER BY B.SEQUENCE", oTools.LoginName));
                // The grid is bound to the table's DefaultView, not to the table, so a RowFilter
                // set on that view also filters what the grid shows.
                grdOutbox.DataSource = oDsOutbox.Tables[0].DefaultView;
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace"); }
                catch { }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces '\n' , '\t', '\r' as space in a given string value.
        /// </summary>
        /// <param name="vsInput"></param>
        /// <returns></returns>
        private string CompileSpecialCharacter(string vsInput)
        {
            string strRetVal = string.Empty;
            try
            {
                // An empty input is returned unchanged.
                if (vsInput == string.Empty)
                    return vsInput;

                strRetVal = vsInput;
                // Line feeds are removed outright, while tabs and carriage returns become spaces.
                // Each step also replaces the two-character escaped form, a backslash followed by
                // the letter. Example: for a CR LF pair between a and b, the LF is removed first,
                // then the CR becomes a space, giving "a b".
                strRetVal = strRetVal.Replace("\n", "").Replace("\\n", "");
                strRetVal = strRetVal.Replace("\t", " ").Replace("\\t", " ");
                strRetVal = strRetVal.Replace("\r", " ").Replace("\\r", " ");
                strRetVal = strRetVal.Replace("\r\n", " ");
                return strRetVal;
            }
            catch
            {
                return strRetVal;
            }
        }

        /// <summary>
        /// Route one or more selected object
        /// </summary>
        private void RouteObjects()
        {
            try
            {
                // Only raises the Tools background routing event; which items get sent depends on
                // the bRouteAll value the caller left.
                oTools.CallBackgroundRouting_Event();
            }
            catch (System.Exception excep)
            {
               MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        #region sending feature
        /// <summary>
        /// Handler for the Send Selected context menu item.
        /// </summary>
        private void tsmShowWF_Click(object sender, EventArgs e)
        {
          
            try
            {
                ShowWorkflow();
            }
            catch (System.Exception excep)
            {
               MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
            }
        }

        private void ShowWorkflow()
        {
            // Opens the workflow window for one selected row, passing it a one-row copy of that
            // row. It returns quietly when the grid is empty. More than one selected row shows
            // message M_2668 instead. Nothing opens without a selection, with an empty MESSAGE, or
            // when STATUS is not 0.
            DevExpress.XtraGrid.Views.Grid.GridView gView = null;
            DataRow[] SelRow = new DataRow[1];
            DataSet dsFlow = new DataSet();
            string sErr = string.Empty;

            int iWorkflowResult = -1;

            try
            {
                gView = (DevExpress.XtraGrid.Views.Grid.GridView)grdOutbox.FocusedView;
                if (gView.RowCount == 0)
                    return;
                if (gView.SelectedRowsCount > 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2668"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); //Only One Record Can be Selected
                    return;
                }
                // With multi-select on, the selection can be empty while rows exist; SelRow[0]
                // then stays null and the condition below skips the window.
                if (gView.GetSelectedRows().Length != 0)
                    SelRow[0] = gView.GetDataRow(gView.GetSelectedRows()[0]);

                if (SelRow[0] != null && SelRow[0]["MESSAGE"].ToString() != "" && Convert.ToInt32(SelRow[0]["STATUS"]) == 0)
                {
                    // Merge copies the row and its schema into a new table in dsFlow, so renaming
                    // a column in it leaves the grid's table unchanged.
                    dsFlow.Merge(SelRow);
                    dsFlow.AcceptChanges();

                    // Task rows get OBJ_NO renamed to TASK_NAME in the copy, as ShowTaskDetails
                    // also does.
                    if (SelRow[0]["OBJECT_TYPE"].ToString() == "TSK")
                    {
                        dsFlow.Tables[0].Columns["OBJ_NO"].ColumnName = "TASK_NAME";
                        dsFlow.AcceptChanges();
                    }

                    Workflow.CommonSearch clObj = new Workflow.CommonSearch(ref oTools);
                    clObj.WS_CalledFromOutBox = 1;
                    // iSelectedSequence takes the row's SEQUENCE, so 17 stays 17; an empty value
                    // is passed as -1.
                    if (dsFlow.Tables[0].Rows[0]["SEQUENCE"].ToString() != string.Empty)
                    {
                        clObj.iSelectedSequence = Convert.ToInt32(dsFlow.Tables[0].Rows[0]["SEQUENCE"].ToString());
                    }
                    else
                    {
                        clObj.iSelectedSequence = -1;
                    }
                    iWorkflowResult = clObj.ShowWorkFlow(cWorkFlow.DefaultWorkflowTab.Document, dsFlow, cWorkFlow.SendUIOption.Show, ref sErr);

                    // Result 3 opens the part form for the same selected row. Results other than 1
                    // and 3 show sErr, but only when it has text.
                    if (iWorkflowResult == 3)
                    {
                        ShowPartDetails();
                    }
                    else if (iWorkflowResult != 1)
                    {
                        //A result of 1 is handled in WorkFlow object
                        if (sErr != string.Empty)
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                dsFlow = null;
                gView = null;
                SelRow = null;
            }
        }

        /// <summary>
        /// fn to show Details of the part
        /// </summary>
        void ShowPartDetails()
        {
            DevExpress.XtraGrid.Views.Grid.GridView gView = null;
            DataRow dr = null;
            int iPartId = 0;
            int iRoutingId = 0;
            int iRoutingSubId = 0;

            try
            {
                // Reads the first selected row again from the grid. ROUTING_ID and ROUTING_SUB_ID
                // cannot be null here because the query coalesces them to 0. Errors are logged
                // only, not shown.
                gView = (DevExpress.XtraGrid.Views.Grid.GridView)grdOutbox.FocusedView;
                dr = gView.GetDataRow(gView.GetSelectedRows()[0]);
                iPartId = Convert.ToInt32(dr["OBJECT_ID"].ToString());
                iRoutingId = Convert.ToInt32(dr["ROUTING_ID"]);
                iRoutingSubId = Convert.ToInt32(dr["ROUTING_SUB_ID"]);
                ShowPart(iPartId, iRoutingId, iRoutingSubId);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "PART");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// fn to display Partform
        /// </summary>
        /// <param name="viPartId"></param>
        /// <param name="viRoutingId"></param>
        /// <param name="viRoutingsubid"></param>
        private void ShowPart(int viPartId, int viRoutingId, int viRoutingsubid)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gView = null;
            DataSet dsWDetails = new DataSet();

            try
            {
                // Returns without opening a form when the focused view is not a GridView, when
                // nothing is selected, or when no outbox has been loaded.
                gView = grdOutbox.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gView == null)
                    return;
                if (gView.SelectedRowsCount == 0)
                    return;
                //Currently displayed handle.
                int iFocusedRowHandleTemp = gView.FocusedRowHandle;

                DataSet dsTemp = new DataSet();

                if (oDsOutbox == null || oDsOutbox.Tables.Count == 0)
                    return;

                // Example: part 12 with no routing row gives OBJECT_ID=12 AND OBJECT_TYPE='PRT'
                // And ROUTING_ID =0 And ROUTING_SUB_ID = 0. The zeros match because the query
                // coalesced nulls to 0. ToTable then copies the matching rows into dsTemp, and the
                // filter is cleared at once because the grid is bound to this same view.
                oDsOutbox.Tables[0].DefaultView.RowFilter = "OBJECT_ID=" + viPartId + " AND OBJECT_TYPE='PRT'  And  ROUTING_ID =" + viRoutingId + " And ROUTING_SUB_ID = " + viRoutingsubid;
                dsTemp.Tables.Add(oDsOutbox.Tables[0].DefaultView.ToTable());

                //Reset row filter.
                oDsOutbox.Tables[0].DefaultView.RowFilter = "";

                CPartMaster libPartMaster = new CPartMaster();
                string strErr = string.Empty;
                // Only a Success result with no part row stops here with a message; any other
                // return code still goes on to open the part form.
                CEnum.ReturnCodes rtnCode = libPartMaster.GetPartDetails(viPartId, ref dsWDetails, ref strErr);
                if (rtnCode == CEnum.ReturnCodes.Success)
                {
                    if (dsWDetails.Tables.Count == 0 || dsWDetails.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(oTools.GetMessage("Failed to Show Part details, Selected Part seems to be deleted from 'WRENCH'.", 708000, true), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // Opened modally, with the filtered outbox rows as WorkFlowData and
                // CalledFromWorkspace set to 1.
                PartMaster.frmPartDetails frm = new PartMaster.frmPartDetails(viPartId, ref oTools);
                frm.MdiParent = MdiParent;
                frm.WindowState = FormWindowState.Normal;
                frm.WorkFlowData = dsTemp;
                frm.CalledFromWorkspace = 1;
                frm.ShowDialog();
                frm.BringToFront();

                if (gView == null)
                    return;

                gView.FocusedRowHandle = iFocusedRowHandleTemp;
                gView.SelectRow(iFocusedRowHandleTemp);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "PartMaster");
                }
                catch
                { }
                // The exception is logged before it is shown, with message M_7943 as the caption.
                MessageBox.Show(ex.Message, WMsg.MsgManager.GetMessage("M_7943"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// Finds the nav bar items named nbiRouteAll and nbiRouteSelected, stores them in the link
        /// fields and attaches this form's handlers. It needs the nav bar from the second
        /// constructor. Each call adds the handlers again, so it should run once per form to keep
        /// one handler per click.
        /// </summary>
        public void AddMenuItem()
        {
            try
            {
                NavBarItem monbiItem;
                // Items with any other name are left alone.
                foreach (NavBarItem monbiItem_loopVariable in monbCtrl.Items)
                {
                    monbiItem = monbiItem_loopVariable;
                    switch (monbiItem.Name)
                    {
                        case "nbiRouteAll":
                            this.monbiResend = monbiItem;
                            monbiItem.LinkClicked += this.monbiResend_LinkClicked;
                            break;
                        case "nbiRouteSelected":
                            this.monbiShowWorkflow = monbiItem;
                            monbiItem.LinkClicked += this.monbiShowWorkflow_LinkClicked;
                            break;
                    }
                }
            }
            catch (System.Exception excep)
            {
              MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }
        /// <summary>
        /// Same as Send All: sets bRouteAll, then raises the routing event.
        /// </summary>
        private void monbiResend_LinkClicked(System.Object sender, NavBarLinkEventArgs e)
        {
            try
            {
                oTools.bRouteAll = true;
                RouteObjects();
            }
            catch (System.Exception excep)
            {
               MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the selected row's workflow, the same as the Send Selected menu item.
        /// </summary>
        private void monbiShowWorkflow_LinkClicked(System.Object sender, NavBarLinkEventArgs e)
        {
            try
            {
                ShowWorkflow();
            }
            catch (System.Exception excep)
            {
               MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }
        /// <summary>
        /// Detaches the handlers that AddMenuItem attached, so the workspace links stop calling
        /// into this form. The empty catch also absorbs the case where the links were never
        /// assigned.
        /// </summary>
        private void frmOutbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                monbiResend.LinkClicked -= monbiResend_LinkClicked;
                monbiShowWorkflow.LinkClicked -= monbiShowWorkflow_LinkClicked;

            }
            catch
            {
                //This exception has to be catched, since object is disposed the events cannot be removed (event removal is not mandated) 
            }
        }
        /// <summary>
        /// Opens the detail form for the first selected row, chosen by OBJECT_TYPE compared in
        /// upper case: DOC, TSK, PRT or BOM. Other types, such as DCR or DCN, do nothing.
        /// </summary>
        private void gvOutbox_DoubleClick(System.Object sender, System.EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gView = null;
            DataRow[] SelRow = new DataRow[1];
            try
            {
                gView = (DevExpress.XtraGrid.Views.Grid.GridView)grdOutbox.FocusedView;

                if (gView.RowCount > 0)
                {
                    if (gView.GetSelectedRows().Length != 0)
                        SelRow[0] = gView.GetDataRow(gView.GetSelectedRows()[0]);
                    if (SelRow[0] != null)
                    {
                        if (SelRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "DOC")
                        {
                            ShowDocDetails(SelRow);
                        }
                        else if (SelRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "TSK")
                        {
                            ShowTaskDetails(SelRow);
                        }
                        else if (SelRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "PRT")
                        {
                            ShowPartDetails(SelRow);
                        }
                        else if (SelRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "BOM")
                        {
                            ShowBOMDetails(SelRow);
                        }
                    }
                }
            }
            catch (System.Exception excep)
            {
               MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Function to Open Document Detail Form on Mouse Double Click.
        /// </summary>
        /// <param name="oCurRow"></param>
        private void ShowDocDetails(DataRow[] oCurRow)
        {
            DataSet dsWDetails = new DataSet();
            bool blnExist = false;
            Document.DocumentTools docTools = new Document.DocumentTools(ref oTools);
            string strErrDesc = string.Empty;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The one-row copy goes to the details form. First the document's existence is
                // checked: a return other than 1 shows strErrDesc when it is set, and a missing
                // document shows M_6185.
                dsWDetails.Merge(oCurRow);
                dsWDetails.AcceptChanges();

                if (docTools.IsDocumentExists(Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString()), ref blnExist, ref strErrDesc) != 1)
                {
                    if (strErrDesc != string.Empty)
                    {
                        MessageBox.Show(strErrDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }

                if (!blnExist)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_6185"), oTools.ApplicationName,
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Shown modally, with flags that mark a call from the outbox and the row copy as
                // workspace details; the using block disposes it after it closes.
                using (Document.frmDocDetails frmDoc = new Document.frmDocDetails(ref oTools))
                {
                    frmDoc.DocumentID = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());
                    frmDoc.WS_CalledFromWorkspace = 1;
                    frmDoc.WS_CalledFromOutBox = 1;
                    frmDoc.WS_IsCalledFromRoutedDocument = (int)Shared.Tools.BOOLEAN.TRUE;
                    frmDoc.WS_WorkSpaceDetails = dsWDetails;

                    frmDoc.BringToFront();

                    frmDoc.ShowDialog();
                    frmDoc.Close();
                    frmDoc.Dispose();
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                dsWDetails = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Function to Open Task Detail Form on Mouse Double Click.
        /// </summary>
        /// <param name="oCurRow"></param>
        private void ShowTaskDetails(DataRow[] oCurRow)
        {
            DataSet dsWDetails = new DataSet();
            Cursor.Current = Cursors.WaitCursor;
            int iRev = 0;
            string sErrDesc = string.Empty;
            try
            {

                // The copy's OBJ_NO column is renamed TASK_NAME; the grid's own table keeps its
                // column name.
                dsWDetails.Merge(oCurRow);
                dsWDetails.AcceptChanges();

                if (oCurRow[0]["OBJECT_TYPE"].ToString() == "TSK")
                {
                    dsWDetails.Tables[0].Columns["OBJ_NO"].ColumnName = "TASK_NAME";
                    dsWDetails.AcceptChanges();
                    Utilities.WBSPublicTools WBSTools = new Utilities.WBSPublicTools(ref oTools);
                    // iRev starts at 0 and holds whatever revision the lookup leaves in it; that
                    // revision is then used for the details query and the form.
                    WBSTools.GetTaskLatestRevision(Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString()), ref iRev, ref sErrDesc);
                }

                WorkBreakdown.frmTaskDetails frmTask = new WorkBreakdown.frmTaskDetails(ref oTools);
                frmTask.iCalledFromOutBox = 1;
                frmTask.iTask_ID = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());
                frmTask.iTaskRevNo = iRev;

                List<Shared.NucleusEnumerators.Task.TaskProperties> TaskProp = new List<Shared.NucleusEnumerators.Task.TaskProperties>();
                string sErr = string.Empty;
                DataSet ODsTaskDetail = new DataSet();
                Nucleus_GateWay.cWorkBreakdownStructure oWorkBreakDownTask = new Nucleus_GateWay.cWorkBreakdownStructure(ref oTools);
              TaskProp.Add(Shared.NucleusEnumerators.Task.TaskProperties.ALL);
               
                // Requests all task properties at that revision. Any result other than Success
                // throws with sErr, which the catch shows and logs.
                if (oWorkBreakDownTask.GetTaskDetails(Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString()), iRev, TaskProp, ref ODsTaskDetail, ref sErr) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                    throw new Exception(sErr);

                // A TASK_DETAILS table is passed on only when it exists, as a copy with its
                // changes accepted.
                if (ODsTaskDetail != null && ODsTaskDetail.Tables.Count > 0 && ODsTaskDetail.Tables.Contains("TASK_DETAILS"))
                {
                    frmTask.ODtNucleusTasks_OnLoad = ODsTaskDetail.Tables["TASK_DETAILS"].Copy();
                    frmTask.ODtNucleusTasks_OnLoad.AcceptChanges();
                }
                // IS_EXTERNAL is empty for task rows the outer join did not match, and the form's
                // own default is then kept.
                if (oCurRow[0]["IS_EXTERNAL"].ToString() != String.Empty)
                {
                    frmTask.IsExternal = Convert.ToInt32(oCurRow[0]["IS_EXTERNAL"].ToString());
                }

                frmTask.MaximizeBox = true;
                frmTask.MinimizeBox = true;
                frmTask.StartPosition = FormStartPosition.CenterScreen;
                frmTask.WindowState = FormWindowState.Normal;
                frmTask.oDsWorkflow = dsWDetails;
                // The form opens in VIEW mode with the workflow copy.
                frmTask.eOperationMode = WorkBreakdown.frmTaskDetails.OperationMode.VIEW;
                frmTask.BringToFront();

                frmTask.ShowDialog();
                frmTask.Close();
                frmTask.Dispose();
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                dsWDetails = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Function to Open Part Detail Form on Mouse Double Click.
        /// </summary>
        /// <param name="oCurRow"></param>
        private void ShowPartDetails(DataRow[] oCurRow)
        {
            DataSet dsWDetails = new DataSet();
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                dsWDetails.Merge(oCurRow);
                dsWDetails.AcceptChanges();

                // Unlike the overload without parameters, this opens the part form by OBJECT_ID
                // alone, with no outbox rows handed to it.
                if (oCurRow[0]["OBJECT_ID"].ToString() != string.Empty)
                {
                    PartMaster.frmPartDetails frmpar = new PartMaster.frmPartDetails(Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString()), ref oTools);
                    frmpar.CalledFromWorkspace = 1;
                    frmpar.ShowDialog();
                   
                }
              
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                dsWDetails = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Function to Open BOM Detail Form on Mouse Double Click.
        /// </summary>
        /// <param name="oCurRow"></param>
        private void ShowBOMDetails(DataRow[] oCurRow)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (oCurRow[0]["OBJECT_ID"].ToString() != string.Empty)
                {
                    int iRetVal = -1;
                    string sErrMesg = string.Empty;
                    string[] strSQLQuery = new string[1];
                    int iBOMID = -1;
                    int iBOMCategoryID = -1;

                    BOM.BOMUtilities oBOMUtilities = new BOM.BOMUtilities(ref oTools);
                    if (oCurRow[0]["OBJECT_ID"].ToString() != string.Empty)
                        iBOMID = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());

                    // Looks up the BOM's BOM_CATEGORY_ID through Tools.GetData, passing the query
                    // text as built here.
                    strSQLQuery[0] = "*ViewBOMNode" + "," + "SELECT BOM_CATEGORY_ID FROM BOM_HDR WHERE BOM_ID =" + iBOMID;

                    DataSet dsBOMDetails = null;

                    // A return of -1 counts as failure and nothing is shown; an empty result also
                    // shows nothing.
                    iRetVal = oTools.GetData(oTools.Native, strSQLQuery, ref dsBOMDetails, ref sErrMesg);
                    if (iRetVal != -1)
                    {
                        if (dsBOMDetails != null && dsBOMDetails.Tables.Count > 0 && dsBOMDetails.Tables[0].Rows.Count > 0)
                        {
                            if (dsBOMDetails.Tables[0].Rows[0]["BOM_CATEGORY_ID"].ToString() != string.Empty)
                            {
                                
                                iBOMCategoryID = Convert.ToInt32(dsBOMDetails.Tables[0].Rows[0]["BOM_CATEGORY_ID"].ToString());

                                // Only the Functional and Product categories open the property
                                // viewer; any other category, or an empty one, does nothing.
                                if (iBOMCategoryID == (int)CEnum.BOMCategory.Functional)
                                {
                                    oBOMUtilities.ShowBOMPropertyValue(iBOMID, CEnum.BOMCategory.Functional);
                                }
                                else if (iBOMCategoryID == (int)CEnum.BOMCategory.Product)
                                {
                                    oBOMUtilities.ShowBOMPropertyValue(iBOMID, CEnum.BOMCategory.Product);
                                }
                            }

                        }
                    }

                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh is ignored while Tools.oBackgroundRouting is alive.
                if (oTools.oBackgroundRouting != null && oTools.oBackgroundRouting.IsAlive)
                {
                    return;
                }
                // The button is disabled during the reload and re-enabled in finally, which also
                // runs after the early return above.
                tsbRefresh.Enabled = false;

                string sErr = string.Empty;
                // Reloads the outbox and keeps still-pending selected rows selected, then asks the
                // workspace to refresh its selected menu option. A failure comes back in sErr and
                // is rethrown so the catch shows it.
                ShowOutBoxPending(gvOutbox.GetSelectedRows(), gvOutbox, ref sErr);
                if (sErr != string.Empty)
                    throw new Exception(sErr);
                oTools.RefreshWorkspace_Event(Tools.RefreshWS.SelectedMenuOption);
            }
            catch (System.Exception excep)
            {
               MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                tsbRefresh.Enabled = true;
            }
        }
        private void tsbClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes first, then raises the workspace refresh with NoMenuOption; any exception
                // is ignored.
                Close();
                oTools.RefreshWorkspace_Event(Tools.RefreshWS.NoMenuOption);
            }
            catch { }
        }

        /// <summary>
        /// Sets the four menu items and both nav bar links to one state. The menu items are set
        /// before the links, so if a link is unassigned the menu items have already changed and the
        /// exception text goes to sErr.
        /// </summary>
        private void Enable_Route_MenuNavBarOptions(bool IsEnableMenuNavBarItems , ref string sErr)
        {
            try
            {
                tsmRoute.Enabled = IsEnableMenuNavBarItems;
                tsmShowWF.Enabled = IsEnableMenuNavBarItems;
                tsmSendACopy.Enabled = IsEnableMenuNavBarItems;
                tsmClear.Enabled = IsEnableMenuNavBarItems;
                monbiResend.Enabled = IsEnableMenuNavBarItems;
                monbiShowWorkflow.Enabled = IsEnableMenuNavBarItems;
            }
            catch (Exception excep)
            {
                sErr = excep.ToString();
            }
        }

        private void cmRouteMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView gView = null;
                DataRow[] SelRow = new DataRow[1];
                string sErr = string.Empty;

                // Any exception in this handler is swallowed, and the menu still opens.
                gView = (DevExpress.XtraGrid.Views.Grid.GridView)grdOutbox.FocusedView;
                
                // Everything is disabled first when no row is selected. Otherwise everything is
                // enabled and then narrowed by the selected row's operation type, so the order of
                // these two calls matters.
                if (gView.SelectedRowsCount == 0)
                {
                    //Disable all commands
                    Enable_Route_MenuNavBarOptions(false ,ref sErr);
                }
                else
                {
                    //Enable all commands
                    Enable_Route_MenuNavBarOptions(true, ref sErr);
                    
                    //Toggle commands
                    Toggle_Route_Options(true , ref sErr);
                }

                if (gView.RowCount == 0)
                {
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets command states from the first selected row's OPERATION_TYPE. An empty or unparsable
        /// value reads as 0 and takes the non-forward branch. For a forward row (4), Send Selected
        /// and the show-workflow link are turned off and Re Send is turned on; for any other row it
        /// is the reverse. Send All and the resend link stay on in both cases, and Clear is left as
        /// it was. Exceptions, such as no selection, go to sErr.
        /// </summary>
        public void Toggle_Route_Options(bool IsMenuNavBarItem , ref string sErr)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView gView = null;
                gView = (DevExpress.XtraGrid.Views.Grid.GridView)grdOutbox.FocusedView;



                DataRow SelRow;
                int iOperationType = 0;

                SelRow = gView.GetDataRow(gView.GetSelectedRows()[0]);

                int.TryParse( SelRow["OPERATION_TYPE"].ToString() , out iOperationType);

                //4 = Forward
                if (iOperationType != 4)
                {
                    tsmRoute.Enabled = true;
                    tsmShowWF.Enabled = true;
                    tsmSendACopy.Enabled = false;

                    monbiShowWorkflow.Enabled = true;
                    monbiResend.Enabled = true;
                }
                else
                {
                    tsmRoute.Enabled = true;
                    tsmShowWF.Enabled = false;
                    tsmSendACopy.Enabled = true;

                    monbiShowWorkflow.Enabled = false;
                    monbiResend.Enabled = true;
                }

               
            }
            catch (Exception excep)
            {
                sErr = excep.ToString();
            }
        }

        /// <summary>
        /// Resends one selected row. Its copy in dsData gets DOC_NO and DOC_DESCRIPTION or
        /// TASK_NAME and WBS_NAME filled from OBJ_NO and OBJECT_DESC, then a send dialog opens and
        /// routing is raised.
        /// </summary>
        private void tsmSendACopy_Click(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView gView = null;
                DataRow[] SelRow = new DataRow[1];
                DataSet dsData = new DataSet();
                string sErr = string.Empty;
                string sObjType = string.Empty;
                gView = (DevExpress.XtraGrid.Views.Grid.GridView)grdOutbox.FocusedView;
                if (gView.RowCount == 0)
                    return;
                if (gView.SelectedRowsCount > 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2668"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); //Only One Record Can be Selected
                    return;
                }
                if (gView.SelectedRowsCount == 0)
                    return;
                SelRow[0] = gView.GetDataRow(gView.GetSelectedRows()[0]);
                if (SelRow[0] == null)
                    return;
                // With an empty OBJECT_TYPE nothing is merged, so dsData has no table and the row
                // count check below throws into the catch.
                if (SelRow[0]["OBJECT_TYPE"].ToString() != "")
                {
                    sObjType = SelRow[0]["OBJECT_TYPE"].ToString();

                    dsData.Merge(SelRow);
                    dsData.AcceptChanges();
                    switch ( sObjType)
                    {
                        case "DOC":
                            // Columns are added only when missing, then filled from the row's
                            // OBJ_NO and OBJECT_DESC.
                            if (!dsData.Tables[0].Columns.Contains("DOC_NO"))
                                dsData.Tables[0].Columns.Add("DOC_NO", typeof(string));
                            if (!dsData.Tables[0].Columns.Contains("DOC_DESCRIPTION"))
                                dsData.Tables[0].Columns.Add("DOC_DESCRIPTION", typeof(string));
                            dsData.Tables[0].Rows[0]["DOC_NO"] = dsData.Tables[0].Rows[0]["OBJ_NO"].ToString();
                            dsData.Tables[0].Rows[0]["DOC_DESCRIPTION"] = dsData.Tables[0].Rows[0]["OBJECT_DESC"].ToString();
                            break;
                        case "TSK":
                            if (!dsData.Tables[0].Columns.Contains("TASK_NAME"))
                                dsData.Tables[0].Columns.Add("TASK_NAME", typeof(string));
                            if (!dsData.Tables[0].Columns.Contains("WBS_NAME"))
                                dsData.Tables[0].Columns.Add("WBS_NAME", typeof(string));
                            // The task name is taken from OBJ_NO and the WBS name from
                            // OBJECT_DESC.
                            dsData.Tables[0].Rows[0]["TASK_NAME"] = dsData.Tables[0].Rows[0]["OBJ_NO"].ToString();
                            dsData.Tables[0].Rows[0]["WBS_NAME"] = dsData.Tables[0].Rows[0]["OBJECT_DESC"].ToString();
                            break;
                        default : 
                            break;
                    }
                }
                // A one-row copy goes to frmSendObject with the Custom send option. More rows go
                // to frmSendTo with the object kind taken from the type code, which is None for
                // codes other than DOC and TSK.
                if (dsData.Tables[0].Rows.Count > 1)
                {
                    Shared.NucleusEnumerators.Nucleus_Objects eObjType = Shared.NucleusEnumerators.Nucleus_Objects.None;
                    if (sObjType == "DOC")
                    {
                        eObjType =  Shared.NucleusEnumerators.Nucleus_Objects.Document;
                    }
                    else if(sObjType == "TSK")
                    {
                        eObjType =  Shared.NucleusEnumerators.Nucleus_Objects.Task;
                    }
                    frmSendTo frm = new frmSendTo(ref oTools, ref dsData, sObjType, true, eObjType);
                    frm.ShowDialog();                
                }
                else if (dsData.Tables[0].Rows.Count == 1)
                {
                    frmSendObject objSendObject = new frmSendObject(ref oTools);
                    objSendObject.CalledFrom = cWorkFlow.CalledFrom.SendFeaturesToolTip;
                    objSendObject.WSDetails = dsData;
                    objSendObject.SendOption = cWorkFlow.SendOption.Custom;
                    objSendObject.ShowDialog();
                }
                // The copies wait in the outbox until background routing sends them.
                RouteObjects();
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        private void ClearObjectsFromOutBox_Nucleus()
        {
            // Deletes the selected outbox rows one at a time by SEQUENCE through
            // GetParameterisedData, then reloads the grid. A failure stops the loop before the
            // reload.
            DevExpress.XtraGrid.Views.Grid.GridView gView = (DevExpress.XtraGrid.Views.Grid.GridView)grdOutbox.FocusedView;
            try
            {
                // Group rows (negative handles) hold no outbox item.
                foreach (int iRow in gView.GetSelectedRows())
                    if (iRow >= 0)
                        oTools.GetParameterisedData("DELETE FROM WS_OUTBOX WHERE SEQUENCE = @P0", gView.GetDataRow(iRow)["SEQUENCE"]);
                FillOutboxItems();
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(excep.ToString(), excep.Message, " ", this.Name, "WorkSpace"); }
                catch { }
            }
        }

        /// <summary>
        /// Reads the outbox again and selects again those of the given rows that are still
        /// pending in it. Failures are written to sErr.
        /// </summary>
        private void ShowOutBoxPending(int[] iSelectedRows, DevExpress.XtraGrid.Views.Grid.GridView oGridView, ref string sErr)
        {
            try
            {
                List<int> lstSequence = new List<int>();
                // Sequences are collected before the reload because rebinding the grid renumbers
                // its row handles.
                foreach (int iRow in iSelectedRows)
                    if (iRow >= 0)
                        lstSequence.Add(Convert.ToInt32(oGridView.GetDataRow(iRow)["SEQUENCE"]));
                FillOutboxItems();
                oGridView.ClearSelection();
                // Walks handles from 0 until GetDataRow returns null. Example: sequences 5 and 9
                // were selected; if the row with 9 is gone after the reload, only 5 is selected
                // again.
                for (int iRow = 0; oGridView.GetDataRow(iRow) != null; iRow++)
                    if (lstSequence.Contains(Convert.ToInt32(oGridView.GetDataRow(iRow)["SEQUENCE"])))
                        oGridView.SelectRow(iRow);
            }
            catch (Exception excep)
            {
                sErr = excep.Message;
            }
        }
        private void tsmClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from the clear are already shown and logged inside the called method.
                ClearObjectsFromOutBox_Nucleus();
            }
            catch
            {
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Raises the Tools help event.
            oTools.ShowHelp_Event();
        }
       
        #endregion

        #region InitializeComponent

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The context menu holds Send All, Send Selected, Re Send and Clear and
        /// is attached to the grid. gvOutbox allows multi-select and an auto-filter row, counts
        /// OBJ_NO for each group and raises DoubleClick. The Load and FormClosing handlers are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutbox));
			this.cmRouteMenu = new System.Windows.Forms.ContextMenuStrip();
			this.tsmRoute = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmShowWF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmSendACopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmClear = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grdOutbox = new DevExpress.XtraGrid.GridControl();
			this.ripMessage = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.ripOperationType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.gvOutbox = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcObjectType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcObjectDesc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcSendOn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcRoutingComments = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcMessage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcOperationType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.tsFindTask = new System.Windows.Forms.ToolStrip();
			this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
			this.tsbClose = new System.Windows.Forms.ToolStripButton();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.imlOutbox = new System.Windows.Forms.ImageList();
			this.cmRouteMenu.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdOutbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ripMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ripOperationType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvOutbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			this.tsFindTask.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmRouteMenu
			// 
			this.cmRouteMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmRoute,
			this.tsmShowWF,
			this.toolStripSeparator1,
			this.tsmSendACopy,
			this.toolStripSeparator2,
			this.tsmClear});
			this.cmRouteMenu.Name = "cmRouteMenu";
			this.cmRouteMenu.Size = new System.Drawing.Size(148, 104);
			this.cmRouteMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmRouteMenu_Opening);
			// 
			// tsmRoute
			// 
			this.tsmRoute.Image = ((System.Drawing.Image)(resources.GetObject("tsmRoute.Image")));
			this.tsmRoute.Name = "tsmRoute";
			this.tsmRoute.Size = new System.Drawing.Size(147, 22);
			this.tsmRoute.Text = "Send All";
			this.tsmRoute.Click += new System.EventHandler(this.tsmRoute_Click);
			// 
			// tsmShowWF
			// 
			this.tsmShowWF.Image = ((System.Drawing.Image)(resources.GetObject("tsmShowWF.Image")));
			this.tsmShowWF.Name = "tsmShowWF";
			this.tsmShowWF.Size = new System.Drawing.Size(147, 22);
			this.tsmShowWF.Text = "Send Selected";
			this.tsmShowWF.Click += new System.EventHandler(this.tsmShowWF_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(144, 6);
			// 
			// tsmSendACopy
			// 
			this.tsmSendACopy.Image = ((System.Drawing.Image)(resources.GetObject("tsmSendACopy.Image")));
			this.tsmSendACopy.Name = "tsmSendACopy";
			this.tsmSendACopy.Size = new System.Drawing.Size(147, 22);
			this.tsmSendACopy.Text = "Re Send";
			this.tsmSendACopy.Click += new System.EventHandler(this.tsmSendACopy_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(144, 6);
			// 
			// tsmClear
			// 
			this.tsmClear.Image = ((System.Drawing.Image)(resources.GetObject("tsmClear.Image")));
			this.tsmClear.Name = "tsmClear";
			this.tsmClear.Size = new System.Drawing.Size(147, 22);
			this.tsmClear.Text = "Clear";
			this.tsmClear.Click += new System.EventHandler(this.tsmClear_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.grdOutbox);
			this.panel1.Controls.Add(this.tsFindTask);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(983, 698);
			this.panel1.TabIndex = 28;
			// 
			// grdOutbox
			// 
			this.grdOutbox.ContextMenuStrip = this.cmRouteMenu;
			this.grdOutbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdOutbox.Location = new System.Drawing.Point(0, 25);
			this.grdOutbox.MainView = this.gvOutbox;
			this.grdOutbox.Name = "grdOutbox";
			this.grdOutbox.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.ripMessage,
			this.ripOperationType});
			this.grdOutbox.Size = new System.Drawing.Size(983, 673);
			this.grdOutbox.TabIndex = 85;
			this.grdOutbox.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvOutbox,
			this.gridView2});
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
			// ripOperationType
			// 
			this.ripOperationType.AutoHeight = false;
			this.ripOperationType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ripOperationType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Sending", ((object)(1)), -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Forward", ((object)(4)), -1)});
			this.ripOperationType.Name = "ripOperationType";
			// 
			// gvOutbox
			// 
			this.gvOutbox.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gcObjectType,
			this.gcObjectDesc,
			this.gcSendOn,
			this.gcRoutingComments,
			this.gcMessage,
			this.gcOperationType});
			this.gvOutbox.GridControl = this.grdOutbox;
			this.gvOutbox.GroupFormat = "[#image]{1} {2}";
			this.gvOutbox.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "OBJ_NO", null, "({0})")});
			this.gvOutbox.Name = "gvOutbox";
			this.gvOutbox.OptionsPrint.AutoWidth = false;
			this.gvOutbox.OptionsSelection.MultiSelect = true;
			this.gvOutbox.OptionsView.ShowAutoFilterRow = true;
			this.gvOutbox.DoubleClick += new System.EventHandler(this.gvOutbox_DoubleClick);
			// 
			// gcObjectType
			// 
			this.gcObjectType.Caption = "Object Type";
			this.gcObjectType.FieldName = "OBJ_TYPE";
			this.gcObjectType.Name = "gcObjectType";
			this.gcObjectType.OptionsColumn.AllowEdit = false;
			this.gcObjectType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gcObjectType.Visible = true;
			this.gcObjectType.VisibleIndex = 0;
			this.gcObjectType.Width = 141;
			// 
			// gcObjectDesc
			// 
			this.gcObjectDesc.Caption = "Object Name/Description";
			this.gcObjectDesc.FieldName = "OBJ_NO";
			this.gcObjectDesc.Name = "gcObjectDesc";
			this.gcObjectDesc.OptionsColumn.AllowEdit = false;
			this.gcObjectDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gcObjectDesc.Visible = true;
			this.gcObjectDesc.VisibleIndex = 1;
			this.gcObjectDesc.Width = 240;
			// 
			// gcSendOn
			// 
			this.gcSendOn.Caption = "Send On";
			this.gcSendOn.FieldName = "SEND_ON";
			this.gcSendOn.Name = "gcSendOn";
			this.gcSendOn.OptionsColumn.AllowEdit = false;
			this.gcSendOn.Visible = true;
			this.gcSendOn.VisibleIndex = 2;
			this.gcSendOn.Width = 117;
			// 
			// gcRoutingComments
			// 
			this.gcRoutingComments.Caption = "Sending Comments";
			this.gcRoutingComments.FieldName = "OUTBOX_COMMENTS";
			this.gcRoutingComments.Name = "gcRoutingComments";
			this.gcRoutingComments.OptionsColumn.AllowEdit = false;
			this.gcRoutingComments.Visible = true;
			this.gcRoutingComments.VisibleIndex = 4;
			this.gcRoutingComments.Width = 192;
			// 
			// gcMessage
			// 
			this.gcMessage.Caption = "Message";
			this.gcMessage.ColumnEdit = this.ripMessage;
			this.gcMessage.FieldName = "MESSAGE";
			this.gcMessage.Name = "gcMessage";
			this.gcMessage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.gcMessage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gcMessage.Visible = true;
			this.gcMessage.VisibleIndex = 5;
			this.gcMessage.Width = 189;
			// 
			// gcOperationType
			// 
			this.gcOperationType.Caption = "Operation";
			this.gcOperationType.FieldName = "ACTION_PERFORMED";
			this.gcOperationType.Name = "gcOperationType";
			this.gcOperationType.OptionsColumn.AllowEdit = false;
			this.gcOperationType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gcOperationType.OptionsColumn.ReadOnly = true;
			this.gcOperationType.Visible = true;
			this.gcOperationType.VisibleIndex = 3;
			this.gcOperationType.Width = 100;
			// 
			// gridView2
			// 
			this.gridView2.GridControl = this.grdOutbox;
			this.gridView2.Name = "gridView2";
			// 
			// tsFindTask
			// 
			this.tsFindTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbRefresh,
			this.tsbClose,
			this.tsbHelp});
			this.tsFindTask.Location = new System.Drawing.Point(0, 0);
			this.tsFindTask.Name = "tsFindTask";
			this.tsFindTask.Size = new System.Drawing.Size(983, 25);
			this.tsFindTask.TabIndex = 84;
			this.tsFindTask.Text = "toolStrip1";
			// 
			// tsbRefresh
			// 
			this.tsbRefresh.Image = global::WorkSpace.Properties.Resources.Refresh;
			this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRefresh.Name = "tsbRefresh";
			this.tsbRefresh.Size = new System.Drawing.Size(66, 22);
			this.tsbRefresh.Text = "Refresh";
			this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
			// 
			// tsbClose
			// 
			this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
			this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbClose.Name = "tsbClose";
			this.tsbClose.Size = new System.Drawing.Size(56, 22);
			this.tsbClose.Text = "Close";
			this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
			// 
			// tsbHelp
			// 
			this.tsbHelp.Image = global::WorkSpace.Properties.Resources.help;
			this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Size = new System.Drawing.Size(52, 22);
			this.tsbHelp.Text = "Help";
			this.tsbHelp.ToolTipText = "Help";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// imlOutbox
			// 
			this.imlOutbox.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlOutbox.ImageStream")));
			this.imlOutbox.TransparentColor = System.Drawing.Color.Transparent;
			this.imlOutbox.Images.SetKeyName(0, "resend-16x16.png");
			this.imlOutbox.Images.SetKeyName(1, "WorkFlow.ICO");
			this.imlOutbox.Images.SetKeyName(2, "tsbRefresh.Image.png");
			// 
			// frmOutbox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(983, 698);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmOutbox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Outbox";
			this.Load += new System.EventHandler(this.frmOutbox_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOutbox_FormClosing);
			this.cmRouteMenu.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdOutbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ripMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ripOperationType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvOutbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			this.tsFindTask.ResumeLayout(false);
			this.tsFindTask.PerformLayout();
			this.ResumeLayout(false);
		}

        #endregion
    }
}
