/*
 * Shows the work items the logged-in user has sent, in a DevExpress grid grouped by send date.
 * Around the grid are a type filter, a menu of saved grid layouts ("views"), an optional workflow
 * preview pane, and actions that open an item by its type, remove it from the sender's list,
 * redirect it or add it to a time sheet. On load, the cached preview state is read first.
 * InitailOperation then snapshots the designer layout, builds the view menu and applies the user's
 * default view, and selecting rows drives ShowWorkflowPane. Several pieces of state tie the
 * methods together: oDsSentItems, iWSPreview, iRoutingID, iViewFileId and the layout files under
 * LocalUserAppDataPath\Cache. On closing, the preview state is written back and the navigation-bar
 * handlers are detached.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using System.Collections.Generic;

namespace WorkSpace
{
    public partial class frmSentItems : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parameterless constructor: oTools, monbCtrl and nbcContainer stay null, so the type
        /// filter gets only its six fixed entries, and the handlers that read oTools cannot work on
        /// an instance built this way.
        /// </summary>
        public frmSentItems()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Has to run after InitializeComponent, because it fills tsmSearchFor, which the
            // designer code creates.
            ActivateSearchFor();
        }

        /// <summary>
        /// The host passes in its shared Tools object and two navigation bar controls. The fields
        /// hold the same instances, so groups added to monbCtrl and pane states set on nbcContainer
        /// change the host's controls directly.
        /// </summary>
        public frmSentItems(ref Shared.Tools roTools, ref NavBarControl rmonbCtrl, ref NavBarControl rnbcContainer)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            oTools = roTools;
            monbCtrl = rmonbCtrl;
            nbcContainer = rnbcContainer;
            // Called only after oTools is set, so ActivateSearchFor can see the Part and BOM
            // integration flags and offer those entries.
            ActivateSearchFor();
        }

        /// <summary>
        /// Reads the cached preview layout, sets up views and grid, selects the first row and
        /// registers the form. Any failure is shown in a message box and logged, and the cursor is
        /// restored in the finally block.
        /// </summary>
        private void frmSentItems_Load(object sender, System.EventArgs e)
        {
            Utilities.DocumentTools oDocTools = null;
            string sErr = string.Empty;

            try
            {
                // Preview starts switched on. GetDefaultView, reached through InitailOperation,
                // overwrites this from the IS_WF_PANE column when the user has a default-view row.
                iWSPreview = (int)Shared.Tools.BOOLEAN.TRUE;
                Cursor.Current = Cursors.WaitCursor;
                oDocTools = new Utilities.DocumentTools(ref oTools);
                // In Read mode, fills sMainPage, sSubPage, sSpliterDis, sNavBarStatus, iWFZoom and
                // sInternalSpliterDistance from the cache for object type SEN. CachePreviewPages
                // writes the same fields back in Save mode when the form closes.
                oDocTools.CachePrviewPage(ref sMainPage, ref sSubPage, ref sSpliterDis,
                                          ref sNavBarStatus, ref iWFZoom, Shared.Enumerators.ObjectType.SEN,
                                          Utilities.DocumentTools.PreviewCacheOperation.Read, ref sInternalSpliterDistance, ref sErr);
                // When the cached text is not a number, TryParse writes 0 into iSpltDistance and
                // replaces its 320 default. SetSplitterDistance applies this value when the pane
                // is shown.
                int.TryParse(sSpliterDis, out iSpltDistance);

                // Must follow the cache read. The default-view path can call DispalyPreview and
                // ShowWorkflowPane, and those push the cached page, zoom and splitter values into
                // the preview form.
                InitailOperation();

                // Runs only when the grid already holds rows. Clearing the selection and selecting
                // row 0 changes the selection, and gridView1_SelectionChanged then builds the
                // preview for that first row when preview is on.
                if (gridView1 != null && gridView1.RowCount > 0)
                {
                    try
                    {
                        gridView1.ClearSelection();
                        gridView1.SelectRow(0);
                        // The cache stores the pane state as the enum's text. "Collapsed"
                        // collapses the pane; any other text, including the empty string left when
                        // nothing was cached, expands it.
                        if (sNavBarStatus == DevExpress.XtraNavBar.NavPaneState.Collapsed.ToString())
                            nbcContainer.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Collapsed;
                        else
                            nbcContainer.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;
                    }
                    catch
                    {
                    }
                }
                Shared.CWEIManager oCWEI = null;
                object oMainForm = null;

                oCWEI = new Shared.CWEIManager(ref oTools);
                oMainForm = this;
                string sErrorMsg = string.Empty;

                // Registers this form with the CWEIManager, using the executing module's file name
                // and the form's Name as keys and passing the form as an object.
                if (oCWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                                        this.Name,
                                        ref oMainForm,
                                        ref sErrorMsg) != (int)Shared.Tools.BOOLEAN.TRUE)
                {
                }
            }
            catch (System.Exception exc)
            {
                // Any error during load is shown with the application name as caption and then
                // logged; a failure while logging is ignored.
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDocTools = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Public entry point that reloads the grid from the server; Load does not call it, but
        /// delete, refresh and redirect do. The fetched DataSet replaces oDsSentItems through the
        /// ref argument, so the type filter afterwards works on the new data.
        /// </summary>
        public void FillSendItems()
        {
            string[] sSql = new string[1];
            string sErr = string.Empty;

            // The processing window is shown owned by this form and closed in the finally block,
            // so it goes away on success and on failure alike.
            Utilities.frmUtilitiesProcessing oProcessing = new Utilities.frmUtilitiesProcessing();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                oProcessing.Show(this);
                oProcessing.BringToFront();
                oProcessing.Refresh();
                // The gateway is asked for the current login's sent items, passing 0 and an empty
                // string as the other filters. The result comes back through the ref DataSet and
                // sErr.
                Nucleus_GateWay.cWorkFlow oWfTasks = new Nucleus_GateWay.cWorkFlow(ref oTools);
                // A failed fetch throws so that the same catch reports it; an empty list is bound
                // and shows a message.
                if (oWfTasks.GetSentItems(oTools.LoginName, 0, "", ref oDsSentItems, ref sErr) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    throw new System.Exception(sErr);
                }
                // The grid is bound to the table's DefaultView, which is the same view whose
                // RowFilter the type filter sets or clears.
                if (oDsSentItems != null && oDsSentItems.Tables.Count > 0)
                {
                    grdSentItems.DataSource = oDsSentItems.Tables[0].DefaultView;
                }
                // The same message M_1376 appears whether no table came back or the table is
                // empty. With no table at all the grid keeps its earlier data source.
                if (oDsSentItems == null || oDsSentItems.Tables.Count == 0 || oDsSentItems.Tables[0].Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1376"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                sSql = null;
                sErr = null;

                // Runs in finally, so the processing window closes even when the fetch threw.
                oProcessing.Close();
            }
        }

        /// <summary>
        /// Finds the shared navigation items by Name and attaches this form's handlers to them.
        /// Each item found is kept in a field so that FormClosing can detach the same handlers.
        /// Items with other names are left untouched.
        /// </summary>
        public void AddMenuItem()
        {
            try
            {
                int iLblLeft;
                int iLblTop;
                foreach (NavBarItem item in monbCtrl.Items)
                {
                    switch (item.Name)
                    {
                        case "nbiTimesheetSentItems":
                            monbiAddToTimeSheet = item;
                            item.LinkClicked += new NavBarLinkEventHandler(monbiAddToTimeSheet_LinkClicked);
                            break;
                        case "nbiRecallSendItems":
                            monbiRecall = item;
                            item.LinkClicked += new NavBarLinkEventHandler(monbiRecall_LinkClicked);
                            break;
                        case "nbiExpandallSent":
                            monbiExpandAll = item;
                            item.LinkClicked += new NavBarLinkEventHandler(monbiExplandAll_LinkClicked);
                            break;
                        case "nbiCollapseSent":
                            monbiCollapseAll = item;
                            item.LinkClicked += new NavBarLinkEventHandler(monbiCollapseAll_LinkClicked);
                            break;
                    }
                }

                // Adds a "Details" group of control-container style, 40 pixels high, to monbCtrl.
                // It holds lblSelectedView, which is created only here. getView, Get_View,
                // GetDefaultView and the view menu handlers all write to that label's Text and
                // expect it to exist.
                monbgDetail = new NavBarGroup();
                monbCtrl.Groups.Add(monbgDetail);
                monbgDetail.GroupStyle = NavBarGroupStyle.ControlContainer;
                monbgDetail.Name = "nbgTWDetails";
                monbgDetail.Caption = "Details";
                monbgDetail.Expanded = true;
                monbgDetail.ControlContainer.Height = 40;

                iLblLeft = 10;
                iLblTop = 0;

                lblSelectedView = new Label();
                lblSelectedView.Text = "Workspace View: Default View";
                lblSelectedView.AutoSize = true;
                lblSelectedView.BackColor = System.Drawing.Color.Transparent;
                // Top is taken from iLblLeft, 10 pixels, and Left is fixed at 5.
                lblSelectedView.Top = iLblLeft;
                lblSelectedView.Left = 5;
                monbgDetail.ControlContainer.Controls.Add(lblSelectedView);

                iLblTop = lblSelectedView.Top + lblSelectedView.Height + 5;

            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        private void monbiSentItem_Delete_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        private void DeleteItems()
        {
            // The selected rows leave the login's Sent Items only; the recipients keep their items.
            foreach (int iRowHandle in gridView1.GetSelectedRows())
            {
                // GetDataRow returns null for group-row handles, so a selected group header causes
                // no update. Each data row is matched on RUN_ID, ROUTING_ID and ROUTING_SUB_ID
                // together with SENT_BY equal to the login, so only that sender's history row for
                // the routing step is flagged.
                DataRow oRow = gridView1.GetDataRow(iRowHandle);
                if (oRow != null)
                    oTools.GetParameterisedData("UPDATE WF_RUN_ROUTING_HISTORY SET DELETED_BY_SENDER = 1 WHERE RUN_ID = @P0 AND ROUTING_ID = @P1 AND ROUTING_SUB_ID = @P2 AND SENT_BY = @P3",
                        oRow["RUN_ID"], oRow["ROUTING_ID"], oRow["ROUTING_SUB_ID"], oTools.LoginName);
            }
            // Reloads from the server after all updates, so the grid shows whatever GetSentItems
            // now returns.
            FillSendItems();
        }

        /// <summary>
        /// Saves the preview's page selection, zoom, splitter positions and the nav pane state.
        /// Nothing is saved when no preview form was ever built, and the cache then keeps its
        /// earlier values. The finally block drops the preview reference, so a later
        /// ShowWorkflowPane creates a new form.
        /// </summary>
        private void CachePreviewPages(ref string sErr)
        {
            try
            {
                if (ofWFPreview != null)
                {
                    Utilities.DocumentTools oDocTools = new Utilities.DocumentTools(ref oTools);
                    sMainPage = ofWFPreview.SelectedPreviewPageMain;
                    sSubPage = ofWFPreview.SelectedPreviewPageSub;
                    // Stored as the enum's text, which is the exact string that Load compares
                    // against "Collapsed".
                    sNavBarStatus = nbcContainer.OptionsNavPane.NavPaneState.ToString();
                    sSpliterDis = spltMain.SplitterDistance.ToString();
                    iWFZoom = ofWFPreview.WFZoom;
                    sInternalSpliterDistance = ofWFPreview.SplitterDistance;

                    // Save mode writes back the same fields that Load reads in Read mode, keyed by
                    // object type SEN.
                    oDocTools.CachePrviewPage(ref sMainPage, ref sSubPage, ref sSpliterDis,
                                              ref sNavBarStatus, ref iWFZoom, Shared.Enumerators.ObjectType.SEN,
                                              Utilities.DocumentTools.PreviewCacheOperation.Save, ref sInternalSpliterDistance, ref sErr);
                }
            }
            catch { }
            finally { if (ofWFPreview != null) ofWFPreview = null; }
        }

        /// <summary>
        /// Closing saves the preview state, removes the Details group and detaches the navigation
        /// handlers. Every error here is swallowed, so closing is never blocked.
        /// </summary>
        private void frmSentItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // Runs first, while ofWFPreview still exists, because CachePreviewPages reads its
                // current pages, zoom and splitter before releasing it.
                CachePreviewPages(ref sErr);
                // Disposes the Details group that AddMenuItem added, so a reopened form can add
                // its own group without finding an old one.
                if (monbgDetail != null)
                {
                    monbgDetail.Dispose();
                    monbgDetail = null;
                }
                // The shared navigation items lose this pane's handlers, so a reopened pane runs
                // each handler once.
                monbiAddToTimeSheet.LinkClicked -= new NavBarLinkEventHandler(monbiAddToTimeSheet_LinkClicked);
                monbiRecall.LinkClicked -= new NavBarLinkEventHandler(monbiRecall_LinkClicked);
                monbiCollapseAll.LinkClicked -= new NavBarLinkEventHandler(monbiCollapseAll_LinkClicked);
                monbiExpandAll.LinkClicked -= new NavBarLinkEventHandler(monbiExplandAll_LinkClicked);
            }
            catch { }
        }

        /// <summary>
        /// The confirmation appears only when at least one row is selected. Answering No leaves
        /// everything unchanged.
        /// </summary>
        private void tsmDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gridView1.SelectedRowsCount > 0 && MessageBox.Show("Delete the selected items from Sent Items?", oTools.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    DeleteItems();
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Reloads the list while trying to keep the user's selection in place.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is not reloaded while oTools.oBackgroundRouting is alive.
                if (oTools.oBackgroundRouting != null && oTools.oBackgroundRouting.IsAlive)
                {
                    return;
                }
                // The selection is saved, keyed by RUN_ID, ROUTING_ID and ROUTING_SUB_ID, before
                // the reload and restored afterwards. The second call fires no SelectionChanged
                // while it restores.
                HandleGridFocusedRow(true);
                FillSendItems();
                HandleGridFocusedRow(false);

            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The form closes first, and then the workspace is asked to refresh its first and
                // last rows. Errors from either step are ignored.
                this.Close();
                oTools.RefreshWorkspace_Event(Shared.Tools.RefreshWS.FirstAndLastRows, 0, 0, 0, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the detail window that fits the OBJECT_TYPE of the row. Types other than the seven
        /// handled ones do nothing.
        /// </summary>
        private void grdSentItems_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gvSentItems = null;
            System.Data.DataRow[] oCurRow = new System.Data.DataRow[1];
            try
            {
                gvSentItems = (DevExpress.XtraGrid.Views.Grid.GridView)grdSentItems.FocusedView;

                // Nothing happens when no row is selected.
                if (gvSentItems.SelectedRowsCount == 0) return;
                if (gvSentItems.RowCount > 0)
                {
                    // Uses the first entry of the selection, not the cell that was double-clicked.
                    oCurRow[0] = gvSentItems.GetDataRow(gvSentItems.GetSelectedRows()[0]);
                    if (oCurRow[0] != null)
                    {
                        // OBJECT_TYPE is upper-cased before the comparison, so "doc" and "DOC"
                        // both open document details.
                        if (oCurRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "DOC")
                        {
                            ShowDocDetails(oCurRow);
                        }
                        else if (oCurRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "TSK")
                        {
                            DoubleClickForTask(oCurRow);
                        }
                        else if (oCurRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "MOM")
                        {
                            ShowMOMDetails(oCurRow);
                        }
                        else if (oCurRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "DCN")
                        {
                            ShowCNDetails(oCurRow);
                        }
                        else if (oCurRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "DCR")
                        {
                            ShowCRDetails(oCurRow);
                        }
                        else if (oCurRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "BOM")
                        {
                            // BOM rows open only when IntegrateBOM is 1, and Part rows further
                            // down only when IntegratePart is 1. Otherwise the double-click on
                            // them does nothing.
                            if (oTools.IntegrateBOM == 1)
                            {
                                ShowBOMDetails(oCurRow);
                            }
                        }
                        else if (oCurRow[0]["OBJECT_TYPE"].ToString().ToUpper() == "PRT")
                        {
                            if (oTools.IntegratePart == 1)
                            {
                                ShowPARTDetails(oCurRow);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }

        }

        /// <summary>
        /// Runs the task action the user chose as default, asking first when that is needed. The
        /// loop runs at most twice: a first pass that may ask, and a second pass that performs the
        /// chosen action.
        /// </summary>
        private void DoubleClickForTask(DataRow[] oCurRow)
        {
            int iDefaultDbClickOperation = 0;
            int iTaskId = -1;
            string sErr = string.Empty;
            string sTempErr = string.Empty;
            try
            {

                Utilities.WBSPublicTools oWBSPublicTools = new Utilities.WBSPublicTools(ref oTools);
                // Reads the user's cached default double-click operation into
                // iDefaultDbClickOperation.
                oWBSPublicTools.DoubleClickCachedOperation(ref iDefaultDbClickOperation, ref sErr);
                int iloopCounter = 0;
                // Worked example: with the default Details, the case adds one (counter 1) and the
                // step at the end of the loop adds one more (counter 2), so the loop ends after a
                // single pass. With AlwaysAsk and the answer LinkedList, the first pass ends at 1,
                // and the second pass opens the linked list and ends at 3.
                while (iloopCounter <= 1)
                {
                    GetTaskId(oCurRow, ref iTaskId);
                    if (iTaskId != -1)
                    {
                        switch (iDefaultDbClickOperation)
                        {
                            // When the answer is still AlwaysAsk or TaskOpenProject, the extra
                            // increment ends the loop without further action. Any other answer
                            // leaves the counter at 1, so the next pass runs that action.
                            case (int)WBSPublicEnumerators.FormDoubleClickOperation.AlwaysAsk:
                                oWBSPublicTools.ShowMessageForDoubleClickOperationofTask(ref iDefaultDbClickOperation, ref sTempErr);
                                if (iDefaultDbClickOperation == (int)WBSPublicEnumerators.FormDoubleClickOperation.AlwaysAsk || iDefaultDbClickOperation == (int)WBSPublicEnumerators.FormDoubleClickOperation.TaskOpenProject)
                                {
                                    iloopCounter = iloopCounter + 1;
                                }
                                break;

                            case (int)WBSPublicEnumerators.FormDoubleClickOperation.Details:
                                ShowTaskDetails(oCurRow);
                                iloopCounter = iloopCounter + 1;
                                break;

                            case (int)WBSPublicEnumerators.FormDoubleClickOperation.LinkedList:
                                ShowLinkedDocuments(iTaskId);
                                iloopCounter = iloopCounter + 1;
                                break;

                            case (int)WBSPublicEnumerators.FormDoubleClickOperation.LinkedDocuments:
                                ShowLinkedDocumentDetails(iTaskId);
                                iloopCounter = iloopCounter + 1;
                                break;

                            // Handled exactly like AlwaysAsk: the user is asked, and nothing is
                            // opened directly in this case.
                            case (int)WBSPublicEnumerators.FormDoubleClickOperation.TaskOpenProject:
                                oWBSPublicTools.ShowMessageForDoubleClickOperationofTask(ref iDefaultDbClickOperation, ref sTempErr);
                                if (iDefaultDbClickOperation == (int)WBSPublicEnumerators.FormDoubleClickOperation.AlwaysAsk || iDefaultDbClickOperation == (int)WBSPublicEnumerators.FormDoubleClickOperation.TaskOpenProject)
                                {
                                    iloopCounter = iloopCounter + 1;
                                }
                                break;
                        }
                    }
                    // Runs on every pass, including passes where no task id was found. Two passes
                    // with iTaskId at -1 therefore end the loop.
                    iloopCounter = iloopCounter + 1;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Sets iTaskId from OBJECT_ID only when OBJECT_TYPE is exactly "TSK". For every other row
        /// iTaskId keeps its incoming value.
        /// </summary>
        private void GetTaskId(DataRow[] oCurRow, ref int iTaskId)
        {
            System.Data.DataSet oDsObjects = new System.Data.DataSet();
            Cursor.Current = Cursors.WaitCursor;
            string sErr = string.Empty;
            try
            {
                oDsObjects.Merge(oCurRow);
                oDsObjects.AcceptChanges();

                // This comparison is case-sensitive, unlike the upper-cased check in
                // grdSentItems_DoubleClick. A row typed "tsk" therefore leaves iTaskId at -1.
                if (oCurRow[0]["OBJECT_TYPE"].ToString() == "TSK")
                {
                    oDsObjects.Tables[0].Columns["OBJECT_NO"].ColumnName = "TASK_NAME";
                    oDsObjects.AcceptChanges();
                    // A non-numeric OBJECT_ID makes TryParse store 0, not -1.
                    int.TryParse(oCurRow[0]["OBJECT_ID"].ToString(), out iTaskId);
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the document list for the task through WBSTools.ViewDocuments, passing 0 as its
        /// first argument.
        /// </summary>
        private void ShowLinkedDocuments(int iTaskId)
        {
            System.Data.DataSet oDsObjects = new System.Data.DataSet();
            Cursor.Current = Cursors.WaitCursor;
            string sErr = string.Empty;
            try
            {
                WorkBreakdown.WBSTools oWBSTools = new WorkBreakdown.WBSTools(ref oTools);
                oWBSTools.ViewDocuments(0, iTaskId);
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDsObjects = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the linked document itself when the task has exactly one, and falls back to the
        /// linked list otherwise.
        /// </summary>
        private void ShowLinkedDocumentDetails(int iTaskId)
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Data.DataSet oDsWorkSpaceDetails = new System.Data.DataSet();
            System.Data.DataSet oDs = new System.Data.DataSet();
            int idocVerId = -1;
            int iRetVal = -1;
            string[] sSQLs = new string[1];
            string sRetMessage = string.Empty;
            string sErrMsg = string.Empty;
            try
            {
                // Selects documents linked to the task whose WBS_OBJECTS rows have OBJECT_TYPE 0
                // and LINK_TYPE 0. The integer iTaskId is placed into the text directly.
                sSQLs[0] = "*,SELECT IDOC_ID,DI.DOC_NO,ORIGINAL_F_NAME,DOC_DESCRIPTION " +
                                " FROM DOC_INFO DI " +
                                " INNER JOIN FILE_INDEX ON FILE_INDEX.FILE_ID = DI.FILE_ID " +
                                " INNER JOIN WBS_OBJECTS WO ON DI.IDOC_ID=WO.OBJECT_ID " +
                                " WHERE  WO.TASK_ID=" + iTaskId + " and WO.OBJECT_TYPE=0 AND WO.LINK_TYPE = 0";

                iRetVal = oTools.GetData(oTools.Native, sSQLs, ref oDs, ref sErrMsg);
                // Worked example: one linked document opens at once through oIShowObj. Three
                // linked documents, none at all, or a failed query all end in ShowLinkedDocuments.
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Rows.Count == 1)
                {
                    int.TryParse(oDs.Tables[0].Rows[0]["IDOC_ID"].ToString(), out idocVerId);

                    if (idocVerId != -1)
                    {
                        iRetVal = -1;
                        // The IDOC_ID of the single row is passed to the shared object viewer. Its
                        // return value and message are not used further here.
                        iRetVal = oTools.oIShowObj.Show(idocVerId, ref sRetMessage);
                    }
                }
                else
                {
                    ShowLinkedDocuments(iTaskId);
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDsWorkSpaceDetails = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the document details dialog for the routed revision and marks it as old when a
        /// newer internal revision exists.
        /// </summary>
        private void ShowDocDetails(DataRow[] oCurRow)
        {
            System.Data.DataSet oDsWorkSpaceDetails = new System.Data.DataSet();
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                Int32 iDocVersionId = 0;

                int iDocVerNo = -1;
                oDsWorkSpaceDetails.Merge(oCurRow);
                oDsWorkSpaceDetails.AcceptChanges();
                // An empty INT_REV_NO keeps iDocVerNo at -1.
                if (oCurRow[0]["INT_REV_NO"].ToString().Length > 0)
                {
                    iDocVerNo = Convert.ToInt32(oCurRow[0]["INT_REV_NO"].ToString());
                }

                iDocVersionId = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());

                // Reads the current INT_REV_NO from DOC_INFO for the same OBJECT_ID.
                int iLatestIntrevNo = GetLatestIntRevNo(oDsWorkSpaceDetails);

                // The dialog is created with the document id and the revision that was routed, not
                // the latest one.
                using (Document.frmDocDetails oFrmDocVersion = new Document.frmDocDetails(ref oTools, iDocVersionId, iDocVerNo))
                {
                    oFrmDocVersion.DocumentID = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());
                    oFrmDocVersion.WS_IsCalledFromRoutedDocument = (int)Shared.Tools.BOOLEAN.TRUE;
                    if (oCurRow[0]["VERSION_NO"].ToString().Length > 0)
                    {
                        oFrmDocVersion.sOldVersionNo = Convert.ToInt32(oCurRow[0]["VERSION_NO"].ToString());
                    }

                    // Worked example: a row sent at revision 2 while DOC_INFO holds 3 opens in
                    // old-revision mode. Equal numbers, including -1 on both sides, do not.
                    if (iLatestIntrevNo != iDocVerNo)
                    {
                        oFrmDocVersion.iCalledForOldRev = true;
                    }

                    oFrmDocVersion.bCalledFromSentItems = true;
                    // The merged copy of the grid row goes to the dialog as its workspace details.
                    oFrmDocVersion.WS_WorkSpaceDetails = oDsWorkSpaceDetails;
                    oFrmDocVersion.eCaledFrom = 5;

                    oFrmDocVersion.BringToFront();
                    oFrmDocVersion.ShowDialog();
                    oFrmDocVersion.Close();

                    oFrmDocVersion.Dispose();
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDsWorkSpaceDetails = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the INT_REV_NO that DOC_INFO now holds for the document in the first row of the
        /// given DataSet. It returns -1 after showing the error text when the query fails. When the
        /// query succeeds but finds no row, reading row 0 throws into the caller's catch.
        /// </summary>
        private int GetLatestIntRevNo(System.Data.DataSet oDsWorkSpaceDetails)
        {
            int iintRevNo = -1;
            string sErrMsg = string.Empty;
            string[] sSql = new string[1];
            System.Data.DataSet oDs = new System.Data.DataSet();
            sSql[0] = "*, SELECT INT_REV_NO FROM DOC_INFO WHERE IDOC_ID=" + Convert.ToInt32(oDsWorkSpaceDetails.Tables[0].Rows[0]["OBJECT_ID"]);
            if (oTools.GetData(oTools.Native, sSql, ref oDs, ref sErrMsg) == (int)Shared.Tools.Boolean.TRUE)
            {
                iintRevNo = Convert.ToInt32(oDs.Tables[0].Rows[0]["INT_REV_NO"]);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return iintRevNo;
        }

        /// <summary>
        /// Opens the task details dialog at the task's latest revision, preloaded with that
        /// revision's detail table.
        /// </summary>
        private void ShowTaskDetails(System.Data.DataRow[] oCurRow)
        {
            System.Data.DataSet oDsObjects = new System.Data.DataSet();
            Cursor.Current = Cursors.WaitCursor;
            int iTaskLatestRevNo = 0;
            string sErr = string.Empty;
            try
            {
                oDsObjects.Merge(oCurRow);
                oDsObjects.AcceptChanges();

                // Only "TSK" rows look up the latest revision. Any other row leaves
                // iTaskLatestRevNo at 0.
                if (oCurRow[0]["OBJECT_TYPE"].ToString() == "TSK")
                {
                    oDsObjects.Tables[0].Columns["OBJECT_NO"].ColumnName = "TASK_NAME";
                    oDsObjects.AcceptChanges();

                    Utilities.WBSPublicTools oPublicTools = new Utilities.WBSPublicTools(ref oTools);
                    oPublicTools.GetTaskLatestRevision(Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString()), ref iTaskLatestRevNo, ref sErr);
                }

                WorkBreakdown.frmTaskDetails oFrmTaskDetails = new WorkBreakdown.frmTaskDetails(ref oTools);
                oFrmTaskDetails.iTask_ID = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());
                oFrmTaskDetails.iTaskRevNo = iTaskLatestRevNo;
                #region For Total Row

                List<Shared.NucleusEnumerators.Task.TaskProperties> oTaskPropertiesList = new List<Shared.NucleusEnumerators.Task.TaskProperties>();
                string sMessage = string.Empty;
                System.Data.DataSet oFillData = new System.Data.DataSet();
                Nucleus_GateWay.cWorkBreakdownStructure oWorkBreakDownTask = new Nucleus_GateWay.cWorkBreakdownStructure(ref oTools);
                oTaskPropertiesList.Add(Shared.NucleusEnumerators.Task.TaskProperties.TASK_DETAIL);
                // Requests only the TASK_DETAIL properties for the chosen revision. A gateway
                // failure is thrown, so the catch shows its message.
                if (oWorkBreakDownTask.GetTaskDetails(Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString()), iTaskLatestRevNo,oTaskPropertiesList, ref oFillData, ref sMessage) != Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    throw new System.Exception(sMessage);
                }
                if (oFillData != null && oFillData.Tables.Count > 0 && oFillData.Tables.Contains("TASK_DETAILS"))
                {
                    // Hands the dialog its own copy of the table, and AcceptChanges marks every
                    // copied row as Unchanged before the dialog loads.
                    oFrmTaskDetails.ODtNucleusTasks_OnLoad = oFillData.Tables["TASK_DETAILS"].Copy();
                    oFrmTaskDetails.ODtNucleusTasks_OnLoad.AcceptChanges();
                }
                #endregion

                oFrmTaskDetails.MaximizeBox = true;
                oFrmTaskDetails.MinimizeBox = true;
                oFrmTaskDetails.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                oFrmTaskDetails.WindowState = System.Windows.Forms.FormWindowState.Normal;
                // Marks the dialog as opened from Sent Items in Workspace mode, then shows it
                // modally.
                oFrmTaskDetails.iCalledFromSenditems = 1;
                oFrmTaskDetails.eOperationMode = WorkBreakdown.frmTaskDetails.OperationMode.Workspace;
                oFrmTaskDetails.BringToFront();
                oFrmTaskDetails.ShowDialog();
                oFrmTaskDetails.Close();
                oFrmTaskDetails.Dispose();
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDsObjects = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// For meeting action items, OBJECT_ID is the action item's id. The meeting it belongs to
        /// is looked up before the action-item window opens.
        /// </summary>
        private void ShowMOMDetails(System.Data.DataRow[] oCurRow)
        {
            System.Data.DataSet oDsMOMDetails = new System.Data.DataSet();
            System.Data.DataSet oDsObjects = new System.Data.DataSet();
            Cursor.Current = Cursors.WaitCursor;
            int iMomId = 0;
            int iActionID = 0;
            string[] sSQL = new string[1];
            string sError = string.Empty;
            try
            {
                oDsObjects.Merge(oCurRow);
                oDsObjects.AcceptChanges();
                iActionID = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());
                #region Get MOM Id
                // MOM_DETAILS is searched by ITEM_ID, with the integer id placed into the text
                // directly.
                sSQL[0] = "*, SELECT MOM_ID,CREATED_ON FROM MOM_DETAILS WHERE ITEM_ID=" + iActionID;
                if (oTools.GetData(oTools.Native, sSQL, ref oDsMOMDetails, ref sError) == (int)Shared.Tools.Boolean.TRUE)
                {
                    if (oDsMOMDetails != null && oDsMOMDetails.Tables.Count > 0 && oDsMOMDetails.Tables[0].Rows.Count > 0)
                    {
                        // Takes the MOM_ID of the first matching row. With no match, iMomId stays
                        // 0.
                        int.TryParse(oDsMOMDetails.Tables[0].Rows[0]["MOM_ID"].ToString(), out iMomId);
                    }
                    // Created on first use and kept in the field, so later MOM double-clicks reuse
                    // the same MOMTools.
                    if (oMomTools == null) oMomTools = new MOM.MOMTools(ref oTools);
                    // Opens the action item in FromSentItems mode and passes the first row's
                    // CREATED_ON as text.
                    oMomTools.ShowActionItemsDetails(iMomId,
                                                                iActionID,
                                                                (int)MOM.MOMTools.FormType.FromSentItems,
                                                                "",
                                                                oDsMOMDetails.Tables[0].Rows[0]["CREATED_ON"].ToString());
                }
                #endregion

            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDsObjects = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the change request dialog modally, reusing the form object kept in oFrmCR.
        /// </summary>
        private void ShowCRDetails(System.Data.DataRow[] oCurRow)
        {
            System.Data.DataSet oDsObjects = new System.Data.DataSet();
            Cursor.Current = Cursors.WaitCursor;
            int iCRID = 0;
            int iRoutingId = 0;
            int iRoutingSubId = 0;
            try
            {
                oDsObjects.Merge(oCurRow);
                oDsObjects.AcceptChanges();


                // Convert.ToInt32 throws on empty or non-numeric values, and the catch then
                // reports the error.
                iCRID = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());
                iRoutingId = Convert.ToInt32(oCurRow[0]["ROUTING_ID"].ToString());
                iRoutingSubId = Convert.ToInt32(oCurRow[0]["ROUTING_SUB_ID"].ToString());

                // The first call builds the form for the id. Later calls refill it for the new id
                // and set its buttons for the Send action.
                if (oFrmCR == null)
                {
                    oFrmCR = new ChangeManagement.frmDCR(ref oTools, iCRID);
                }
                else
                {
                    oFrmCR.FillDcrDetails(iCRID);
                    oFrmCR.HandleButtonsForProcess(ChangeManagement.frmDCR.ButtonAction.Send);
                }
                oFrmCR.MdiParent = this.MdiParent;
                oFrmCR.WindowState = FormWindowState.Normal;
                oFrmCR.CalledFromWorkspace = 1;
                oFrmCR.MinimizeBox = false;
                oFrmCR.MaximizeBox = false;
                oFrmCR.ShowDialog();
                oFrmCR.Dispose();

            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDsObjects = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the change note dialog modally, reusing the form object kept in oFrmCN.
        /// </summary>
        private void ShowCNDetails(System.Data.DataRow[] oCurRow)
        {
            System.Data.DataSet oDsObjects = new System.Data.DataSet();
            Cursor.Current = Cursors.WaitCursor;
            int iCNID = 0;
            int iRoutingId = 0;
            int iRoutingSubId = 0;

            try
            {
                oDsObjects.Merge(oCurRow);
                oDsObjects.AcceptChanges();


                iCNID = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());
                iRoutingId = Convert.ToInt32(oCurRow[0]["ROUTING_ID"].ToString());
                iRoutingSubId = Convert.ToInt32(oCurRow[0]["ROUTING_SUB_ID"].ToString());

                // The first call builds the form in "WS" mode. Later calls refresh the existing
                // form for the new id.
                if (oFrmCN == null)
                {
                    oFrmCN = new ChangeManagement.frmDCN(ref oTools, iCNID, "WS");
                }
                else
                {
                    oFrmCN.Refresh(iCNID);
                }
                oFrmCN.MdiParent = this.MdiParent;
                oFrmCN.WindowState = FormWindowState.Normal;
                // Marks the dialog as opened from Sent Items before it is shown modally.
                oFrmCN.CalledFromSentItems = 1;
                oFrmCN.MinimizeBox = false;
                oFrmCN.MaximizeBox = false;
                oFrmCN.ShowDialog();
                oFrmCN.Dispose();

            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDsObjects = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the BOM in view mode and hands it the workflow row of the double-clicked item.
        /// </summary>
        private void ShowBOMDetails(System.Data.DataRow[] oCurRow)
        {
            System.Data.DataSet oDsObjects = new System.Data.DataSet();
            Cursor.Current = Cursors.WaitCursor;
            int iBOMId = 0;
            int iRoutingId = 0;
            int iRoutingSubId = 0;
            System.Data.DataSet oDsWF = new System.Data.DataSet();
            try
            {
                oDsObjects.Merge(oCurRow);
                oDsObjects.AcceptChanges();


                iBOMId = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());
                iRoutingId = Convert.ToInt32(oCurRow[0]["ROUTING_ID"].ToString());
                iRoutingSubId = Convert.ToInt32(oCurRow[0]["ROUTING_SUB_ID"].ToString());

                // Worked example: OBJECT_ID 42, ROUTING_ID 7 and ROUTING_SUB_ID 1 give the filter
                // "OBJECT_ID=42 And  ROUTING_ID =7 And ROUTING_SUB_ID = 1". ToTable copies the
                // matching rows into oDsWF, and the filter is then cleared.
                oDsObjects.Tables[0].DefaultView.RowFilter = "OBJECT_ID=" + iBOMId + " And  ROUTING_ID =" + iRoutingId + " And ROUTING_SUB_ID = " + iRoutingSubId;
                oDsWF.Tables.Add(oDsObjects.Tables[0].DefaultView.ToTable());
                oDsObjects.Tables[0].DefaultView.RowFilter = "";

                BOM.frmBOMDetails oBOMDetails;
                oBOMDetails = new BOM.frmBOMDetails(iBOMId, WBizLogics.CEnum.Action.VIEW, ref oTools);
                oBOMDetails.MdiParent = this.MdiParent;
                oBOMDetails.WindowState = FormWindowState.Normal;
                // The filtered copy reaches the BOM form as its WorkflowData.
                oBOMDetails.WorkflowData = oDsWF;
                oBOMDetails.ShowDialog();
                oBOMDetails.Dispose();
            }
            catch (System.Exception exc)
            {
                // The user sees the fixed message M_1647 rather than the exception text. The
                // exception details go only to the log.
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1647"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDsObjects = null;
                oDsWF = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the part details dialog, found by OBJECT_ID alone.
        /// </summary>
        private void ShowPARTDetails(System.Data.DataRow[] oCurRow)
        {
            System.Data.DataSet oDsObjects = new System.Data.DataSet();
            Cursor.Current = Cursors.WaitCursor;
            int iPrtId = 0;
            int iRoutingId = 0;
            int iRoutingSubId = 0;
            System.Data.DataSet oDsWF = new System.Data.DataSet();
            try
            {
                oDsObjects.Merge(oCurRow);
                oDsObjects.AcceptChanges();

                iPrtId = Convert.ToInt32(oCurRow[0]["OBJECT_ID"].ToString());
                iRoutingId = Convert.ToInt32(oCurRow[0]["ROUTING_ID"].ToString());
                iRoutingSubId = Convert.ToInt32(oCurRow[0]["ROUTING_SUB_ID"].ToString());

                oDsObjects.Tables[0].DefaultView.RowFilter = "OBJECT_ID=" + iPrtId + " And  ROUTING_ID =" + iRoutingId + " And ROUTING_SUB_ID = " + iRoutingSubId;
                oDsWF.Tables.Add(oDsObjects.Tables[0].DefaultView.ToTable());
                oDsObjects.Tables[0].DefaultView.RowFilter = "";
                PartMaster.frmPartDetails frmPartDetails;
                // The form receives only the part id and Tools.
                frmPartDetails = new PartMaster.frmPartDetails(iPrtId, ref oTools);
                frmPartDetails.MdiParent = this.MdiParent;
                frmPartDetails.WindowState = FormWindowState.Normal;
                frmPartDetails.ShowDialog();
                frmPartDetails.Dispose();

            }
            catch (System.Exception exc)
            {
                // The user sees the fixed message M_1658. The exception itself is only logged.
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1658"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                oDsObjects = null;
                oDsWF = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the type filter with the object types that can appear in the list.
        /// </summary>
        private void ActivateSearchFor()
        {
            try
            {
                tsmSearchFor.Visible = true;
                tsmSearchFor.Text = "";
                // The list is cleared first, so calling this again does not add duplicate entries.
                tsmSearchFor.Items.Clear();
                // The combo is sorted, so entries appear alphabetically whatever the add order:
                // All, BOM, Change Note, Change Request, Document, MOM, Part, Task.
                tsmSearchFor.Items.Add("All");
                tsmSearchFor.Items.Add("Document");
                tsmSearchFor.Items.Add("Task");
                tsmSearchFor.Items.Add("Change Request");
                tsmSearchFor.Items.Add("Change Note");
                tsmSearchFor.Items.Add("MOM");
                // Part and BOM are only offered when their modules are integrated, in line with
                // the double-click handling; the parameterless constructor has no Tools to ask.
                if (oTools != null && oTools.IntegratePart == 1) tsmSearchFor.Items.Add("Part");
                if (oTools != null && oTools.IntegrateBOM == 1) tsmSearchFor.Items.Add("BOM");

            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, " WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Filters the grid by object type, or shows every row for "All" or an empty choice.
        /// </summary>
        private void tsmSearchFor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Worked example: choosing "Task" sets RowFilter to OBJ_TYPE='Task'. The captions
                // added in ActivateSearchFor must match the OBJ_TYPE values for rows to survive
                // the filter.
                if (tsmSearchFor.Text.Trim() != "" && tsmSearchFor.Text.Trim()!="All")
                {
                    oDsSentItems.Tables[0].DefaultView.RowFilter = "OBJ_TYPE='" + tsmSearchFor.Text + "'";
                    // The grid gets a copy of the filtered rows made by ToTable. The source view
                    // keeps its filter until the next choice.
                    grdSentItems.DataSource = oDsSentItems.Tables[0].DefaultView.ToTable().DefaultView;
                    grdSentItems.Refresh();
                    oDsSentItemsSearch = null;

                }
                else
                {
                    // A null RowFilter removes the filter, and the grid is rebound to the live
                    // view of oDsSentItems.
                    oDsSentItems.Tables[0].DefaultView.RowFilter = null;
                    grdSentItems.DataSource = oDsSentItems.Tables[0].DefaultView;
                    grdSentItems.Refresh();
                }
            }
            catch (Exception exc)
            {
                // Errors here are logged only, without a message box.
                oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, " WorkSpace");
            }
        }

        /// <summary>
        /// Click handler for every saved view that getView or UpdateViewToolStrip adds to the View
        /// menu. It applies that view's layout and preview setting.
        /// </summary>
        private void Get_View(object sender, EventArgs e)
        {
            int iRetVal = -1;
            string sErr = "";
            string sPath = "";
            string[] sSQLPath = new string[1];
            string[] sSQLViews = new string[2];
            string[] sSQLDefaultView = new string[2];
            string[] sSQLDefaultPreview = new string[2];
            DataSet oDs = new DataSet();
            DataSet oDsView = new DataSet();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The splitter first moves to the panel width set in Tools for views.
                spltMain.SplitterDistance = oTools.WSViewPanelWidth;
                Utilities.DocumentTools oDocTools = new Utilities.DocumentTools(ref oTools);
                int iPreviewPaneStatus;

                // Clears the marker on every menu item, matched by exact type name, so separators
                // are skipped. Only the clicked view then gets oBullet.
                for (int i = 0; i < tsmView.DropDownItems.Count; i++)
                {
                    if (tsmView.DropDownItems[i].GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                        tsmView.DropDownItems[i].Image = oBlankImage;
                }
                ((ToolStripMenuItem)sender).Image = oBullet;
                lblSelectedView.Text = "Workspace View: " + ((ToolStripMenuItem)sender).Text;
                // Tag carries the view's FILE_ID as text, and AccessibleName its VIEW_TYPE. Both
                // are set when the menu item is built.
                iViewFileId = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                iActiveView = Convert.ToInt32(((ToolStripMenuItem)sender).AccessibleName);


                sPath = oTools.LocalUserAppDataPath + "\\Cache\\CurrentWorkspaceView.xml";

                
                // The old cached layout is deleted before the copy, so a failed copy leaves no
                // file behind. SetCurrentViewLayout then keeps the grid's present layout instead
                // of restoring an older view.
                if (File.Exists(sPath)) File.Delete(sPath);
                iRetVal = oDocTools.Copy_File(iViewFileId, ref sPath, ref sErr);

                // iNoraml is 0 here unless set elsewhere, so the file just copied to
                // CurrentWorkspaceView.xml is restored.
                SetCurrentViewLayout();

                // The view's own stored flag decides the preview: 1 opens the pane and builds the
                // preview, and any other value closes it. Unlike DispalyPreview, this path does
                // not write the choice to WS_USER_DEFAULT_VIEWS.
                iPreviewPaneStatus = oDocTools.GetViewsPreviewPaneStatus(iViewFileId, ref sErr);
                if (iPreviewPaneStatus == 1)
                {
                    pWF.Visible = true;
                    iDisplayWorkflowPane = 1;
                    spltMain.Panel2Collapsed = false;
                    ShowWorkflowPane();
                    iWSPreview = (int)Shared.Tools.BOOLEAN.TRUE;
                    tsmPreviewOnOff.Text = "Preview Off";
                    tsmPreviewOnOff.ToolTipText = "Click here to turn off the preview.";
                }
                else
                {
                    pWF.Visible = false;
                    spltMain.Panel2Collapsed = true;
                    iDisplayWorkflowPane = 0;
                    iWSPreview = (int)Shared.Tools.BOOLEAN.FALSE;
                    tsmPreviewOnOff.Text = "Preview On";
                    tsmPreviewOnOff.ToolTipText = "Click here to turn on the preview.";
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, " WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Restores gridView1's layout from a cached XML file. A missing file leaves the layout as
        /// it is, and errors are swallowed.
        /// </summary>
        private void SetCurrentViewLayout()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string path = "";

                // iNoraml works as a one-shot flag. When it is 1, the designer snapshot saved by
                // InitailOperation is restored and the flag drops back to 0, so the next call
                // reads the current-view file.
                if (iNoraml == 1)
                {
                    path = oTools.LocalUserAppDataPath + "\\Cache\\NormalSentWorkspaceView.xml";
                    iNoraml = 0;
                }
                else
                {
                    path = oTools.LocalUserAppDataPath + "\\Cache\\CurrentWorkspaceView.xml";
                }
                if (File.Exists(path))
                {
                    gridView1.RestoreLayoutFromXml(path);
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the saved-view part of the View menu and finds the user's default view. Public
        /// views come first, then the user's private views, each group after its own separator.
        /// </summary>
        private void getView()
        {
            int iRetVal = -1;
            string sErr = "";
            string sPath = "";
            string[] sSQL = new string[3];
            string[] sSQLPath = new string[2];
            string[] sSQLDefaultView = new string[1];
            string[] sSQLDefaultPreview = new string[2];
            DataSet oDs = new DataSet();
            DataSet dsViewFileID = new DataSet();
            DataSet dsViewFileLayout = new DataSet();
            Utilities.DocumentTools oDocTools;
            ToolStripItem tsiViewItem = null;

            try
            {
                // Every query here is limited to the Sent Items view type, SendItemWorkgroup.
                int iType = (int)Shared.Tools.FileFor.SendItemWorkgroup;

                oDocTools = new Utilities.DocumentTools(ref oTools);

                sPath = oTools.LocalUserAppDataPath + "\\Cache\\CurrentWorkspaceView.xml";
                // Clears the current-view cache, so no earlier view's layout can be restored by
                // mistake.
                if (File.Exists(sPath)) File.Delete(sPath);
                // The three statements run in one GetData call and fill tables 0, 1 and 2 in this
                // order. Table 0, the login's USER_MSTR view row, is only checked for being
                // non-empty further down.
                sSQL[0] = @"*,SELECT USER_MSTR.WBS_VIEW_FILE_ID, WS_VIEWS.VIEW_TYPE,WS_VIEWS.TYPE 
                        FROM USER_MSTR LEFT OUTER JOIN 
                             WS_VIEWS 
                        ON USER_MSTR.WBS_VIEW_FILE_ID = WS_VIEWS.FILE_ID 
                        WHERE USER_MSTR.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "'";
                // Public views of this type, whoever created them.
                sSQL[1] = "*,SELECT VIEW_NAME, FILE_ID,TYPE, VIEW_TYPE " +
                    "FROM WS_VIEWS " +
                    " WHERE  IS_PUBLIC=" + (int)Shared.Tools.BOOLEAN.TRUE + "" +
                    "  AND TYPE=" + iType + "";

                // Private views owned by the current login.
                sSQL[2] = "*,SELECT VIEW_NAME, FILE_ID,TYPE, VIEW_TYPE " +
                      "FROM WS_VIEWS " +
                      " WHERE  IS_PUBLIC=" + (int)Shared.Tools.BOOLEAN.FALSE + "" +
                  " AND LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + " '" +
                  " AND TYPE=" + iType + "";
  
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr);
                if (iRetVal != (int)Shared.Tools.Boolean.TRUE) throw new Exception(sErr);

                // Reads the user's default view for Sent Items and its preview flag.
                sSQLDefaultView[0] = @"*,SELECT FILE_ID,IS_WF_PANE  FROM WS_USER_DEFAULT_VIEWS WHERE LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "' AND TYPE=" + iType;
                try
                {
                    iRetVal = oTools.GetData(oTools.Native, sSQLDefaultView, ref dsViewFileID, ref sErr);
                    if (iRetVal != (int)Shared.Tools.Boolean.TRUE) throw new Exception(sErr);
                    // The cast needs FILE_ID to arrive as an Int32. A missing row or a DBNull
                    // throws, and the catch sets iViewFileId to -1 and logs the error.
                    iViewFileId = (int)dsViewFileID.Tables[0].Rows[0]["FILE_ID"];
                    // IS_WF_PANE lands in iShowWFPane, which SetSplitterDistance later reads. It
                    // stays -1 when the row is missing.
                    int.TryParse(dsViewFileID.Tables[0].Rows[0]["IS_WF_PANE"].ToString(), out iShowWFPane);
                }
                catch (System.Exception exc)
                {
                    iViewFileId = -1;
                    try
                    {
                        oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, " WorkSpace");
                    }
                    catch { }

                }


                // The menu is rebuilt only when the login has a USER_MSTR row. Otherwise the items
                // from any earlier pass stay.
                if (oDs != null && oDs.Tables.Count != 0 && oDs.Tables[0].Rows.Count != 0)
                {
                    for (int i = 0; i < tsmView.DropDownItems.Count; i++)
                    {
                        tsiViewItem = tsmView.DropDownItems[i];
                        // Removes every item whose Name lacks the kept prefixes. With the
                        // designer's items, Custom Views, Choose Columns and Default View stay,
                        // while Advanced View, both designer separators and all items added by
                        // earlier passes, whose Name is empty, are removed.
                        if (!tsiViewItem.Name.StartsWith("tsmView") && !tsiViewItem.Name.StartsWith("tsmNormal") && !tsiViewItem.Name.StartsWith("tsmChooseColumns") && !tsiViewItem.Name.StartsWith("tsmCustomViews") && !tsiViewItem.Name.StartsWith("tsmWFPane"))
                        {
                            tsmView.DropDownItems.Remove(tsiViewItem);
                            // Removal shifts later items down one place, so the index steps back
                            // to look at the item that moved into slot i.
                            i--;
                        }
                    }


                    if (oDs.Tables[1].Rows.Count > 0)
                    {
                        // Each non-empty group gets a separator before its first item.
                        tsmView.DropDownItems.Add(new ToolStripSeparator());
                        foreach (DataRow oRow in oDs.Tables[1].Rows)
                        {
                            tsiViewItem = new ToolStripMenuItem();
                            tsiViewItem.Tag = oRow["FILE_ID"].ToString();
                            tsiViewItem.AccessibleName = oRow["VIEW_TYPE"].ToString();
                            // The item whose FILE_ID equals the default view gets the bullet, and
                            // its name goes into the Details label.
                            if (iViewFileId == Convert.ToInt32(oRow["FILE_ID"].ToString()))
                            {
                                tsiViewItem.Image = oBullet;
                                lblSelectedView.Text = "Workspace View: " + oRow["VIEW_NAME"].ToString();
                            }
                            else
                            {
                                tsiViewItem.Image = oBlankImage;
                            }
                            tsiViewItem.Text = oRow["VIEW_NAME"].ToString();
                            // Every view item shares Get_View, which tells views apart by the
                            // item's Tag.
                            tsiViewItem.Click += new EventHandler(Get_View);
                            tsmView.DropDownItems.Add(tsiViewItem);
                        }
                    }
                    if (oDs.Tables[2].Rows.Count > 0)
                    {
                        tsmView.DropDownItems.Add(new ToolStripSeparator());
                        foreach (DataRow oRow in oDs.Tables[2].Rows)
                        {
                            tsiViewItem = new ToolStripMenuItem();
                            tsiViewItem.Tag = oRow["FILE_ID"].ToString();
                            tsiViewItem.AccessibleName = oRow["VIEW_TYPE"].ToString();
                            if (iViewFileId == Convert.ToInt32(oRow["FILE_ID"].ToString()))
                            {
                                tsiViewItem.Image = oBullet;
                                lblSelectedView.Text = "Workspace View: " + oRow["VIEW_NAME"].ToString();
                            }
                            else
                            {
                                tsiViewItem.Image = oBlankImage;
                            }
                            tsiViewItem.Text = oRow["VIEW_NAME"].ToString();
                            tsiViewItem.Click += new EventHandler(Get_View);
                            tsmView.DropDownItems.Add(tsiViewItem);
                        }
                    }

                    // When no default view was found, the fixed Default View item is marked
                    // instead.
                    if(iViewFileId==-1)
                    {
                        tsmNormal.Image = oBullet;
                        lblSelectedView.Text = "Workspace View: Default View";
                    }
                }             

            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the user's default view on startup. With none, it applies the designer layout
        /// and the preview setting.
        /// </summary>
        private void GetDefaultView()
        {
            string[] sSQL = new string[2];
            string sErr = string.Empty;
            int iRetVal = -1;
            System.Data.DataSet oDs = new System.Data.DataSet();
            Utilities.DocumentTools oDocTools;
            int iFileId = 0;
            string sPath = string.Empty;

            try
            {
                oDocTools = new Utilities.DocumentTools(ref oTools);

                // The Default View bullet is cleared first and set again only in the no-default
                // branch.
                tsmNormal.Image = oBlankImage;

                #region Get View File_Id
                try
                {
                    sSQL[0] = @"*,SELECT FILE_ID,IS_WF_PANE FROM WS_USER_DEFAULT_VIEWS WHERE LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "' AND TYPE=" + (int)Shared.Tools.FileFor.SendItemWorkgroup;
                    iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr);
                    if (iRetVal != (int)Shared.Tools.Boolean.TRUE) throw new Exception(sErr);
                    // The cast throws on a missing row or DBNull, and the catch turns that into
                    // iFileId -1.
                    iFileId = (int)oDs.Tables[0].Rows[0]["FILE_ID"];
                    // The stored IS_WF_PANE overwrites iWSPreview, so a saved preview preference
                    // beats the TRUE set in Load. The button caption follows the value.
                    int.TryParse(oDs.Tables[0].Rows[0]["IS_WF_PANE"].ToString(), out iWSPreview);

                    if (iWSPreview == (int)Shared.Tools.BOOLEAN.TRUE)
                    {
                        tsmPreviewOnOff.Text = "Preview Off";
                        tsmPreviewOnOff.ToolTipText = "Click here to turn off the preview.";
                    }
                    else if (iWSPreview == (int)Shared.Tools.BOOLEAN.FALSE)
                    {
                        tsmPreviewOnOff.Text = "Preview On";
                        tsmPreviewOnOff.ToolTipText = "Click here to turn on the preview.";
                    }
                }
                catch (System.Exception exc)
                {
                    iFileId = -1;
                    try
                    {
                        oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, " WorkSpace");
                    }
                    catch { }

                } 
                #endregion

                // Worked example: a stored FILE_ID of -1, as written by DispalyPreview's INSERT,
                // reaches this branch just like a missing row. Either way the user gets Default
                // View.
                if (iFileId == -1)
                {
                    tsmNormal.Image = oBullet;
                    lblSelectedView.Text = "Workspace View: Default View";
                    // Makes SetCurrentViewLayout restore NormalSentWorkspaceView.xml once.
                    iNoraml = 1;
                    SetCurrentViewLayout();
                    // Applies and stores the current iWSPreview, which opens or closes the preview
                    // pane.
                    DispalyPreview();
                }
                else
                {
                    sPath = oTools.LocalUserAppDataPath + "\\Cache\\CurrentWorkspaceView.xml";
                    if (File.Exists(sPath)) File.Delete(sPath);

                    // The layout is restored only when Copy_File does not return -1.
                    iRetVal = oDocTools.Copy_File(iFileId, ref sPath, ref sErr);
                    if (iRetVal != -1) SetCurrentViewLayout();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the save-view dialog for the current grid layout, then rebuilds the view menu so a
        /// new or renamed view shows up with its marker.
        /// </summary>
        private void saveView()
        {
            string path = "";
            try
            {
                iType = (int)Shared.Tools.FileFor.SendItemWorkgroup;
                path = oTools.LocalUserAppDataPath + "\\Cache\\CurrentWorkspaceView.xml";
                // The live layout is written to the cache file before the dialog opens, and its
                // path is passed to the dialog.
                gridView1.SaveLayoutToXml(path);
                iLoadedFor = (int)Shared.Tools.View.Save;
                // Opens the dialog in Save mode for the Sent Items view type. viActiveView and 0
                // are passed on unchanged.
                oSaveView = new Utilities.frmSaveView(ref oTools, viActiveView, iLoadedFor, iType, path, 0);

                // The dialog is told that preview is on only when iWSPreview is TRUE.
                if (iWSPreview == (int)Shared.Tools.BOOLEAN.TRUE)
                    oSaveView.PreviewEnabled = 1;
                oSaveView.ShowDialog();

                // iViewFileId takes the dialog's IViewFileID whenever Default View or Advanced
                // View still shows a non-blank image, or the dialog returned a positive id.
                if (tsmNormal.Image != oBlankImage || tsmAdvancedView.Image != oBlankImage || oSaveView.IViewFileID > 0)
                {
                    iViewFileId = oSaveView.IViewFileID;
                }

                // A positive id means a view was saved, so all markers are cleared before
                // UpdateViewToolStrip marks the matching item.
                if (oSaveView.IViewFileID > 0)
                {
                    ClearBulletImageFromView();
                }

                UpdateViewToolStrip();
            }
            catch
            {

            }
        }

        /// <summary>
        /// One-time setup called from Load. The order matters: the designer layout must be saved
        /// before getView and GetDefaultView can replace it with a stored one.
        /// </summary>
        private void InitailOperation()
        {
            string path = "";
            try
            {


                tsmView.Enabled = true;
                // Builds the popup for the Sent To column. It hosts rchtxtSentTo at 150 by 150
                // pixels, and DisplayDetails fills that box when the popup opens.
                DevExpress.XtraEditors.PopupContainerControl UsersControl = new DevExpress.XtraEditors.PopupContainerControl();
                rchtxtSentTo.Dock = DockStyle.Fill;
                UsersControl.Controls.Add(rchtxtSentTo);
                riPopupUsers.PopupControl = UsersControl;
                riPopupUsers.PopupControl.Width = 150;
                riPopupUsers.PopupControl.Height = 150;

                path = oTools.LocalUserAppDataPath + "\\Cache\\NormalSentWorkspaceView.xml";

                // The designer image of Default View becomes the marker used across the whole View
                // menu. It must be captured before getView places it on other items.
                oBullet = tsmNormal.Image;
                // Snapshot of the untouched designer layout. tsmNormal_Click and the no-default
                // path restore it.
                gridView1.SaveLayoutToXml(path);
                getView();
                GetDefaultView();
                // Selecting "All" raises SelectedIndexChanged, which binds the grid to the
                // unfiltered view.
                tsmSearchFor.SelectedItem = "All";

            }
            catch { }
        }


        /// <summary>
        /// Custom Views opens the save dialog through saveView.
        /// </summary>
        private void tsmCustomViews_Click(object sender, EventArgs e)
        {
            saveView();
        }

        /// <summary>
        /// Opens the grid's column chooser; errors are ignored.
        /// </summary>
        private void tsmChooseColumns_Click(object sender, EventArgs e)
        {
            try
            {
                this.gridView1.ColumnsCustomization();
            }
            catch { }
        }


        /// <summary>
        /// Switches back to the designer layout, then forces grouping by Send On in newest-first
        /// order and limits the splitter width.
        /// </summary>
        private void tsmNormal_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                spltMain.SplitterDistance = oTools.WSViewPanelWidth;
                // Clears the marker on every menu item, then marks Default View.
                for (int i = 0; i < tsmView.DropDownItems.Count; i++)
                {
                    if (tsmView.DropDownItems[i].GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                        tsmView.DropDownItems[i].Image = oBlankImage;
                }
                tsmNormal.Image = oBullet;
                lblSelectedView.Text = "Workspace View: Default View";

                // One-shot flag, so the next SetCurrentViewLayout reads the designer snapshot.
                iNoraml = 1;
                SetCurrentViewLayout();

                // Ungroups from the last grouped column to the first. Each UnGroup shrinks
                // GroupedColumns, so with a GroupCount of 2 the loop takes index 1 and then index
                // 0.
                for (int i = gridView1.GroupCount - 1; i >= 0; i--)
                {
                    gridView1.GroupedColumns[i].UnGroup();
                }
                // Leaves exactly one grouping, by Send On, newest first, matching the designer's
                // sort.
                gcSendON.GroupIndex = 0;
                gcSendON.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

                // The splitter is moved back only when it sits beyond the Default View width in
                // Tools.
                if (spltMain.SplitterDistance > oTools.WSDefaultView_WFPaneWidth) spltMain.SplitterDistance = oTools.WSDefaultView_WFPaneWidth;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the marker from every menu item, matched by exact type name, so separators are
        /// skipped.
        /// </summary>
        private void ClearBulletImageFromView()
        {
            for (int i = 0; i < tsmView.DropDownItems.Count; i++)
            {
                if (tsmView.DropDownItems[i].GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                    tsmView.DropDownItems[i].Image = oBlankImage;
            }

        }


        /// <summary>
        /// Rebuilds the saved-view items after a save. It runs the same three queries as getView
        /// but keeps iViewFileId instead of reading the default view again.
        /// </summary>
        private void UpdateViewToolStrip()
        {
            int iRetVal = -1;
            string sErr = "";
            string sPath = "";
            string[] sSQL = new string[3];
            DataSet oDs = new DataSet();
            Utilities.DocumentTools oDocTools;
            ToolStripItem tsiViewItem = null;
            try
            {
                oDocTools = new Utilities.DocumentTools(ref oTools);
                sPath = oTools.LocalUserAppDataPath + "\\Cache\\CurrentWorkspaceView.xml";
                // The current-view cache file is deleted at the start of the rebuild.
                if (File.Exists(sPath)) File.Delete(sPath);
                sSQL[0] = @"*,SELECT USER_MSTR.WBS_VIEW_FILE_ID, WS_VIEWS.VIEW_TYPE,WS_VIEWS.TYPE 
                        FROM USER_MSTR LEFT OUTER JOIN 
                             WS_VIEWS 
                        ON USER_MSTR.WBS_VIEW_FILE_ID = WS_VIEWS.FILE_ID 
                        WHERE USER_MSTR.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "'";
                sSQL[1] = "*,SELECT VIEW_NAME, FILE_ID,TYPE, VIEW_TYPE " +
                    "FROM WS_VIEWS " +
                    " WHERE  IS_PUBLIC=" + (int)Shared.Tools.BOOLEAN.TRUE + "" +
                    "  AND TYPE=" + (int)Shared.Tools.FileFor.SendItemWorkgroup + "";

                sSQL[2] = "*,SELECT VIEW_NAME, FILE_ID,TYPE, VIEW_TYPE " +
              "FROM WS_VIEWS " +
              " WHERE  IS_PUBLIC=" + (int)Shared.Tools.BOOLEAN.FALSE + "" +
              " AND LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + " '" +
                  " AND TYPE=" + (int)Shared.Tools.FileFor.SendItemWorkgroup + "";

                // Tables 0 to 2 come back in the same order as in getView. A failed call throws,
                // and the empty catch ends the rebuild.
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr);
                if (iRetVal != (int)Shared.Tools.Boolean.TRUE) throw new Exception(sErr);

                if (oDs != null && oDs.Tables.Count != 0 && oDs.Tables[0].Rows.Count != 0)
                {
                    for (int i = 0; i < tsmView.DropDownItems.Count; i++)
                    {
                        tsiViewItem = tsmView.DropDownItems[i];
                        // Same pruning as in getView, with "workspaceViewToolStripMenuItem" also
                        // among the kept name prefixes.
                        if (!tsiViewItem.Name.StartsWith("tsmView") && !tsiViewItem.Name.StartsWith("tsmNormal") && !tsiViewItem.Name.StartsWith("tsmChooseColumns") && !tsiViewItem.Name.StartsWith("tsmCustomViews") && !tsiViewItem.Name.StartsWith("workspaceViewToolStripMenuItem") && !tsiViewItem.Name.StartsWith("tsmWFPane"))
                        {
                            tsmView.DropDownItems.Remove(tsiViewItem);
                            i--;
                        }
                    }

                    if (oDs.Tables[1].Rows.Count > 0)
                    {
                        tsmView.DropDownItems.Add(new ToolStripSeparator());
                        foreach (DataRow oRow in oDs.Tables[1].Rows)
                        {
                            tsiViewItem = new ToolStripMenuItem();
                            tsiViewItem.Tag = oRow["FILE_ID"].ToString();
                            tsiViewItem.AccessibleName = oRow["VIEW_TYPE"].ToString();
                            // The item whose FILE_ID equals iViewFileId, set by saveView from the
                            // dialog, gets the bullet and the label text.
                            if (iViewFileId == Convert.ToInt32(oRow["FILE_ID"].ToString()))
                            {
                                tsiViewItem.Image = oBullet;
                                lblSelectedView.Text = "Workspace View: " + oRow["VIEW_NAME"].ToString();
                            }
                            else
                            {
                                tsiViewItem.Image = oBlankImage;
                            }
                            tsiViewItem.Text = oRow["VIEW_NAME"].ToString();
                            tsiViewItem.Click += new EventHandler(Get_View);
                            tsmView.DropDownItems.Add(tsiViewItem);
                        }
                    }
                    if (oDs.Tables[2].Rows.Count > 0)
                    {
                        tsmView.DropDownItems.Add(new ToolStripSeparator());
                        foreach (DataRow oRow in oDs.Tables[2].Rows)
                        {
                            tsiViewItem = new ToolStripMenuItem();
                            tsiViewItem.Tag = oRow["FILE_ID"].ToString();
                            tsiViewItem.AccessibleName = oRow["VIEW_TYPE"].ToString();
                            if (iViewFileId == Convert.ToInt32(oRow["FILE_ID"].ToString()))
                            {
                                tsiViewItem.Image = oBullet;
                                lblSelectedView.Text = "Workspace View: " + oRow["VIEW_NAME"].ToString();
                            }
                            else
                            {
                                tsiViewItem.Image = oBlankImage;
                            }
                            tsiViewItem.Text = oRow["VIEW_NAME"].ToString();
                            tsiViewItem.Click += new EventHandler(Get_View);
                            tsmView.DropDownItems.Add(tsiViewItem);
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Shows a cell tooltip only over Message cells, taking its text from the row's
        /// TASK_FOR_NEXT_STAGE column.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                string sMessage = string.Empty;
                if (e.SelectedControl == this.grdSentItems)
                {

                    DataRow oRow;
                    object info_value;
                    DevExpress.Utils.ToolTipControlInfo fControlInfo = null;

                    // No tooltip is shown when the mouse is not over a GridView.
                    DevExpress.XtraGrid.Views.Grid.GridView gView = this.grdSentItems.GetViewAt(e.ControlMousePosition) as DevExpress.XtraGrid.Views.Grid.GridView;

                    if (gView == null) return;

                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gView.CalcHitInfo(e.ControlMousePosition);

                    if (hitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                    {
                        if (hitInfo.Column == gcMessage)
                        {
                            // Every Message cell uses the same identity object, the HitTest text,
                            // and only the text changes from row to row.
                            info_value = hitInfo.HitTest.ToString();
                            oRow = gView.GetDataRow(hitInfo.RowHandle);
                            // The tooltip text stays empty when the row is missing or
                            // TASK_FOR_NEXT_STAGE is empty.
                            if (oRow != null && oRow["TASK_FOR_NEXT_STAGE"].ToString() != string.Empty) sMessage = oRow["TASK_FOR_NEXT_STAGE"].ToString();
                            fControlInfo = new DevExpress.Utils.ToolTipControlInfo(info_value, sMessage);
                            e.Info = fControlInfo;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the Sent To popup before it opens. It reads the first selected row, which need not
        /// be the clicked cell.
        /// </summary>
        private void riPopupUsers_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataRow[] odr = null;
            int RunID = -1;
            int RoutingID = -1;
            try
            {
                int[] irowId;
                irowId = (grdSentItems.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (irowId == null) return;
                if (irowId.Length > 0)
                {
                    odr = new DataRow[irowId.Length];
                    odr[0] = (grdSentItems.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(irowId[0]);
                    // Rows without a ROUTING_ID get no popup.
                    if (odr[0]["ROUTING_ID"].ToString() == string.Empty)
                    {
                        e.Cancel = true;
                        return;
                    }
                    RunID = Convert.ToInt32(odr[0]["RUN_ID"].ToString());
                    RoutingID = Convert.ToInt32(odr[0]["ROUTING_ID"].ToString());
                    // The recipient text is loaded only when both RUN_ID and ROUTING_ID are
                    // positive. Otherwise the box keeps whatever text it held before.
                    if (RunID > 0 && RoutingID > 0)
                    {
                        DisplayDetails(RunID, RoutingID);
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are shown with the Hand icon and logged under "AppLog".
                MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "AppLog");
                }
                catch { }

            }
        }

        /// <summary>
        /// Fills rchtxtSentTo with the text that GET_USER_DETAILS_STRING returns for the run and
        /// routing step.
        /// </summary>
        private void DisplayDetails(int RunId,int RoutingId)
        {
            try
            {
                DataSet ds = new DataSet();
                string[] sSQLs = new string[1];
                string sErrMsg = string.Empty;
                // Both integers are placed into the call text directly.
                sSQLs[0] = @"*,SELECT dbo.GET_USER_DETAILS_STRING(" + RunId + "," + RoutingId + ")";
                if (oTools.GetData(oTools.Native, sSQLs, ref ds, ref sErrMsg) == 1)
                {
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // A non-empty first cell becomes the box text. A failed query, no row or
                        // an empty string all lead to "No resources".
                        if (ds.Tables[0].Rows[0][0].ToString().Length > 0)
                        {
                            rchtxtSentTo.Text = ds.Tables[0].Rows[0][0].ToString();
                            return;
                        }
                    }
                }
                rchtxtSentTo.Text = "No resources";
            }
            catch
            {
                // Exceptions leave the box unchanged and are not reported.
                return;
            }

        }

        private void grdSentItems_Click(object sender, EventArgs e)
        {

        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Asks Tools to show help through its event.
            oTools.ShowHelp_Event();
        }

        #region "Preview Panel"
        /// <summary>
        /// Routing id shown in the preview at the moment. ShowWorkflowPane skips the rebuild while
        /// it matches the selection, and the handlers reset it to 0 to force a fresh preview.
        /// </summary>
        private int iRoutingID = 0;
        /// <summary>
        /// Preview form embedded in pWF and reused across selections. CachePreviewPages sets it to
        /// null, so it is rebuilt afterwards.
        /// </summary>
        private Workflow.frmWorkspacePreview ofWFPreview = null;
        /// <summary>
        /// True while the narrow one-column grid layout is active, so the full layout is saved only
        /// once.
        /// </summary>
        private bool bReduced = false;
        /// <summary>
        /// Page, zoom and splitter state copied into each new preview and saved on closing. They
        /// start from the cache read in Load.
        /// </summary>
        private string sMainPage = string.Empty;
        private string sSubPage = string.Empty;
        private string sSpliterDis = string.Empty;
        private string sNavBarStatus = string.Empty;
        private string iWFZoom = string.Empty;
        private string sInternalSpliterDistance = string.Empty;
        /// <summary>
        /// Builds or updates the embedded workflow preview for the single selected row. It does
        /// nothing while preview is off.
        /// </summary>
        private void ShowWorkflowPane()
        {
            int iRetVal = -1;
            string sErrMsg = string.Empty;
            string sObjType = string.Empty;
            string sRefNo = string.Empty;
            string sObjectName = string.Empty;
            bool bHasWF = false;
            int iWFExecId = 0;
            int ObjId = 0;
            Workflow.cWorkFlow oGateway;
            DevExpress.XtraGrid.Views.Grid.GridView gvSentItems = null;
            DataRow oRowView = null;

            int[] irowId = null;
            DataRow[] oCurRow = null;
            DataSet dsWorkSpaceDetails = new DataSet();
            int iTempOperationId = -1;
            int iTempRoutingId = -1;
            try
            {
                if (iWSPreview == (int)Shared.Tools.BOOLEAN.TRUE)
                {
                    // Reads the selection from the focused view, which may differ from gridView1.
                    irowId = (grdSentItems.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                    oCurRow = new DataRow[irowId.Length];

                    // Only a single selection gets a preview; several selected rows show a message
                    // instead. A negative handle is a group row, which has no workflow to preview.
                    if (irowId.Length == 1 && irowId[0] >= 0)
                    {
                        oCurRow[0] = (grdSentItems.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(irowId[0]);
                        dsWorkSpaceDetails.Merge(oCurRow);
                        gvSentItems = (DevExpress.XtraGrid.Views.Grid.GridView)grdSentItems.FocusedView;
                        oRowView = gvSentItems.GetDataRow(gvSentItems.GetSelectedRows()[0]);
                        if (oRowView != null)
                        {
                            int.TryParse(oRowView["OBJECT_ID"].ToString(), out ObjId);
                            if (oRowView.Table.Columns.Contains("ROUTING_ID"))
                                int.TryParse(oRowView["ROUTING_ID"].ToString(), out iTempRoutingId);

                            // Skips all work when the selected row belongs to the routing step
                            // already shown. Changing rows inside the same routing keeps the
                            // current preview.
                            if (iRoutingID == iTempRoutingId)
                                return;

                            sObjectName = oRowView["OBJECT_NO"].ToString();
                            sObjType = oRowView["OBJECT_TYPE"].ToString();
                            sRefNo = oRowView["OBJ_TYPE"].ToString();
                            oGateway = new Workflow.cWorkFlow(ref oTools);
                            // Asks whether the object has a workflow. A non-positive return leaves
                            // the pane as it is.
                            iRetVal = oGateway.HasWorkFlow(ObjId, sObjType, ref bHasWF, ref iWFExecId, ref sErrMsg);
                            if (iRetVal > 0)
                            {
                                // MOM items never get a preview. With a workflow they leave the
                                // pane untouched, and without one they get the message below.
                                if (bHasWF && sObjType!="MOM")
                                {
                                    // A single preview form is created on first use and filled
                                    // again for each new row.
                                    if (ofWFPreview == null) ofWFPreview = new Workflow.frmWorkspacePreview(ref oTools);
                                    ofWFPreview.oDsWFRouting = dsWorkSpaceDetails;
                                    ofWFPreview.iObjId = ObjId;
                                    ofWFPreview.sRefNo = sRefNo;
                                    ofWFPreview.sObjType = sObjType;
                                    ofWFPreview.iCalledFrom = "SENTiTEMS";
                                    // iTempOperationId is -1 in this method.
                                    ofWFPreview.isGuided = iTempOperationId;

                                    // Revision and version are passed only when the row holds
                                    // values. Otherwise the preview keeps those from its last
                                    // object.
                                    if (oRowView["INT_REV_NO"].ToString().Length > 0)
                                    {
                                        ofWFPreview.iObjRevNo = Convert.ToInt32(oRowView["INT_REV_NO"].ToString());
                                    }
                                    if (oRowView["VERSION_NO"].ToString().Length > 0)
                                    {
                                        ofWFPreview.iVersionNo = Convert.ToInt32(oRowView["VERSION_NO"].ToString());
                                    }

                                    // The workflow is loaded before the form is turned into a
                                    // borderless child of pWF.
                                    ofWFPreview.LoadWF();
                                    ofWFPreview.FormBorderStyle = FormBorderStyle.None;
                                    // A form can be placed inside a panel only after TopLevel is
                                    // set to false.
                                    ofWFPreview.TopLevel = false;
                                    if (!pWF.Visible) pWF.Visible = true;
                                    // Clears the message label or the earlier preview, so the
                                    // panel holds just the new one.
                                    pWF.Controls.Clear();
                                    ofWFPreview.Parent = pWF;
                                    ofWFPreview.Dock = DockStyle.Fill;
                                    // Restores the remembered page, sub page, zoom and inner
                                    // splitter. For a new form these come from Load's cache read.
                                    ofWFPreview.SelectedPreviewPageMain = sMainPage;
                                    ofWFPreview.SelectedPreviewPageSub = sSubPage;
                                    ofWFPreview.WFZoom = iWFZoom;
                                    ofWFPreview.SplitterDistance = sInternalSpliterDistance;
                                    ofWFPreview.Show();
                                    ofWFPreview.BringToFront();
                                }
                                else if (!bHasWF)
                                {
                                    pWF.Controls.Clear();
                                    lblMessage.Parent = pWF;
                                    lblMessage.Text = "Selected item does not have a workflow.";
                                    lblMessage.Visible = true;
                                }
                            }
                        }
                    }
                    else if (irowId.Length > 1)
                    {
                        pWF.Controls.Clear();
                        lblMessage.Parent = pWF;
                        lblMessage.Text = "Multiple items selected. Can't display preview.";
                        lblMessage.Visible = true;
                    }
                }
                // The remembered routing id changes only for positive ids, so a row without
                // ROUTING_ID forces no later skip.
                if (iTempRoutingId > 0) iRoutingID = iTempRoutingId;
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "WorkSpace");
                }
                catch { }
                // The message box takes its caption from message M_7943 and appears only when the
                // exception has text.
                if (exc.Message.Length > 0)
                    MessageBox.Show(exc.Message, WMsg.MsgManager.GetMessage("M_7943"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Stores the current iWSPreview as the user's preview preference for Sent Items and opens
        /// or closes the pane to match. A value of -1 matches neither branch and changes nothing.
        /// </summary>
        private void DispalyPreview()
        {
            string[] sSQL = new string[1];
            string[] sMsg = null;
            int iRetVal = -1;
            string sErr = string.Empty;
            try
            {
                if (iWSPreview == (int)Shared.Tools.BOOLEAN.TRUE)
                {
                    tsmPreviewOnOff.Text = "Preview Off";
                    tsmPreviewOnOff.ToolTipText = "Click here to turn off the preview.";

                    // Updates IS_WF_PANE when the user already has a default-view row. Otherwise
                    // it inserts one with FILE_ID -1, which GetDefaultView later reads as Default
                    // View.
                    sSQL[0] = @"IF EXISTS( SELECT FILE_ID,IS_WF_PANE  FROM WS_USER_DEFAULT_VIEWS WHERE LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "' AND TYPE=" + (int)Shared.Tools.FileFor.SendItemWorkgroup + ") UPDATE WS_USER_DEFAULT_VIEWS SET IS_WF_PANE = 1"
                                + " WHERE LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "' AND TYPE=" + (int)Shared.Tools.FileFor.SendItemWorkgroup
                                + " ELSE INSERT INTO WS_USER_DEFAULT_VIEWS (LOGIN_NAME,FILE_ID,IS_WF_PANE,TYPE )  VALUES ( N'" + oTools.CompileSQL(oTools.LoginName) + "',-1,1," + (int)Shared.Tools.FileFor.SendItemWorkgroup + ")";
                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sMsg, ref sErr);
                    // Only a return of -1 counts as failure. The exception then skips the pane
                    // changes and is only logged.
                    if (iRetVal == -1)
                    {
                        throw new Exception(sErr);
                    }
                    // Worked example: with the splitter at 400, pWF is hidden but Panel2 still
                    // opens. At 320 or less the panel is visible.
                    if (spltMain.SplitterDistance > 320)
                        pWF.Visible = false;
                    else
                        pWF.Visible = true;
                    spltMain.Panel2Collapsed = false;
                    iDisplayWorkflowPane = 1;
                    // The pane is set up before ShowWorkflowPane fills it for the selected row.
                    ShowWorkflowPane();
                }
                else if (iWSPreview == (int)Shared.Tools.BOOLEAN.FALSE)
                {
                    tsmPreviewOnOff.Text = "Preview On";
                    tsmPreviewOnOff.ToolTipText = "Click here to turn on the preview.";

                    sSQL[0] = @"IF EXISTS( SELECT FILE_ID,IS_WF_PANE  FROM WS_USER_DEFAULT_VIEWS WHERE LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "' AND TYPE=" + (int)Shared.Tools.FileFor.SendItemWorkgroup + ") UPDATE WS_USER_DEFAULT_VIEWS SET IS_WF_PANE = 0"
                            + " WHERE LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "' AND TYPE=" + (int)Shared.Tools.FileFor.SendItemWorkgroup
                            + " ELSE INSERT INTO WS_USER_DEFAULT_VIEWS (LOGIN_NAME,FILE_ID,IS_WF_PANE,TYPE )  VALUES ( N'" + oTools.CompileSQL(oTools.LoginName) + "',-1,0," + (int)Shared.Tools.FileFor.SendItemWorkgroup + ")";
                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sMsg, ref sErr);
                    if (iRetVal == -1)
                    {
                        throw new Exception(sErr);
                    }
                    // Switching preview off hides pWF and collapses the right panel.
                    pWF.Visible = false;
                    spltMain.Panel2Collapsed = true;
                    iDisplayWorkflowPane = 0;
                }
            }
            catch (Exception exc)
            {
                 try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, " SentItems");
                }
                catch { }
            }
        }

        /// <summary>
        /// Calls DispalyPreview with the current iWSPreview.
        /// </summary>
        private void tsmWFPane_Click(object sender, System.EventArgs e)
        {
            DispalyPreview();
        }
        #endregion

        /// <summary>
        /// Turns editing on for the Sent To column whenever the focused row changes. The designer
        /// leaves it off, and the recipients popup can open only when the cell can be edited.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                this.gcSentTo.ColumnEdit = this.riPopupUsers;
                this.gcSentTo.OptionsColumn.AllowEdit = true;
            }
            catch
            {
            }
        }


        /// <summary>
        /// Flips the preview flag and applies it. The initial -1 is never flipped.
        /// </summary>
        private void tsmPreviewOnOff_Click(object sender, EventArgs e)
        {
             if (iWSPreview == (int)Shared.Tools.BOOLEAN.TRUE)
             {
                 iWSPreview = (int)Shared.Tools.BOOLEAN.FALSE;
             }
             else if (iWSPreview == (int)Shared.Tools.BOOLEAN.FALSE)
             {
                 iWSPreview = (int)Shared.Tools.BOOLEAN.TRUE;
             }
             // Resetting the remembered routing id forces ShowWorkflowPane to rebuild even when
             // the same row stays selected.
             iRoutingID = 0;
             DispalyPreview();
        }

        /// <summary>
        /// The latest server result, replaced through the ref argument on each FillSendItems. The
        /// grid and the type filter both read table 0.
        /// </summary>
        DataSet oDsSentItems = new DataSet();
        Shared.Tools oTools = null;
        ChangeManagement.frmDCR oFrmCR = null;
        ChangeManagement.frmDCN oFrmCN = null;
        MOM.MOMTools oMomTools = null;


        private string sPrevSearchWord = string.Empty;
        private string sPrevSearchKey = string.Empty;
        DataSet oDsSentItemsSearch = new DataSet();
        string sSearchForid = string.Empty;
        /// <summary>
        /// -1 means not yet known. Load sets TRUE, and GetDefaultView may replace it with the
        /// stored IS_WF_PANE.
        /// </summary>
        int iWSPreview=-1;
        private Image oBlankImage = null; 
        int iType=0;
        /// <summary>
        /// Splitter position used when SetSplitterDistance opens the pane. Load overwrites the 320
        /// start value from the cache.
        /// </summary>
        private int iSpltDistance = 320;
        private int viActiveView = 0;
        private int iLoadedFor = 0;
        private int iDisplayWorkflowPane = 0;
        /// <summary>
        /// -1 until getView reads IS_WF_PANE. SetSplitterDistance treats any value other than TRUE
        /// or FALSE as no saved preference.
        /// </summary>
        private int iShowWFPane = -1;

        /// <summary>
        /// Keeps the preview in step with the grid selection.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                int[] irowId;
                irowId = (grdSentItems.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                // The first selected handle decides the case: a data row is previewed and a
                // negative group-row handle gets the message.
                if (iWSPreview == (int)Shared.Tools.BOOLEAN.TRUE && irowId.Length!=0)
                {
                    if (irowId[0] >= 0)
                    {
                        ShowWorkflowPane();
                        // Focus returns to the grid after the preview is built, so keyboard moves
                        // keep working on the list.
                        grdSentItems.FocusedView.Focus();
                    }
                    else
                    {
                        // Forgetting the routing id makes the next data row build a fresh preview.
                        iRoutingID = 0;
                        pWF.Controls.Clear();
                        lblMessage.Parent = pWF;
                        lblMessage.Visible = true;
                        lblMessage.Enabled = true;
                        lblMessage.Text = "No Preview Available.";
                    }
                }
                // An empty selection shows the message even when preview is off.
                if (irowId == null || irowId.Length == 0)
                {
                    iRoutingID = 0;
                    pWF.Controls.Clear();
                    lblMessage.Parent = pWF;
                    lblMessage.Visible = true;
                    lblMessage.Enabled = true;
                    lblMessage.Text = "No Preview Available.";
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, " Part");
                }
                catch { }
            }
        }

        /// <summary>
        /// Holds the selection saved before a refresh. It is created on the first save and dropped
        /// after the restore.
        /// </summary>
        private Utilities.GridViewRefreshHelper oGridFocusedRow = null;

        /// <summary>
        /// Called with true before a reload to save the selection, and with false afterwards to
        /// restore it.
        /// </summary>
        private void HandleGridFocusedRow(bool bIsBeforeRefresh)
        {
            try
            {
                if (bIsBeforeRefresh)
                {
                    if (oGridFocusedRow == null)
                        oGridFocusedRow = new Utilities.GridViewRefreshHelper(gridView1, oTools, "RUN_ID:ROUTING_ID:ROUTING_SUB_ID");
                    oGridFocusedRow.SaveSelectedRowInfo();
                }
                else if (!bIsBeforeRefresh)
                {
                    try
                    {
                        // The selection handler is detached during the restore, so restoring rows
                        // does not rebuild the preview. The finally block always attaches it
                        // again.
                        gridView1.SelectionChanged -= new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
                        if (oGridFocusedRow != null)
                            oGridFocusedRow.LoadSelectedRowInfo();
                    }
                    catch { }
                    finally
                    {
                        gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
                        // The helper is dropped, so the next refresh creates a fresh one.
                        oGridFocusedRow = null;
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "HandleGridFocusedRow", this.Name, " Workspace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Public; applies the preview-pane preference that getView read from the default-view row.
        /// </summary>
        public void SetSplitterDistance()
        {
            try
            {
                if (iShowWFPane == (int)Shared.Tools.BOOLEAN.FALSE)
                {
                    // Stored FALSE closes the right panel.
                    spltMain.Panel2Collapsed = true;
                    iDisplayWorkflowPane = 0;
                }
                else if (iShowWFPane == (int)Shared.Tools.BOOLEAN.TRUE)
                {
                    spltMain.Panel2Collapsed = false;
                    iDisplayWorkflowPane = 1;
                    // Stored TRUE opens the panel at the cached splitter position and builds the
                    // preview.
                    spltMain.SplitterDistance = iSpltDistance;
                    ShowWorkflowPane();
                }
                else
                {
                    // With no stored preference the panel closes and the navigation pane is
                    // expanded.
                    spltMain.Panel2Collapsed = true;
                    iDisplayWorkflowPane = 0;
                    nbcContainer.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "SetSplitterDistance", this.Name, "SentItems");
                }
                catch { }
            }
        }

        /// <summary>
        /// Switches the grid to a one-column layout when the left panel becomes narrower than the
        /// width in Tools, and back when it grows wider again.
        /// </summary>
        private void spltMain_Panel1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens while there is no data.
                if (oDsSentItems == null || oDsSentItems.Tables.Count <= 0 || oDsSentItems.Tables[0].Rows.Count <= 0) return;
                if (grdSentItems != null && gridView1 != null && gridView1.RowCount > 0)
                {
                    // Saves the full layout once, hides every column and shows only MERGE_MESSAGE,
                    // 75 pixels wide, in 35-pixel rows. bReduced prevents a second save that would
                    // overwrite the full layout.
                    if (spltMain.Panel1.Width < oTools.PanelWidth && bReduced == false)
                    {
                        gridView1.OptionsMenu.EnableColumnMenu = false;
                        gridView1.SaveLayoutToXml(Application.StartupPath + "\\SentItemsPreviewCache.xml");
                        bReduced = true;
                        gridView1.RowHeight = 35;
                        gridView1.OptionsView.ShowAutoFilterRow = false;

                        for (int i = 0; i < gridView1.Columns.Count; i++)
                        {
                            gridView1.Columns[i].VisibleIndex = -1;
                        }
                        gridView1.Columns["MERGE_MESSAGE"].Width = 75;
                        gridView1.Columns["MERGE_MESSAGE"].VisibleIndex = 0;
                       
                    }
                    else if (spltMain.Panel1.Width > oTools.PanelWidth && bReduced == true)
                    {
                        gridView1.OptionsMenu.EnableColumnMenu = true;
                        bReduced = false;
                        // A RowHeight of -1 returns to automatic row height.
                        gridView1.RowHeight = -1;
                        gridView1.OptionsView.ShowAutoFilterRow = true;
                        // The full layout comes back from the file saved when the panel was
                        // narrowed.
                        if (File.Exists(Application.StartupPath + "\\SentItemsPreviewCache.xml"))

                            gridView1.RestoreLayoutFromXml(Application.StartupPath + "\\SentItemsPreviewCache.xml");
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, " ", this.Name, " Document");
                }
                catch { }
            }
        }

        private void tsmExpandAll_Click(object sender, EventArgs e)
        {
            ExpandAllGroup();
        }

        private void tsmCollapseAll_Click(object sender, EventArgs e)
        {
            CollpaseAllGroup();
        }

        private void ExpandAllGroup()
        {

            // Groups are expanded only when the grid has rows.
            if (gridView1 != null && gridView1.RowCount > 0)
                gridView1.ExpandAllGroups();

        }
        private void CollpaseAllGroup()
        {
            // Groups are collapsed only when the grid has rows.
            if (gridView1 != null && gridView1.RowCount > 0)
                gridView1.CollapseAllGroups();
        }

        private void monbiCollapseAll_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            CollpaseAllGroup();
        }

        private void monbiExplandAll_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ExpandAllGroup();
        }

        /// <summary>
        /// Navigation-bar handler; errors are logged without a message box.
        /// </summary>
        private void monbiAddToTimeSheet_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                AddToTimeSheet();
            }
            catch (System.Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "monbiAddToTimeSheet_LinkClicked", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the time-sheet entry window for one selected task or document. The selected row is
        /// copied and given the column names the time sheet expects.
        /// </summary>
        private void AddToTimeSheet()
        {
            int iRetVal = -1;
            int iObjectId = -1;
            int iOrderId = -1;
            string sObjectType = string.Empty;
            string sObjTypeName = string.Empty;
            string sErr = string.Empty;
            DataSet odsSelectedItems = new DataSet();
            try
            {
                int[] irowId;
                // Selected rows are collected from the focused view and merged into one local
                // table.
                irowId = (grdSentItems.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (irowId.Length != 0)
                {
                    DataRow[] oCurRow = new DataRow[irowId.Length];

                    for (int j = 0; j < irowId.Length; j++)
                    {
                        oCurRow[j] = (grdSentItems.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(irowId[j]);
                    }
                    odsSelectedItems.Merge(oCurRow);
                    odsSelectedItems.AcceptChanges();
                }
                if (iRetVal == 0 || iObjectId == 0 || iOrderId == 0)
                {
                    return;
                }
                // With nothing selected, the DataSet has no table, so this access throws into the
                // catch, which only logs.
                if (odsSelectedItems.Tables[0].Rows.Count > 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2666"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                if (odsSelectedItems != null && odsSelectedItems.Tables.Count > 0 && odsSelectedItems.Tables[0].Rows.Count == 1)
                {
                    // A STATUS column is added when the copied rows lack one.
                    if (!odsSelectedItems.Tables[0].Columns.Contains("STATUS")) odsSelectedItems.Tables[0].Columns.Add("STATUS", typeof(int));
                    sObjectType = odsSelectedItems.Tables[0].Rows[0]["OBJECT_TYPE"].ToString();
                    sObjTypeName= odsSelectedItems.Tables[0].Rows[0]["OBJ_TYPE"].ToString();

                    // Only TSK and DOC rows can go to a time sheet. Any other type shows M_118
                    // followed by the type's display name.
                    if (sObjectType != "TSK" && sObjectType != "DOC")
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_118") + sObjTypeName + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    switch (sObjectType)
                    {
                        case Shared.NucleusEnumerators.ObjectType.TSK:                            
                            // Tasks need TASK_NAME, taken from OBJECT_DESC, and TASK_ID, taken
                            // from OBJECT_ID.
                            odsSelectedItems.Tables[0].Columns.Add("TASK_NAME", typeof(string));
                            odsSelectedItems.Tables[0].Columns.Add("TASK_ID", typeof(int));
                            odsSelectedItems.Tables[0].Rows[0]["TASK_NAME"] = odsSelectedItems.Tables[0].Rows[0]["OBJECT_DESC"];
                            odsSelectedItems.Tables[0].Rows[0]["TASK_ID"] = odsSelectedItems.Tables[0].Rows[0]["OBJECT_ID"];
                        break;

                        case Shared.NucleusEnumerators.ObjectType.DOC:
                        // Documents need IDOC_ID, taken from OBJECT_ID.
                        odsSelectedItems.Tables[0].Columns.Add("IDOC_ID", typeof(int));
                        odsSelectedItems.Tables[0].Rows[0]["IDOC_ID"] = odsSelectedItems.Tables[0].Rows[0]["OBJECT_ID"];
                        break;
                    } 
                    bool bIsWorkspaceObject = true, bDetailsNotInitiated = true;
                    Timesheet.frmWorkspaceDetails oTimesheetDetails = new Timesheet.frmWorkspaceDetails(bIsWorkspaceObject, odsSelectedItems, ref oTools);
                    oTimesheetDetails.StartPosition = FormStartPosition.CenterScreen;
                    oTimesheetDetails.MaximizeBox = true;
                    oTimesheetDetails.MinimizeBox = true;
                    Shared.UIOperations oUIOperation = new Shared.UIOperations();
                    // A return below 1 means no window with that title is open yet. The new window
                    // is then loaded and shown as an MDI child of the parent form's MDI parent.
                    if (oUIOperation.ShowExistingForm(oTimesheetDetails.Text) < 1)
                    {
                        Shared.UIOperations.Load(oTimesheetDetails.Text, oTimesheetDetails, ref bDetailsNotInitiated);
                        oTimesheetDetails.MdiParent = this.ParentForm.MdiParent;
                        oTimesheetDetails.WindowState = FormWindowState.Normal;
                        oTimesheetDetails.BringToFront();
                        oTimesheetDetails.Show();
                    }
                }
            }
            catch (System.Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "AddToTimeSheet", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                odsSelectedItems = null;
            }
        }

        /// <summary>
        /// Navigation-bar handler for Redirect; errors are logged only.
        /// </summary>
        private void monbiRecall_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                Recall();
            }
            catch (System.Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "monbiRecall_LinkClicked", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Reopens the send dialog for one selected item so it can be routed again, then reloads
        /// the list.
        /// </summary>
        private void Recall()
        {
            int iRetVal = -1;
            int iObjectId = -1;
            int iOrderId = -1;
            int iIsCompleted = -1;
            int iRecall = -1;
            int iIsWFTeamCreated = -1;
            string sObjectType = string.Empty;
            string sRefNo = string.Empty;
            string sErr = string.Empty;
            DataSet odsSelectedItems = new DataSet();
            WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
            try
            {
                int[] irowId;
                irowId = (grdSentItems.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (irowId.Length != 0)
                {
                    DataRow[] oCurRow = new DataRow[irowId.Length];

                    for (int j = 0; j < irowId.Length; j++)
                    {
                        oCurRow[j] = (grdSentItems.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(irowId[j]);
                    }
                    odsSelectedItems.Merge(oCurRow);
                    odsSelectedItems.AcceptChanges();
                }
                if (iRetVal == 0 || iObjectId == 0 || iOrderId == 0)
                {
                    return;
                }
                if (odsSelectedItems != null && odsSelectedItems.Tables.Count > 0 && odsSelectedItems.Tables[0].Rows.Count > 0)
                {
                    // All checks read the first selected row, and STATUS 1 is refused with M_4486.
                    int.TryParse(odsSelectedItems.Tables[0].Rows[0]["STATUS"].ToString(), out iIsCompleted);
                    sObjectType = odsSelectedItems.Tables[0].Rows[0]["OBJECT_TYPE"].ToString();
                    int.TryParse(odsSelectedItems.Tables[0].Rows[0]["OBJECT_ID"].ToString(), out iObjectId);
                    int.TryParse(odsSelectedItems.Tables[0].Rows[0]["WF_TEAM_ID"].ToString(), out iIsWFTeamCreated);
                    if (iIsCompleted == 1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4486"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // A WF_TEAM_ID of 1 is refused with M_3859.
                    if (iIsWFTeamCreated == 1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3859"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The count check runs after the first-row checks, so several rows are refused
                    // only when the first passes them.
                    if (odsSelectedItems.Tables[0].Rows.Count > 1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_2666"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (odsSelectedItems.Tables[0].Rows.Count == 1)
                    {
                        // The send dialog opens modally for the object's id and type, called from
                        // the workspace and starting on the PONUDERS tab.
                        Workflow.frmSendObject ofrmSend = new Workflow.frmSendObject(ref oTools);
                        ofrmSend.ObjectID = iObjectId;
                        ofrmSend.ObjectType = sObjectType;
                        ofrmSend.CalledFrom = Workflow.cWorkFlow.CalledFrom.WORKSPACE;
                        ofrmSend.DefaultTab = Workflow.cWorkFlow.DefaultWorkflowTab.PONUDERS;
                        ofrmSend.ShowDialog();
                        // Reloads after the dialog closes, whatever the user did in it.
                        FillSendItems();
                    }
                }
            }
            catch (System.Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "Recall()", this.Name, "WorkSpace");
                }
                catch { }
            }
            finally
            {
                odsSelectedItems = null;
            }
        }

        private void pWF_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Context-menu entry; errors are logged only.
        /// </summary>
        private void tsmAddTimeSheet_Click(object sender, EventArgs e)
        {
            try
            {
                AddToTimeSheet();
            }
            catch (System.Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "tsmAddTimeSheet_Click", this.Name, "WorkSpace");
                }
                catch { }
            }
        }

        /// <summary>
        /// Context-menu "Redirect" entry. Recall handles its own errors.
        /// </summary>
        private void tsmRecall_Click(object sender, EventArgs e)
        {
            Recall();
        }

        
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
        }

    }

}
