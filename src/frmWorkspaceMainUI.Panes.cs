/*
 * Shows one of several workspace panes inside the main form's container panel, choosing the pane
 * from a workspace kind and reusing a pane already built when it has not been disposed. ShowObject
 * switches on the kind; most branches build the pane on first use or after disposal, or else
 * refresh it when its timer fired while hidden or when the selected folder changed. Part and BOM
 * panes are handled by ShowPartDetails and ShowBOMDetails. The folder id last shown is kept in
 * iOldFolderId, which all panes share, so the folder comparison decides whether a reused pane
 * reloads. The two click handlers set the folder, window title and navbar groups and then call
 * ShowObject.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WBizLogics;
using WSecurity;
using Shared;
using Nucleus_GateWay;
using System.Linq;

namespace WorkSpace
{
	public partial class frmWorkspaceMainUI : Form
	{
        #region METHODS...


        /// <summary>
        /// Switches the container to the pane for oWobj. Most cases follow one pattern: record the
        /// pane in oTools.WSActiveForm, build the pane if its field is null or disposed (marking a
        /// first showing), otherwise refresh it as needed, then embed it borderless and docked in
        /// pnlContainer and show it. Any exception resets the cursor and is rethrown, so callers
        /// must handle errors; the click handlers below show them in a message box.
        /// </summary>
        private void ShowObject(Enumerators.WorkSpaceObjects oWobj)
        {
            // Scratch copy of a pane's data set, used only to test whether that pane already holds
            // rows; the Task, Document and Change Request cases reuse it.
            DataSet oDsTaskWorkspace = new DataSet();
            // Set when a pane is built in this call; SetSplitterDistance runs only in that case,
            // so a reused pane keeps the splitter position the user left.
            bool bIsFirstTime = false;
            try
            {
                // Wait cursor for the whole switch; it is put back to Default both after the
                // switch and in the catch block.
                Cursor.Current = Cursors.WaitCursor;
                switch (oWobj)
                {
                    case Enumerators.WorkSpaceObjects.Task_Workspace:
                        // WSActiveForm records which pane is active. Each case writes the code of
                        // its own pane. It is set before the pane is built so code that reads it
                        // during construction sees the new pane.
                        oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.Task_Workspace;

                        // Reset so that if the pane's own data set is null, the row check below
                        // sees a data set with no tables and reloads the details.
                        oDsTaskWorkspace = new DataSet();
                        if (oFrmTaskWorkspace == null)
                        {
                            // Built on first use with the object id and the shared tools and
                            // navbar controls, all passed by ref.
                            oFrmTaskWorkspace = new WorkBreakdown.frmTaskWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                            oFrmTaskWorkspace.AddMenuItem();
                            oFrmTaskWorkspace.SelectedFolderId = iSelectedFolderId;
                            bIsFirstTime = true;
                        }
                        else
                        {
                            // A pane the user closed is disposed while the field still references
                            // it, so it is rebuilt as on first use.
                            if (oFrmTaskWorkspace.IsDisposed)
                            {
                                oFrmTaskWorkspace = new WorkBreakdown.frmTaskWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                                oFrmTaskWorkspace.AddMenuItem();
                                oFrmTaskWorkspace.SelectedFolderId = iSelectedFolderId;
                                bIsFirstTime = true;
                            }
                            else
                            {
                                // Reused pane: the flag is set here and passed to the pane as
                                // OnLoad only when the folder changed.
                                bOnLoad = true;
                                oFrmTaskWorkspace.SelectedFolderId = iSelectedFolderId;

                                // When the pane's timer ticked while it was hidden, it refreshes
                                // now that it is shown again.
                                if (oFrmTaskWorkspace.bTimerTickedWhenNotActive)
                                    oFrmTaskWorkspace.AutoRefresh();
                                
                                // iOldFolderId holds the folder of the last pane shown by any
                                // case. Example: Task was shown on folder 2, then the Document
                                // pane on folder 3, now Task again on folder 2; iOldFolderId is 3,
                                // so this branch runs even though Task itself last showed folder
                                // 2.
                                if (iOldFolderId != iSelectedFolderId)
                                {
                                    oFrmTaskWorkspace.OnLoad = bOnLoad;
                                    // The layout is saved before the data work and restored after
                                    // it, so search activation and any reload do not lose the grid
                                    // layout.
                                    oFrmTaskWorkspace.SaveTemporaryLayout();

                                    if (oFrmTaskWorkspace.oDSTaskWorkspace != null)
                                    {
                                        // DataSet.Copy duplicates structure and rows, so the check
                                        // below reads a copy and leaves the pane's own data set
                                        // alone.
                                        oDsTaskWorkspace = oFrmTaskWorkspace.oDSTaskWorkspace.Copy();
                                    }
                                    // Details are reloaded only when the pane has no rows.
                                    // Example: a first table holding 12 rows keeps the current
                                    // data; no tables, or a first table with 0 rows, calls
                                    // DisplayTaskWorkspaceDetails.
                                    if (oDsTaskWorkspace != null && oDsTaskWorkspace.Tables.Count > 0 && oDsTaskWorkspace.Tables[0].Rows.Count > 0)
                                    { }
                                    else
                                    {
                                        oFrmTaskWorkspace.DisplayTaskWorkspaceDetails();
                                    }

                                    // Runs on every folder change, whether or not the details were
                                    // reloaded above.
                                    oFrmTaskWorkspace.ActivateTaskSearch(Search.CommomSearch.SearhModule.AllTask_More_Search, false);
                                    
                                    oFrmTaskWorkspace.LoadTemporaryLayout();
                                }
                            }
                        }

                        // Embedding steps shared by most cases.
                        oFrmTaskWorkspace.monbgDetail.Visible = true;
                        // A form must stop being top-level before its Parent can be set to a
                        // control; setting Parent on a top-level form throws.
                        oFrmTaskWorkspace.TopLevel = false;
                        oFrmTaskWorkspace.FormBorderStyle = FormBorderStyle.None;
                        oFrmTaskWorkspace.Parent = this.pnlContainer;
                        oFrmTaskWorkspace.Dock = DockStyle.Fill;
                        oFrmTaskWorkspace.BringToFront();
                        // Repaints the host after the pane is docked and brought forward, before
                        // the pane is shown.
                        Refresh();
                        // Activate is called both before and after Show for this pane.
                        oFrmTaskWorkspace.Activate();
                        oFrmTaskWorkspace.Show();
                        oFrmTaskWorkspace.Activate();
                        // Stored after showing so the next call compares against the folder now
                        // displayed.
                        iOldFolderId = iSelectedFolderId;
                        // Called after docking and showing, so the splitter is set on the pane at
                        // its docked size.
                        if (bIsFirstTime) { oFrmTaskWorkspace.SetSplitterDistance(); }
                        break;
                    // Same pattern as Task, with iInitialCount also passed in; on reuse it is
                    // updated only when the folder changed.
                    case Enumerators.WorkSpaceObjects.Document_Workspace:
                        oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.Document_Workspace;

                        oDsTaskWorkspace = new DataSet();
                        if (oFrmDocWorkspace == null)
                        {
                            oFrmDocWorkspace = new Document.frmDocumentWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                            oFrmDocWorkspace.AddMenuItem();
                            oFrmDocWorkspace.iInitialCount = iInitialCount; ;
                            oFrmDocWorkspace.SelectedFolderId = iSelectedFolderId;
                            bIsFirstTime = true;
                        }
                        else
                        {
                            if (oFrmDocWorkspace.IsDisposed)
                            {
                                oFrmDocWorkspace = new Document.frmDocumentWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                                oFrmDocWorkspace.AddMenuItem();
                                oFrmDocWorkspace.iInitialCount = iInitialCount;
                                oFrmDocWorkspace.SelectedFolderId = iSelectedFolderId;
                                bIsFirstTime = true;
                            }
                            else 
                            {
                                bOnLoad = true;
                                oFrmDocWorkspace.SelectedFolderId = iSelectedFolderId;

                                if (oFrmDocWorkspace.bTimerTickedWhenNotActive)
                                    oFrmDocWorkspace.AutoRefreshWS();
                                
                                if (iOldFolderId != iSelectedFolderId)
                                {
                                    oFrmDocWorkspace.iInitialCount = iInitialCount;
                                    oFrmDocWorkspace.SaveTemporaryLayout();

                                    if (oFrmDocWorkspace.oDsDocuments != null)
                                    {
                                        oDsTaskWorkspace = oFrmDocWorkspace.oDsDocuments.Copy();
                                    }
                                    if (oDsTaskWorkspace != null && oDsTaskWorkspace.Tables.Count > 0 && oDsTaskWorkspace.Tables[0].Rows.Count > 0)
                                    { }
                                    else
                                    {
                                        // Called with a null table and false when the copied
                                        // document data set has no rows in its first table.
                                        oFrmDocWorkspace.DisplayWorkspaceDetails((DataTable)null, false);
                                    }

                                    oFrmDocWorkspace.LoadTemporaryLayout();
                                }
                            }
                        }

                        oFrmDocWorkspace.monbgDetail.Visible = true;
                        oFrmDocWorkspace.TopLevel = false;
                        oFrmDocWorkspace.FormBorderStyle = FormBorderStyle.None;
                        oFrmDocWorkspace.Parent = this.pnlContainer;
                        oFrmDocWorkspace.Dock = DockStyle.Fill;
                        oFrmDocWorkspace.BringToFront();
                        Refresh();
                        oFrmDocWorkspace.Show();
                        oFrmDocWorkspace.Activate();
                        if (bIsFirstTime) { oFrmDocWorkspace.SetSplitterDistance(); }
                        iOldFolderId = iSelectedFolderId;
                        break;
                    // This pane takes no object id and has no timer check; on a folder change it
                    // always reloads, with the layout saved before and restored after.
                    case Enumerators.WorkSpaceObjects.Document_Button_Workspace:
                        oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.Document_Button_Workspace;
                        if (oFrmMyDocWorkspace == null)
                        {
                            oFrmMyDocWorkspace = new Document.frmMyDocumentWorkspace(ref oTools, ref nbcWorkspace, ref nbcContainer);
                            oFrmMyDocWorkspace.AddMenuItem();
                            oFrmMyDocWorkspace.SelectedFolderId = iSelectedFolderId;
                            // Unlike the Task and Document panes, this pane loads its details
                            // right after being built.
                            oFrmMyDocWorkspace.DisplayMyDocumentDetails();
                            bIsFirstTime = true;
                        }
                        else
                        {
                            if (oFrmMyDocWorkspace.IsDisposed)
                            {
                                oFrmMyDocWorkspace = new Document.frmMyDocumentWorkspace(ref oTools, ref nbcWorkspace, ref nbcContainer);
                                oFrmMyDocWorkspace.AddMenuItem();
                                oFrmMyDocWorkspace.SelectedFolderId = iSelectedFolderId;
                                oFrmMyDocWorkspace.DisplayMyDocumentDetails();
                                bIsFirstTime = true;
                            }
                            else
                            {
                                oFrmMyDocWorkspace.SelectedFolderId = iSelectedFolderId;

                                if (iOldFolderId != iSelectedFolderId)
                                {
                                    oFrmMyDocWorkspace.SaveTemporaryLayout();
                                    oFrmMyDocWorkspace.DisplayMyDocumentDetails();
                                    oFrmMyDocWorkspace.LoadTemporaryLayout();
                                }
                            }
                        }

                        oFrmMyDocWorkspace.monbgDetail.Visible = true;
                        oFrmMyDocWorkspace.TopLevel = false;
                        oFrmMyDocWorkspace.FormBorderStyle = FormBorderStyle.None;
                        oFrmMyDocWorkspace.Parent = this.pnlContainer;
                        oFrmMyDocWorkspace.Dock = DockStyle.Fill;
                        oFrmMyDocWorkspace.BringToFront();
                        Refresh();
                        oFrmMyDocWorkspace.Show();
                        oFrmMyDocWorkspace.Focus();
                        if (bIsFirstTime) { oFrmMyDocWorkspace.SetSplitterDistance(); }
                        iOldFolderId = iSelectedFolderId;
                        break;
                    // Same save, row check and restore as the Document case, using the pane's
                    // oDsCRWS set; a newly built pane also loads its details at once.
                    case Enumerators.WorkSpaceObjects.ChangeRequest_Workspace:
                           oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.ChangeRequest_Workspace;

                           oDsTaskWorkspace = new DataSet();
                           if (oFrmCRWorkspace == null)
                           {
                               oFrmCRWorkspace = new ChangeManagement.frmCRWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                               oFrmCRWorkspace.AddMenuItem();
                               oFrmCRWorkspace.SelectedFolderId = iSelectedFolderId;
                               oFrmCRWorkspace.DisplayCRDetails();
                               bIsFirstTime = true;
                           }
                           else
                           {
                               if (oFrmCRWorkspace.IsDisposed)
                               {
                                   oFrmCRWorkspace = new ChangeManagement.frmCRWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                                   oFrmCRWorkspace.AddMenuItem();
                                   oFrmCRWorkspace.SelectedFolderId = iSelectedFolderId;
                                   oFrmCRWorkspace.DisplayCRDetails();
                                   bIsFirstTime = true;
                               }
                               else
                               {
                                   oFrmCRWorkspace.SelectedFolderId = iSelectedFolderId;

                                   if (oFrmCRWorkspace.bTimerTickedWhenNotActive)
                                       oFrmCRWorkspace.AutoRefresh();
                                   
                                   if (iOldFolderId != iSelectedFolderId)
                                   {
                                       oFrmCRWorkspace.SaveTemporaryLayout();
                                       if (oFrmCRWorkspace.oDsCRWS != null)
                                       {
                                           oDsTaskWorkspace = oFrmCRWorkspace.oDsCRWS.Copy();
                                       }
                                       if (oDsTaskWorkspace != null && oDsTaskWorkspace.Tables.Count > 0 && oDsTaskWorkspace.Tables[0].Rows.Count > 0)
                                       { }
                                       else
                                       {
                                           oFrmCRWorkspace.DisplayCRDetails();
                                       }

                                       oFrmCRWorkspace.LoadTemporaryLayout();
                                   }
                               }
                           }

                           oFrmCRWorkspace.monbgDetail.Visible = true;
                           oFrmCRWorkspace.TopLevel = false;
                           oFrmCRWorkspace.FormBorderStyle = FormBorderStyle.None;
                           oFrmCRWorkspace.Parent = this.pnlContainer;
                           oFrmCRWorkspace.Dock = DockStyle.Fill;
                           oFrmCRWorkspace.BringToFront();
                           oFrmCRWorkspace.Show();
                           oFrmCRWorkspace.Focus();
                           if (bIsFirstTime) { oFrmCRWorkspace.SetSplitterDistance(); }
                           iOldFolderId = iSelectedFolderId;
                           break;
                    // On a folder change this pane reloads unconditionally, with no row check,
                    // between saving and restoring its layout.
                    case Enumerators.WorkSpaceObjects.ChangeNotice_Workspace:
                           oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.ChangeNotice_Workspace;

                           if (oFrmCNWorkspace == null)
                           {
                               oFrmCNWorkspace = new ChangeManagement.frmCNWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                               oFrmCNWorkspace.AddMenuItem();
                               oFrmCNWorkspace.SelectedFolderId = iSelectedFolderId;
                               oFrmCNWorkspace.DisplayCNWorkspaceDetails();
                               bIsFirstTime = true;
                           }
                           else
                           {
                               if (oFrmCNWorkspace.IsDisposed)
                               {
                                   oFrmCNWorkspace = new ChangeManagement.frmCNWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                                   oFrmCNWorkspace.AddMenuItem();
                                   oFrmCNWorkspace.SelectedFolderId = iSelectedFolderId;
                                   oFrmCNWorkspace.DisplayCNWorkspaceDetails();
                                   bIsFirstTime = true;
                               }
                               else
                               {
                                   oFrmCNWorkspace.SelectedFolderId = iSelectedFolderId;

                                   if (oFrmCNWorkspace.bTimerTickedWhenNotActive)
                                       oFrmCNWorkspace.AutoRefresh();
                                   
                                   if (iOldFolderId != iSelectedFolderId)
                                   {
                                       oFrmCNWorkspace.SaveTemporaryLayout();
                                       oFrmCNWorkspace.DisplayCNWorkspaceDetails();
                                       oFrmCNWorkspace.LoadTemporaryLayout();
                                   }
                               }
                           }

                           oFrmCNWorkspace.monbgDetail.Visible = true;
                           oFrmCNWorkspace.TopLevel = false;
                           oFrmCNWorkspace.FormBorderStyle = FormBorderStyle.None;
                           oFrmCNWorkspace.Parent = this.pnlContainer;
                           oFrmCNWorkspace.Dock = DockStyle.Fill;
                           oFrmCNWorkspace.BringToFront();
                           oFrmCNWorkspace.Show();
                           oFrmCNWorkspace.Focus();
                           if (bIsFirstTime) { oFrmCNWorkspace.SetSplitterDistance(); }
                           iOldFolderId = iSelectedFolderId;
                           break;
                    // No layout save or restore and no splitter setup here; a folder change just
                    // reloads the details.
                    case Enumerators.WorkSpaceObjects.MOM_Workspace:
                        oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.MOM_Workspace;
                        if (oFrmMOMWorkspace == null)
                        {
                            // The constructor used on first creation takes an extra -1 argument
                            // that the disposed-case constructor does not.
                            oFrmMOMWorkspace = new MOM.frmMOMWorkspace(iObjId, -1, ref oTools, ref nbcWorkspace);
                            oFrmMOMWorkspace.AddMenuItem();
                            oFrmMOMWorkspace.SelectedFolderId = iSelectedFolderId;
                            oFrmMOMWorkspace.DisplayMOMWorkspaceDetails();
                            bIsFirstTime = true;
                        }
                        else
                        {
                            if (oFrmMOMWorkspace.IsDisposed)
                            {
                                oFrmMOMWorkspace = new MOM.frmMOMWorkspace(iObjId, ref oTools, ref nbcWorkspace);
                                oFrmMOMWorkspace.AddMenuItem();
                                oFrmMOMWorkspace.SelectedFolderId = iSelectedFolderId;
                                oFrmMOMWorkspace.DisplayMOMWorkspaceDetails();
                                bIsFirstTime = true;
                            }
                            else
                            {
                                oFrmMOMWorkspace.SelectedFolderId = iSelectedFolderId;
                                if (iOldFolderId != iSelectedFolderId)
                                {
                                    oFrmMOMWorkspace.DisplayMOMWorkspaceDetails();
                                }
                            }
                        }

                        oFrmMOMWorkspace.monbgDetail.Visible = true;
                        oFrmMOMWorkspace.TopLevel = false;
                        oFrmMOMWorkspace.FormBorderStyle = FormBorderStyle.None;
                        oFrmMOMWorkspace.Parent = this.pnlContainer;
                        oFrmMOMWorkspace.Dock = DockStyle.Fill;
                        oFrmMOMWorkspace.BringToFront();
                        Refresh();
                        oFrmMOMWorkspace.Focus();
                        oFrmMOMWorkspace.Show();
                        oFrmMOMWorkspace.Focus();
                        iOldFolderId = iSelectedFolderId;
                        break;
                    // Builds and loads the pane on first use or after disposal; a reused pane only
                    // receives the new folder id in this method.
                    case Enumerators.WorkSpaceObjects.Submittal_Workspace:
                        oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.Submittal_Workspace;
                        if (oFrmSBTWorkspace == null)
                        {
                            oFrmSBTWorkspace = new Document.frmSubmittalWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                            oFrmSBTWorkspace.AddMenuItem();
                            oFrmSBTWorkspace.SelectedFolderId = iSelectedFolderId;
                            oFrmSBTWorkspace.DisplaySubmittalWS();
                            bIsFirstTime = true;
                        }
                        else
                        {
                            if (oFrmSBTWorkspace.IsDisposed)
                            {
                                oFrmSBTWorkspace = new Document.frmSubmittalWorkspace(iObjId, ref oTools, ref nbcWorkspace, ref nbcContainer);
                                oFrmSBTWorkspace.AddMenuItem();
                                oFrmSBTWorkspace.SelectedFolderId = iSelectedFolderId;
                                oFrmSBTWorkspace.DisplaySubmittalWS();
                                bIsFirstTime = true;
                            }
                            else
                            {
                                oFrmSBTWorkspace.SelectedFolderId = iSelectedFolderId;
                                if (iOldFolderId != iSelectedFolderId)
                                {
                                }
                            }
                        }

                        oFrmSBTWorkspace.monbgDetail.Visible = true;
                        oFrmSBTWorkspace.TopLevel = false;
                        oFrmSBTWorkspace.FormBorderStyle = FormBorderStyle.None;
                        oFrmSBTWorkspace.Parent = this.pnlContainer;
                        oFrmSBTWorkspace.Dock = DockStyle.Fill;
                        oFrmSBTWorkspace.BringToFront();
                        Refresh();
                        oFrmSBTWorkspace.Focus();
                        oFrmSBTWorkspace.Show();
                        oFrmSBTWorkspace.Focus();
                        iOldFolderId = iSelectedFolderId;
                        break;
                    // Part and BOM are delegated; those methods catch and show their own errors,
                    // so they do not reach this method's catch.
                    case Enumerators.WorkSpaceObjects.Part_Workspace:
                        oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.Part_Workspace;
                        ShowPartDetails();
                        break;
                    case Enumerators.WorkSpaceObjects.BOM_Workspace:
                        oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.BOM_Workspace;
                        ShowBOMDetails();
                        break;
                    // Outbox has no folder tracking, no detail-group visibility and no splitter
                    // setup.
                    case Enumerators.WorkSpaceObjects.Outbox:
                        oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.Outbox;
                        if (oFrmOutbox == null)
                        {
                            oFrmOutbox = new frmOutbox(ref oTools, ref nbcWorkspace);
                            oFrmOutbox.AddMenuItem();
                        }
                        // Checked after the null check, so a pane that was null is built once
                        // above and then skipped here as not disposed.
                        if (oFrmOutbox.IsDisposed)
                        {
                            oFrmOutbox = new frmOutbox(ref oTools, ref nbcWorkspace);
                            oFrmOutbox.AddMenuItem();
                        }

                        oFrmOutbox.TopLevel = false;
                        oFrmOutbox.FormBorderStyle = FormBorderStyle.None;
                        oFrmOutbox.Parent = this.pnlContainer;
                        oFrmOutbox.Dock = DockStyle.Fill;
                        oFrmOutbox.BringToFront();
                        oFrmOutbox.Show();
                        oFrmOutbox.Focus();
                        break;
                    // Sent items load on build only; a reused pane is shown as it is, and
                    // iOldFolderId is left unchanged.
                    case Enumerators.WorkSpaceObjects.SentItmes:
                        oTools.WSActiveForm = (int)Enumerators.WorkSpaceObjects.SentItmes;
                        if (oFrmSentItmes == null)
                        {
                            oFrmSentItmes = new frmSentItems( ref oTools, ref nbcWorkspace, ref nbcContainer)
                            ;
                            oFrmSentItmes.AddMenuItem();
                            oFrmSentItmes.FillSendItems();
                            bIsFirstTime = true;
                        }
                        if (oFrmSentItmes.IsDisposed)
                        {
                            oFrmSentItmes = new frmSentItems(ref oTools, ref nbcWorkspace, ref nbcContainer);
                            
                            oFrmSentItmes.AddMenuItem();
                            oFrmSentItmes.FillSendItems();
                            bIsFirstTime = true;
                        }

                        oFrmSentItmes.monbgDetail.Visible = true;
                        oFrmSentItmes.TopLevel = false;
                        oFrmSentItmes.FormBorderStyle = FormBorderStyle.None;
                        oFrmSentItmes.Parent = this.pnlContainer;
                        oFrmSentItmes.Dock = DockStyle.Fill;
                        oFrmSentItmes.BringToFront();
                        oFrmSentItmes.Show();
                        oFrmSentItmes.Focus();
                        if (bIsFirstTime) { oFrmSentItmes.SetSplitterDistance(); }
                        break;
                }

                // Reached only when the case finished without an exception; the catch block
                // handles the other path.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exp)
            {
                // Cursor reset before rethrowing so a failure does not leave the wait cursor
                // showing.
                Cursor.Current = Cursors.Default; 
                throw (exp);

            }
        }
        
        /// <summary>
        /// Shows the Part pane, reusing oFrmPartWorkspace when set. The reuse branch mirrors
        /// ShowObject: rebuild if disposed, otherwise auto-refresh and reload on folder change.
        /// When the field is null, the pane is built, embedded and loaded in one step. Errors are
        /// shown in a warning box rather than rethrown, so ShowObject's caller never sees them.
        /// </summary>
        private void ShowPartDetails()
        {
            // Marks a pane built in this call, so SetSplitterDistance runs only then.
            bool bEnableSettings = false;
            try
            {
                if (oFrmPartWorkspace != null)
                {
                    PartMaster.frmPartWorkspace frmPart = null;
                    // The stored field is cast to the Part pane type; a stored object of another
                    // type throws, which the catch turns into a warning.
                    frmPart = (PartMaster.frmPartWorkspace)oFrmPartWorkspace;
                    if (frmPart == null)
                    {
                        frmPart = new PartMaster.frmPartWorkspace(ref oTools, ref nbcWorkspace, ref nbcContainer);
                        frmPart.AddMenuItem();
                        frmPart.SelectedFolderId = iSelectedFolderId;

                        // With the intent of taking the layout from the xml file, it is necessary to
                        // populate the grid control with data before calling the LayoutTemporaryLayout method.
                        frmPart.DisplayPartDetails();
                        bEnableSettings = true;
                    }
                    // A closed pane is disposed but still referenced, so a new one is built and
                    // loaded.
                    if (frmPart.IsDisposed)
                    {
                        frmPart = new PartMaster.frmPartWorkspace(ref oTools, ref nbcWorkspace, ref nbcContainer);
                        frmPart.AddMenuItem();
                        frmPart.SelectedFolderId = iSelectedFolderId;

                        // With the intent of taking the layout from the xml file, it is necessary to
                        // populate the grid control with data before calling the LayoutTemporaryLayout method.
                        frmPart.DisplayPartDetails();
                        bEnableSettings = true;
                    }
                    else
                    {
                        frmPart.SelectedFolderId = iSelectedFolderId;
                        // Catches up on a refresh that fired while the pane was hidden.
                        if (frmPart.bTimerTickedWhenNotActive)
                            frmPart.AutoRefreshWS();
                        if (iOldFolderId != iSelectedFolderId)
                        {
                            // Layout save failures are swallowed so they cannot stop the reload
                            // and display below.
                            try
                            { frmPart.SaveTemporaryLayout(); }
                            catch
                            { }

                            // With the intent of taking the layout from the xml file, it is necessary to
                            // populate the grid control with data before calling the LayoutTemporaryLayout method.
                            frmPart.DisplayPartDetails();
                            // Layout load failures are likewise swallowed, leaving the default
                            // layout of the freshly loaded grid.
                            try
                            { frmPart.LoadTemporaryLayout(); }
                            catch
                            { };

                        }
                    }
                    // Embedding and showing as in ShowObject; TopLevel must be false before Parent
                    // is set.
                    frmPart.monbgDetail.Visible = true;
                    frmPart.TopLevel = false;
                    frmPart.FormBorderStyle = FormBorderStyle.None;
                    frmPart.Parent = this.pnlContainer;
                    frmPart.Dock = DockStyle.Fill;
                    frmPart.BringToFront();
                    frmPart.Show();
                    frmPart.Focus();
                    if (bEnableSettings) { frmPart.SetSplitterDistance(); }

                    // Updated only in this branch; a pane built in the else branch below leaves
                    // iOldFolderId as it was.
                    iOldFolderId = iSelectedFolderId;

                    // Written back so a pane rebuilt after disposal replaces the stale reference.
                    oFrmPartWorkspace = frmPart;
                }
                else
                {
                    // First use: here the pane is embedded and docked before its menu item is
                    // added and its data is loaded.
                    PartMaster.frmPartWorkspace frmPart = new PartMaster.frmPartWorkspace(ref oTools, ref nbcWorkspace, ref nbcContainer);
                    frmPart.TopLevel = false;
                    frmPart.FormBorderStyle = FormBorderStyle.None;
                    frmPart.Parent = this.pnlContainer;
                    frmPart.Dock = DockStyle.Fill;
                    frmPart.BringToFront();
                    frmPart.AddMenuItem();
                    frmPart.SelectedFolderId = iSelectedFolderId;

                    // With the intent of taking the layout from the xml file, it is necessary to
                    // populate the grid control with data before calling the LayoutTemporaryLayout method.
                    frmPart.DisplayPartDetails();

                    frmPart.Show();
                    bEnableSettings = true;

                    // The flag was set just above, so the splitter is always set for a pane built
                    // here.
                    if (bEnableSettings) { frmPart.SetSplitterDistance(); }

                    oFrmPartWorkspace = frmPart;
                }
            }
            catch (Exception ex)
            {
                // Any exception in building, loading or showing ends up here as a warning box
                // titled with the application name.
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
      
        /// <summary>
        /// Shows the BOM pane with the same structure as ShowPartDetails: reuse or rebuild the
        /// stored form, refresh on a pending timer tick or folder change, and build and embed it
        /// when none is stored. Errors are shown, not rethrown.
        /// </summary>
        private void ShowBOMDetails()
        {
            bool bIsFirstTime = false;
            try
            {
                if (oFrmBOMWorkspace != null)
                {
                    BOM.frmBOMWorkspace frmBOM = null;

                    // Cast of the stored field; a wrong type throws and is reported by the catch
                    // below.
                    frmBOM = (BOM.frmBOMWorkspace)oFrmBOMWorkspace;
                    if (frmBOM == null)
                    {
                        frmBOM = new BOM.frmBOMWorkspace(ref oTools, ref nbcWorkspace, ref nbcContainer);
                        frmBOM.AddMenuItem();
                        frmBOM.SelectedFolderId = iSelectedFolderId;
                        frmBOM.DisplayBOMDetails();
                        bIsFirstTime = true;
                    }
                    // A disposed pane is rebuilt and loaded as on first use.
                    if (frmBOM.IsDisposed)
                    {
                        frmBOM = new BOM.frmBOMWorkspace(ref oTools, ref nbcWorkspace, ref nbcContainer);
                        frmBOM.AddMenuItem();
                        frmBOM.SelectedFolderId = iSelectedFolderId;
                        frmBOM.DisplayBOMDetails();
                        bIsFirstTime = true;
                    }
                    else
                    {
                        frmBOM.SelectedFolderId = iSelectedFolderId;

                        // Refresh owed from a timer tick that happened while this pane was hidden.
                        if (frmBOM.bTimerTickedWhenNotActive)
                            frmBOM.AutoRefreshWS();
                        
                        // On a folder change the layout is saved, data reloaded and layout
                        // restored; both layout steps swallow their errors.
                        if (iOldFolderId != iSelectedFolderId)
                        {
                            try
                            {
                                frmBOM.SaveTemporaryLayout();
                            }
                            catch
                            { }
                            frmBOM.DisplayBOMDetails();

                            try
                            {
                                frmBOM.LoadTemporaryLayout();
                            }
                            catch
                            { }
                        }
                    }

                    frmBOM.monbgDetail.Visible = true;
                    frmBOM.TopLevel = false;
                    frmBOM.FormBorderStyle = FormBorderStyle.None;
                    frmBOM.Parent = this.pnlContainer;
                    frmBOM.Dock = DockStyle.Fill;
                    frmBOM.BringToFront();
                    frmBOM.Show();
                    // Stored before Focus, so the field holds a pane that was rebuilt after
                    // disposal.
                    oFrmBOMWorkspace = frmBOM;

                    frmBOM.Focus();
                    if (bIsFirstTime) { frmBOM.SetSplitterDistance(); }
                    // As for Part, only this branch records the folder shown.
                    iOldFolderId = iSelectedFolderId;
                }
                else
                {
                    // First use: built, embedded and docked before the menu item is added and
                    // details are loaded.
                    BOM.frmBOMWorkspace frmBOM = new BOM.frmBOMWorkspace(ref oTools, ref nbcWorkspace, ref nbcContainer);
                    frmBOM.TopLevel = false;
                    frmBOM.FormBorderStyle = FormBorderStyle.None;
                    frmBOM.Parent = this.pnlContainer;
                    frmBOM.Dock = DockStyle.Fill;
                    frmBOM.BringToFront();
                    frmBOM.AddMenuItem();
                    frmBOM.SelectedFolderId = iSelectedFolderId;
                    frmBOM.DisplayBOMDetails();
                    frmBOM.Show();
                    oFrmBOMWorkspace = frmBOM;
                    // Set just before its test, so a pane built here always gets its splitter set.
                    bIsFirstTime = true;
                    if (bIsFirstTime) { frmBOM.SetSplitterDistance(); }
                }
            }
            catch (Exception ex)
            {
                // Errors surface as a warning box here rather than propagating to ShowObject.
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        #endregion

        #region EVENTS...

        /// <summary>
        /// Switches to the Task pane on folder 2 with object type "TSK": selects that navbar node,
        /// sets the window title, shows the task option and information groups with the task
        /// legend, and then calls ShowObject.
        /// </summary>
        private void pctTask_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Fixed folder id for the Task workspace, selected in the tree before the title is
                // worked out.
                iSelectedFolderId = 2;
                SelectNode(iSelectedFolderId);
                sObject_Type = "TSK";

                // Title rules: a root folder gives "Workspace - Task"; otherwise the folder name
                // is appended, with null treated as empty. Example: folder name "Reports" on a
                // non-root folder gives "Workspace - Task - Reports"; a null name gives "Workspace
                // - Task - ".
                if (sFolderName != "Workspace")
                {
                    if (oTools.isRootFolder(iSelectedFolderId, sObject_Type))
                    {
                        this.Text = "Workspace - Task";
                    }
                    else
                    {
                        this.Text = "Workspace - Task" + " - " + (sFolderName ?? "");
                    }
                }

                // If the id now equals the Workspace folder value, the title drops any folder
                // suffix and folder 2 is selected again.
                if (iSelectedFolderId == (int)Enumerators.WorkbenchFolders.Workspace)
                {
                    this.Text = "Workspace - Task";
                    iSelectedFolderId = 2;
                    SelectNode(iSelectedFolderId);
                }

                // Renames the active navbar group for the pane being shown.
                nbcContainer.ActiveGroup.Caption = "Task Workspace";

                nbgTaskOptions.Visible = true;
                nbgInformation.Visible = true;
                nbiLegendsDoc.Visible = false;
                nbiLegendsMyDoc.Visible = false;
                nbiLegendsTask.Visible = true;
                // After enabling the navbar items, the Task item is hidden because its pane is the
                // one being shown.
                EnableNavbarItems(true);
                nbiTask.Visible = false;
                // ShowObject rethrows on error; a failed switch leaves the caption and navbar
                // already updated and shows the message.
                ShowObject(Enumerators.WorkSpaceObjects.Task_Workspace);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

      /// <summary>
      /// Document counterpart of pctTask_Click: folder 3 and object type "DOC", the document option
      /// group and legend, then ShowObject for the Document pane. Any exception, including one
      /// rethrown by ShowObject, is shown as a warning.
      /// </summary>
      private void pctDocument_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Fixed folder id for the Document workspace; it differs from Task's 2, so
                // switching between the two counts as a folder change in ShowObject.
                iSelectedFolderId = 3;
                SelectNode(iSelectedFolderId);
                sObject_Type = "DOC";

                // Same title rules as the Task handler with "Workspace - Documents"; a null folder
                // name gives a trailing " - ".
                if (sFolderName != "Workspace")
                {
                    if (oTools.isRootFolder(iSelectedFolderId, sObject_Type))
                    {
                        this.Text = "Workspace - Documents";
                    }
                    else
                    {
                        this.Text = "Workspace - Documents" + " - " + (sFolderName ?? "");
                    }
                }

                // The Workspace folder value forces the plain title and reselects folder 3.
                if (iSelectedFolderId == (int)Enumerators.WorkbenchFolders.Workspace)
                {
                    this.Text = "Workspace - Documents";
                    iSelectedFolderId = 3;
                    SelectNode(iSelectedFolderId);
                }

                nbcContainer.ActiveGroup.Caption = "Document Workspace";
                // Shows the document option group and only the document legend; the task and
                // my-document legends are hidden.
                nbgDocOptions.Visible = true;
                nbgInformation.Visible = true;
                nbiLegendsDoc.Visible = true;
                nbiLegendsMyDoc.Visible = false;
                nbiLegendsTask.Visible = false;
                EnableNavbarItems(true);
                // Hidden after the items are enabled, since the Document pane is the one now
                // shown.
                nbiDocuments.Visible = false;
                ShowObject(Enumerators.WorkSpaceObjects.Document_Workspace);
			}
			catch (Exception ex) { MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
		}

        #endregion
    }
}
