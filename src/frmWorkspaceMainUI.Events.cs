/*
 * Handles the workspace main form's navigation and window events: switching between the change
 * request, change note, action item, my documents, part, BOM, outbox, sent items and assigned
 * works views, and closing or hiding the child workspace forms. Picture clicks, link labels and
 * navbar links all lead to the same pct*_Click handlers. Navbar links first call
 * HideNavDetailGroup so that only the chosen view's option group is left visible. Each handler
 * sets the shared fields iSelectedFolderId and sObject_Type, builds the window title from
 * sFolderName, toggles navbar items and then calls ShowObject. On form closing, the child forms
 * are closed and disposed through CloseAllObjects.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Workflow;
using Shared;
using WBS;
using PartMaster;
using Document;
using MOM;
using Chagemanagement;
using DevExpress.XtraTreeList;
using WorkBreakdown;
using DevExpress.Data;
using BOM;

namespace WorkSpace
{
    public partial class frmWorkspaceMainUI : Form
    {
        #region "frmMyWorkspacUI events"

        /// <summary>
        /// Switches the workspace to change requests by selecting the change request category node,
        /// setting the object type code, updating the title and navbar, then calling ShowObject.
        /// Errors are shown to the user in a warning box.
        /// </summary>
        private void pctCR_Click(object sender, EventArgs e)
        {
            try
            {
                // The category constant is used as a folder id, so SelectNode receives the change
                // request root.
                this.iSelectedFolderId = (int)Enumerators.ChangeCategory.ChangeRequest;
                SelectNode(iSelectedFolderId);
                // sObject_Type is read by isRootFolder below and by pctMyDocs_Click, which
                // compares it to tell whether the user is already in My Documents.
                this.sObject_Type = "DCR";
                // The title gains the folder name only for a non-root folder. For example, with
                // sFolderName "Drafts" and isRootFolder false, the title becomes "Workspace -
                // Change Request - Drafts". When sFolderName is "Workspace", the title is left to
                // the check below.
                if (this.sFolderName != "Workspace")
                {
                    if (oTools.isRootFolder(iSelectedFolderId, sObject_Type) == true)
                    {
                        this.Text = "Workspace - Change Request";
                    }
                    else
                    {
                        this.Text = "Workspace - Change Request - " + this.sFolderName;
                    }
                }
                // When the selected id equals the Workspace folder id, the title is reset and the
                // change request category is selected again, so the view never stays on the
                // Workspace folder itself.
                if (this.iSelectedFolderId == (int)Enumerators.WorkbenchFolders.Workspace)
                {
                    this.Text = "Workspace - Change Request";
                    this.iSelectedFolderId = (int)Enumerators.ChangeCategory.ChangeRequest;
                    SelectNode(iSelectedFolderId);
                }
                nbcContainer.ActiveGroup.Caption = "Change Request Workspace";
                // All navbar items are shown first and then this view's own item is hidden.
                // Reversing these steps would show the item for the view that is already open.
                EnableNavbarItems(true);
                this.nbgCROptions.Visible = true;
                this.nbiCR.Visible = false;
                ShowObject(Enumerators.WorkSpaceObjects.ChangeRequests);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>
        /// Same flow as pctCR_Click but for change notes, with object type "DCN" and the ChangeNote
        /// object. Any exception ends the handler without a message.
        /// </summary>
        private void pctCN_Click(object sender, EventArgs e)
        {
            try
            {
                this.iSelectedFolderId = (int)Enumerators.ChangeCategory.ChangeNotice;
                SelectNode(iSelectedFolderId);
                this.sObject_Type = "DCN";
                // As in the change request view, the folder name is appended only when the
                // selected folder is not the category root.
                if (this.sFolderName != "Workspace")
                {
                    if (oTools.isRootFolder(iSelectedFolderId, sObject_Type) == true)
                    {
                        this.Text = "Workspace - Change Note";
                    }
                    else
                    {
                        this.Text = "Workspace - Change Note - " + this.sFolderName;
                    }
                }
                // Falls back to the change note category when the selected id equals the Workspace
                // folder id.
                if (this.iSelectedFolderId == (int)Enumerators.WorkbenchFolders.Workspace)
                {
                    this.Text = "Workspace - Change Note";
                    this.iSelectedFolderId = (int)Enumerators.ChangeCategory.ChangeNotice;
                    SelectNode(iSelectedFolderId);
                }

                nbcContainer.ActiveGroup.Caption = "Change Note Workspace";
                // Must run before nbiCN is hidden; otherwise EnableNavbarItems(true) would show
                // the item again.
                EnableNavbarItems(true);
                this.nbgCNOptions.Visible = true;
                this.nbiCN.Visible = false;
                ShowObject(Enumerators.WorkSpaceObjects.ChangeNote);
            }
            catch
            { }
        }

        /// <summary>
        /// Same flow as pctCR_Click for action items, using type "MOM" and the MOM workspace
        /// object; exceptions are dropped without a message.
        /// </summary>
        private void pctMOM_Click(object sender, EventArgs e)
        {
            try
            {
                this.iSelectedFolderId = (int)Enumerators.ChangeCategory.MOM;
                SelectNode(iSelectedFolderId);
                this.sObject_Type = "MOM";
                if (this.sFolderName != "Workspace")
                {
                    if (oTools.isRootFolder(iSelectedFolderId, sObject_Type) == true)
                    {
                        this.Text = "Workspace - Action Items";
                    }
                    else
                    {
                        this.Text = "Workspace - Action Items - " + this.sFolderName;
                    }
                }

                // Resets the title and reselects the MOM category when the selected id equals the
                // Workspace folder id.
                if (this.iSelectedFolderId == (int)Enumerators.WorkbenchFolders.Workspace)
                {
                    this.Text = "Workspace - Action Items";
                    this.iSelectedFolderId = (int)Enumerators.ChangeCategory.MOM;
                    SelectNode(iSelectedFolderId);
                }
                nbcContainer.ActiveGroup.Caption = "Action Items Workspace";
                // Shows every navbar item before hiding nbiMOM, so that only the current view's
                // link is missing.
                EnableNavbarItems(true);
                this.nbgMOMOptions.Visible = true;
                this.nbiMOM.Visible = false;
                ShowObject(Enumerators.WorkSpaceObjects.MOM);
            }
            catch
            { }
        }

        /// <summary>
        /// Opens My Documents. Unlike the other category handlers it has no try block, so an
        /// exception propagates to the caller; the link label wrapper logs it.
        /// </summary>
        private void pctMyDocs_Click(object sender, EventArgs e)
        {
            // From another folder the My Documents folder is selected first; a My Documents
            // folder chosen in the tree stays.
            if (this.sObject_Type != "MYD")
            {
                this.iSelectedFolderId = (int)Enumerators.ChangeCategory.Folder;
                SelectNode(iSelectedFolderId);
                this.sObject_Type = "MYD";
            }
            // Title rule matches the other categories: a plain title for the root folder and the
            // folder name appended for a subfolder.
            if (this.sFolderName != "Workspace")
            {
                if (oTools.isRootFolder(iSelectedFolderId, sObject_Type) == true)
                {
                    this.Text = "Workspace - My Documents";
                }
                else
                {
                    this.Text = "Workspace - My Documents - " + sFolderName;
                }
            }
            // Falls back to the My Documents category when the selected id equals the Workspace
            // folder id.
            if (this.iSelectedFolderId == (int)Enumerators.WorkbenchFolders.Workspace)
            {
                this.Text = "Workspace - My Documents";
                this.iSelectedFolderId = (int)Enumerators.ChangeCategory.Folder;
                SelectNode(iSelectedFolderId);
            }
            nbcContainer.ActiveGroup.Caption = "My Document Workspace";
            // My Documents is the only view here that shows the information group, with the My
            // Documents legend visible and the document and task legends hidden.
            nbgInformation.Visible = true;
            nbiLegendsMyDoc.Visible = true;
            nbiLegendsDoc.Visible = false;
            nbiLegendsTask.Visible = false;
            nbgMyDocOptions.Visible = true;
            // Called after the group toggles and before nbiMyDocs is hidden, so the My Documents
            // link ends up hidden and every other link visible.
            EnableNavbarItems(true);
            nbiMyDocs.Visible = false;
            ShowObject(Enumerators.WorkSpaceObjects.MyDocuments);
        }

        /// <summary>
        /// Shows the assigned works view by relabelling the form, hiding every navbar item, every
        /// detail and option group, and every child workspace form. The wait cursor is reset on
        /// both the success and the error path.
        /// </summary>
        private void nbiPendingItems_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            int i = -1;
            String sErr = String.Empty;

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // AssignedWorksSetting returns 1 on success. Any other value carries its message
                // in sErr, which is rethrown here so the catch block shows it.
                i = AssignedWorksSetting(ref sErr);
                if (i != 1)
                    throw new Exception(sErr);
                // Groups are hidden before the forms, and forms are hidden rather than closed, so
                // switching back keeps their state.
                HideNavDetailGroup();
                HideAllObjectsForAssignedWorks();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Returns 1 on success or -1 with the exception message in sErr, so the caller can tell
        /// failure apart without catching.
        /// </summary>
        private int AssignedWorksSetting(ref String sErr)
        {
            try
            {
                this.Text = "Workspace - Assigned Works";
                // Passing false hides every workspace navbar link, including pending items, so
                // only the assigned works view remains available.
                EnableNavbarItems(false);
                return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Opens the outbox view through CallOutBox. CallOutBox shows its own errors, so the catch
        /// here only records a message that is not used further.
        /// </summary>
        private void nbiRoutingItems_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            String sErr = String.Empty;
            try
            {
                CallOutBox(ref sErr);
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
        }

        /// <summary>
        /// Opens the outbox view. It refuses while background routing is running, unless an outbox
        /// form already exists and is not disposed. sErr is not written; errors are shown in a
        /// message box instead.
        /// </summary>
        public void CallOutBox(ref String sErr)
        {
            try
            {
                // The null checks guard the chained access. Together with the inner check, this
                // blocks opening a new outbox while the routing thread is alive, but still allows
                // switching to an outbox that is already open.
                if (oTools != null && oTools.oBackgroundRouting != null && oTools.oBackgroundRouting.IsAlive == true)
                {
                    if (oFrmOutbox == null || oFrmOutbox.IsDisposed)
                    {
                        throw new Exception("System is busy. Please try after some time.");
                    }
                }

                this.Text = "Workspace - Outbox";
                // Clears other views' detail and option groups before the outbox options group is
                // shown below.
                HideNavDetailGroup();
                EnableNavbarItems(true);
                this.nbgOutboxOptions.Visible = true;
                nbcContainer.ActiveGroup.Caption = "Outbox Workspace";
                ShowObject(Enumerators.WorkSpaceObjects.Outbox);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the sent items view with the same busy rule as CallOutBox, keyed on the sent items
        /// form. Unlike nbiRoutedItems_LinkClicked, it leaves navbar items and other groups as they
        /// are.
        /// </summary>
        public void CallSentitems(ref String sErr)
        {
            try
            {
                int i = -1;
                if (oTools != null && oTools.oBackgroundRouting != null && oTools.oBackgroundRouting.IsAlive == true)
                {
                    if (oFrmSentItmes == null || oFrmSentItmes.IsDisposed)
                    {
                        throw new Exception("System is busy. Please try after some time.");
                    }
                }

                this.Text = "Workspace - Sent Items";
                this.nbgSendItemsOptions.Visible = true;
                // DisplaySendItemsCount reports success as 1. Any other result throws sErr, so the
                // caption and ShowObject are skipped and the options group set above stays
                // visible.
                i = DisplaySendItemsCount(ref sErr);

                if (i != 1)
                    throw new Exception(sErr);

                nbcContainer.ActiveGroup.Caption = "Sent Items Workspace";
                ShowObject(Enumerators.WorkSpaceObjects.SendItemsUsers);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens sent items from the navbar. Because the title is set before the count is loaded,
        /// the title stays changed even when the count fails.
        /// </summary>
        private void nbiRoutedItems_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                int i = -1; String sErr = String.Empty;
                this.Text = "Workspace - Sent Items";

                // A count failure is turned into an exception so the warning box shows the message
                // from sErr and the view is not switched.
                i = DisplaySendItemsCount(ref sErr);

                if (i != 1)
                    throw new Exception(sErr);
                // Clears other groups and restores all navbar links before showing the sent items
                // options.
                HideNavDetailGroup();
                EnableNavbarItems(true);
                this.nbgSendItemsOptions.Visible = true;
                nbcContainer.ActiveGroup.Caption = "Sent Items Workspace";
                ShowObject(Enumerators.WorkSpaceObjects.SendItemsUsers);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region "Object Close and Hide events"

        /// <summary>
        /// Closes and disposes every child workspace form that exists and is not yet disposed. Part
        /// and BOM forms are included only when their integration flag is 1. The fields keep their
        /// references afterwards, which is why other methods check IsDisposed before using a form.
        /// </summary>
        private void CloseAllObjects()
        {
            try
            {
                if (oFrmTaskWorkspace != null && oFrmTaskWorkspace.IsDisposed == false)
                {
                    oFrmTaskWorkspace.Close(); oFrmTaskWorkspace.Dispose();
                }

                if (oFrmDocWorkspace != null && oFrmDocWorkspace.IsDisposed == false)
                {
                    oFrmDocWorkspace.Close();
                    oFrmDocWorkspace.Dispose();
                }
                if (oFrmCRWorkspace != null && oFrmCRWorkspace.IsDisposed == false)
                {
                    oFrmCRWorkspace.Close();
                    oFrmCRWorkspace.Dispose();
                }
                if (oFrmCNWorkspace != null && oFrmCNWorkspace.IsDisposed == false)
                {
                    oFrmCNWorkspace.Close();
                    oFrmCNWorkspace.Dispose();
                }
                if (oFrmMyDocWorkspace != null && oFrmMyDocWorkspace.IsDisposed == false)
                {
                    oFrmMyDocWorkspace.Close();
                    oFrmMyDocWorkspace.Dispose();
                }
                if (oFrmMOMWorkspace != null && oFrmMOMWorkspace.IsDisposed == false)
                {
                    oFrmMOMWorkspace.Close();
                    oFrmMOMWorkspace.Dispose();
                }
                if (oFrmSBTWorkspace != null && oFrmSBTWorkspace.IsDisposed == false)
                {
                    oFrmSBTWorkspace.Close();
                    oFrmSBTWorkspace.Dispose();
                }

                if (oFrmOutbox != null && oFrmOutbox.IsDisposed == false)
                {
                    oFrmOutbox.Close();
                    oFrmOutbox.Dispose();
                }

                if (oFrmSentItmes != null && oFrmSentItmes.IsDisposed == false)
                {
                    oFrmSentItmes.Close();
                    oFrmSentItmes.Dispose();
                }


                // IntegratePart and IntegrateBOM equal to 1 mean those modules are loaded; any
                // other value skips their forms.
                if (oTools.IntegratePart == 1)
                {
                    ClosePartObjects();
                }

                if (oTools.IntegrateBOM == 1)
                {
                    CloseBOMObjects();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Hides the detail navbar group of each open child form and then every option and
        /// information group of this form. View handlers rely on this blank state and show only
        /// their own group afterwards.
        /// </summary>
        private void HideNavDetailGroup()
        {
            try
            {
                // A child form that is null or disposed is skipped, as is its detail group when
                // that group is null.
                if (oFrmSBTWorkspace != null && oFrmSBTWorkspace.IsDisposed == false)
                {
                    if (oFrmSBTWorkspace.monbgDetail != null) oFrmSBTWorkspace.monbgDetail.Visible = false;
                }
                if (oFrmTaskWorkspace != null && oFrmTaskWorkspace.IsDisposed == false)
                {
                    if (oFrmTaskWorkspace.monbgDetail != null) oFrmTaskWorkspace.monbgDetail.Visible = false;
                }
                if (oFrmDocWorkspace != null && oFrmDocWorkspace.IsDisposed == false)
                {
                    if (oFrmDocWorkspace.monbgDetail != null) oFrmDocWorkspace.monbgDetail.Visible = false;
                }
                if (oFrmCRWorkspace != null && oFrmCRWorkspace.IsDisposed == false)
                {
                    if (oFrmCRWorkspace.monbgDetail != null) oFrmCRWorkspace.monbgDetail.Visible = false;
                }
                if (oFrmCNWorkspace != null && oFrmCNWorkspace.IsDisposed == false)
                {
                    if (oFrmCNWorkspace.monbgDetail != null) oFrmCNWorkspace.monbgDetail.Visible = false;
                }
                if (oFrmMyDocWorkspace != null && oFrmMyDocWorkspace.IsDisposed == false)
                {
                    if (oFrmMyDocWorkspace.monbgDetail != null) oFrmMyDocWorkspace.monbgDetail.Visible = false;
                }
                if (oFrmMOMWorkspace != null && oFrmMOMWorkspace.IsDisposed == false)
                {
                    if (oFrmMOMWorkspace.monbgDetail != null) oFrmMOMWorkspace.monbgDetail.Visible = false;
                }
                if (oFrmSBTWorkspace != null && oFrmSBTWorkspace.IsDisposed == false)
                {
                    if (oFrmSBTWorkspace.monbgDetail != null) oFrmSBTWorkspace.monbgDetail.Visible = false;
                }

                if (oFrmSentItmes != null && oFrmSentItmes.IsDisposed == false)
                {
                    if (oFrmSentItmes.monbgDetail != null) oFrmSentItmes.monbgDetail.Visible = false;
                }


                // Part and BOM detail groups are handled through their own typed helpers and only
                // when those modules are integrated.
                if (oTools.IntegratePart == 1)
                {
                    HidePartNavBar();
                }

                if (oTools.IntegrateBOM == 1)
                {
                    HideBomNavBar();
                }

                // Hiding all option groups here lets each caller show exactly one without tracking
                // which group was open before.
                this.nbgTaskOptions.Visible = false;
                this.nbgDocOptions.Visible = false;
                this.nbgMyDocOptions.Visible = false;
                this.nbgCROptions.Visible = false;
                this.nbgCNOptions.Visible = false;
                this.nbgMOMOptions.Visible = false;
                this.nbgOutboxOptions.Visible = false;
                this.nbgSendItemsOptions.Visible = false;
                this.nbgInformation.Visible = false;
                this.nbgPartOptions.Visible = false;
                this.nbgBOMOPtions.Visible = false;
                this.nbgSbtOptions.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Hides, without closing, every open child workspace form for the assigned works view. The
        /// forms keep their data, and a later ShowObject call can bring them back.
        /// </summary>
        private void HideAllObjectsForAssignedWorks()
        {
            try
            {
                if (oFrmTaskWorkspace != null && oFrmTaskWorkspace.IsDisposed == false)
                {
                    oFrmTaskWorkspace.Hide();
                }
                if (oFrmDocWorkspace != null && oFrmDocWorkspace.IsDisposed == false)
                {
                    oFrmDocWorkspace.Hide();
                }
                if (oFrmCRWorkspace != null && oFrmCRWorkspace.IsDisposed == false)
                {
                    oFrmCRWorkspace.Hide();
                }
                if (oFrmCNWorkspace != null && oFrmCNWorkspace.IsDisposed == false)
                {
                    oFrmCNWorkspace.Hide();
                }
                if (oFrmMyDocWorkspace != null && oFrmMyDocWorkspace.IsDisposed == false)
                {
                    oFrmMyDocWorkspace.Hide();
                }
                if (oFrmMOMWorkspace != null && oFrmMOMWorkspace.IsDisposed == false)
                {
                    oFrmMOMWorkspace.Hide();
                }
                if (oFrmSBTWorkspace != null && oFrmSBTWorkspace.IsDisposed == false)
                {
                    oFrmSBTWorkspace.Hide();
                }

                if (oFrmOutbox != null && oFrmOutbox.IsDisposed == false)
                {
                    oFrmOutbox.Hide();
                }

                if (oFrmSentItmes != null && oFrmSentItmes.IsDisposed == false)
                {
                    oFrmSentItmes.Hide();
                }

                // Part and BOM forms are hidden only when their integration flag is 1, in line
                // with CloseAllObjects.
                if (oTools.IntegratePart == 1)
                {
                    HidePartObject();
                }

                if (oTools.IntegrateBOM == 1)
                {
                    HideBomObject();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region "Part Methods"

        /// <summary>
        /// Closes and disposes the part workspace form after casting the field to its concrete
        /// type. An object of another type would throw InvalidCastException here.
        /// </summary>
        private void ClosePartObjects()
        {
            if (oFrmPartWorkspace != null)
            {
                PartMaster.frmPartWorkspace oPartWorkspace = null;
                oPartWorkspace = (PartMaster.frmPartWorkspace)oFrmPartWorkspace;
                oPartWorkspace.Close(); oPartWorkspace.Dispose();
            }
        }

        /// <summary>
        /// Hides only the part form's detail group. It casts the field to the concrete part form
        /// type to reach monbgDetail and skips a disposed form.
        /// </summary>
        private void HidePartNavBar()
        {
            if (oFrmPartWorkspace != null)
            {
                PartMaster.frmPartWorkspace oPartWorkspace = null;
                oPartWorkspace = (PartMaster.frmPartWorkspace)oFrmPartWorkspace;
                if (oPartWorkspace != null && oPartWorkspace.IsDisposed == false)
                {
                    if (oPartWorkspace.monbgDetail != null) oPartWorkspace.monbgDetail.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides the part workspace form without disposing it, so it can be shown again with its
        /// state kept.
        /// </summary>
        private void HidePartObject()
        {
            if (oFrmPartWorkspace != null)
            {
                PartMaster.frmPartWorkspace oPartWorkspace = null;
                oPartWorkspace = (PartMaster.frmPartWorkspace)oFrmPartWorkspace;
                if (oPartWorkspace != null && oPartWorkspace.IsDisposed == false)
                {
                    oPartWorkspace.Hide();
                }
            }
        }

        #endregion

        #region "BOM Methods"

        /// <summary>
        /// BOM counterpart of ClosePartObjects: it casts the field to the concrete BOM form, then
        /// closes and disposes it.
        /// </summary>
        private void CloseBOMObjects()
        {
            if (oFrmBOMWorkspace != null)
            {
                BOM.frmBOMWorkspace oBOMWorkspace = null;
                oBOMWorkspace = (BOM.frmBOMWorkspace)oFrmBOMWorkspace;
                oBOMWorkspace.Close(); oBOMWorkspace.Dispose();
            }
        }

        /// <summary>
        /// Hides the BOM form's detail group when the form exists and is not disposed.
        /// </summary>
        private void HideBomNavBar()
        {
            if (oFrmBOMWorkspace != null)
            {
                BOM.frmBOMWorkspace oBOMWorkspace = null;
                oBOMWorkspace = (BOM.frmBOMWorkspace)oFrmBOMWorkspace;
                if (oBOMWorkspace != null && oBOMWorkspace.IsDisposed == false)
                {
                    if (oBOMWorkspace.monbgDetail != null) oBOMWorkspace.monbgDetail.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides the BOM workspace form without disposing it, so switching back keeps its state.
        /// </summary>
        private void HideBomObject()
        {
            if (oFrmBOMWorkspace != null)
            {
                BOM.frmBOMWorkspace oBOMWorkspace = null;
                oBOMWorkspace = (BOM.frmBOMWorkspace)oFrmBOMWorkspace;
                if (oBOMWorkspace != null && oBOMWorkspace.IsDisposed == false)
                {
                    oBOMWorkspace.Hide();
                }
            }
        }

        #endregion

        #region "link buttons events"

        /// <summary>
        /// Link label entry to the task view. It passes null event args, which the pct handlers do
        /// not read. Exceptions are written through oTools.ErrorLog, and a failure while logging is
        /// ignored.
        /// </summary>
        private void llblTask_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.pctTask_Click(sender, null);
            }
            catch (Exception Ex)
            {
                try
                { this.oTools.ErrorLog(Ex.ToString(), Ex.Message, "llblTask_LinkClicked", this.Name, "Workspace"); }
                catch { }
            }
        }

        /// <summary>
        /// Link label entry to the document view, with the same logging pattern as
        /// llblTask_LinkClicked.
        /// </summary>
        private void llblDocument_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.pctDocument_Click(sender, null);
            }
            catch (Exception Ex)
            {
                try
                { this.oTools.ErrorLog(Ex.ToString(), Ex.Message, "llblDocument_LinkClicked", this.Name, "Workspace"); }
                catch { }
            }
        }

        /// <summary>
        /// Link label entry to change requests. pctCR_Click shows its own errors, so only errors
        /// that escape it reach this log.
        /// </summary>
        private void llblCR_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.pctCR_Click(sender, null);
            }
            catch (Exception Ex)
            {
                try
                { this.oTools.ErrorLog(Ex.ToString(), Ex.Message, "llblCR_LinkClicked", this.Name, "Workspace"); }
                catch { }
            }
        }

        /// <summary>
        /// Link label entry to change notes, logged under this handler's name if an exception
        /// escapes.
        /// </summary>
        private void llblCN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.pctCN_Click(sender, null);
            }
            catch (Exception Ex)
            {
                try
                { this.oTools.ErrorLog(Ex.ToString(), Ex.Message, "llblCN_LinkClicked", this.Name, "Workspace"); }
                catch { }
            }
        }

        /// <summary>
        /// Link label entry to action items, logged under this handler's name.
        /// </summary>
        private void llblMOM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.pctMOM_Click(sender, null);
            }
            catch (Exception Ex)
            {
                try
                { this.oTools.ErrorLog(Ex.ToString(), Ex.Message, "llblMOM_LinkClicked", this.Name, "Workspace"); }
                catch { }
            }
        }

        /// <summary>
        /// Link label entry to My Documents. pctMyDocs_Click has no try block, so its exceptions
        /// are logged here.
        /// </summary>
        private void llblMyDoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.pctMyDocs_Click(sender, null);
            }
            catch (Exception Ex)
            {
                try
                { this.oTools.ErrorLog(Ex.ToString(), Ex.Message, "llblMyDoc_LinkClicked", this.Name, "Workspace"); }
                catch { }
            }
        }

        #endregion

        #region "Form events - Main & Customized tool bar"

        /// <summary>
        /// Shows the custom toolbar only while the form is maximized. On the first resize after
        /// loading, it also opens the explorer.
        /// </summary>
        private void frmWorkspaceMainUI_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.tsWorkspace.Visible = true;
            else this.tsWorkspace.Visible = false;

            string sErr = string.Empty;
            try
            {
                // iLoadEventStatus 1 together with an unloaded explorer triggers ShowExplorer
                // once. Setting the status to 2 stops later resizes from calling it again. Any
                // error is ignored so resizing is never interrupted.
                if (this.iLoadEventStatus == 1 && oTools.bExplorerLoded == false)
                {
                    oTools.oIShowObj.ShowExplorer(ref sErr);
                    this.iLoadEventStatus = 2;
                }
            }
            catch (Exception) { }
        }

        private void tsbMinimise_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Minimized;
                // iState tracks the window state for the restore button.
                this.iState = (int)FormWindowState.Minimized;
            }
            catch { }
        }

        /// <summary>
        /// Closing goes through frmWorkspaceMainUI_FormClosing, which does the cleanup.
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        private void tsbRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // The restore button toggles: from the maximized state it goes to normal, from any
                // other state to maximized.
                if (this.iState == (int)FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                    this.iState = (int)FormWindowState.Normal;
                }
                else
                {
                    this.WindowState = FormWindowState.Maximized;
                    this.iState = (int)FormWindowState.Maximized;
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs the pending explorer load if it has not happened yet. Unless the MDI parent is
        /// closing, it then saves workspace state, closes the child forms, stores the zoom level
        /// and detaches from the shared refresh event. Any exception stops the remaining steps
        /// silently.
        /// </summary>
        private void frmWorkspaceMainUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            String sErr = String.Empty;
            int iZoomLevel = -1;

            try
            {
                // This mirrors the resize handler, so the explorer is still shown when the form
                // closes before any resize has triggered it.
                try
                {
                    if (this.iLoadEventStatus == 1 && oTools.bExplorerLoded == false)
                    {
                        oTools.oIShowObj.ShowExplorer(ref sErr);
                        this.iLoadEventStatus = 2;
                    }
                }
                catch (Exception) { }

                sErr = String.Empty;
                // When the MDI parent is closing, the method returns here and none of the cleanup
                // below runs for this form.
                if (e.CloseReason == CloseReason.MdiFormClosing)
                {
                    return;
                }
                UIOperations.Close(this.Tag, this, (e.CloseReason).ToString());
                // Runs before CloseAllObjects, while the child workspace forms are still open.
                updateUserWsObject();
                CloseAllObjects();
                // The current zoom level is copied into a local variable because
                // ReadWriteWFZoomLevel takes it by ref.
                iZoomLevel = oTools.WFZoomLevel;
                oTools.ReadWriteWFZoomLevel(1, ref iZoomLevel, ref sErr);
                // Unsubscribing drops the shared Tools event's reference to this form, so later
                // refresh events no longer reach a closed form.
                oTools.evntRefreshWS -= new Shared.Tools.RefreshWorksapce(RefreshWorkspaceEvent);
                oTools.DisposeDevExpressObjects(this);
            }
            catch { }
        }

        /// <summary>
        /// Shows or hides all workspace links together. Part and BOM links are changed only when
        /// their module is integrated, so otherwise they keep their designer visibility. The
        /// pending items link always follows blStatus.
        /// </summary>
        private void EnableNavbarItems(bool blStatus)
        {
            this.nbiTask.Visible = blStatus;
            this.nbiDocuments.Visible = blStatus;
            this.nbiCR.Visible = blStatus;
            this.nbiCN.Visible = blStatus;
            this.nbiMOM.Visible = blStatus;
            this.nbiMyDocs.Visible = blStatus;
            this.nbiSubmittal.Visible = blStatus;
            if (oTools.IntegratePart==1) this.nbiPart.Visible = blStatus;
            if (oTools.IntegrateBOM == 1) this.nbiBOM.Visible = blStatus;
                this.nbiPendingItems.Visible = blStatus;
        }

        #endregion

        #region "Workspace Navbar Event"

        /// <summary>
        /// Navbar entry to the task view. It clears all groups first, then lets pctTask_Click show
        /// the task options group.
        /// </summary>
        private void nbiTask_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            HideNavDetailGroup();
            this.pctTask_Click(sender, null);
        }

        /// <summary>
        /// Navbar entry to documents. Groups are cleared before the handler shows its own.
        /// </summary>
        private void nbiDocuments_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            HideNavDetailGroup();
            this.pctDocument_Click(sender, null);
        }

        /// <summary>
        /// Navbar entry to change requests. HideNavDetailGroup must run first, or the previous
        /// view's option group would stay visible next to the change request group.
        /// </summary>
        private void nbiCR_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            HideNavDetailGroup();
            this.pctCR_Click(sender, null);
        }

        /// <summary>
        /// Navbar entry to change notes, using the same clear-then-show order.
        /// </summary>
        private void nbiCN_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            HideNavDetailGroup();
            this.pctCN_Click(sender, null);
        }

        /// <summary>
        /// Navbar entry to action items, using the same clear-then-show order.
        /// </summary>
        private void nbiMOM_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            HideNavDetailGroup();
            this.pctMOM_Click(sender, null);
        }

        /// <summary>
        /// Navbar entry to My Documents. After the groups are cleared, pctMyDocs_Click shows the
        /// information group again.
        /// </summary>
        private void nbiMyDocs_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            HideNavDetailGroup();
            this.pctMyDocs_Click(sender, null);
        }

        #endregion

        #region "Part & BOM events"

        /// <summary>
        /// Switches to the part workspace, using type "PRT" and the Part object. It follows the
        /// same title, navbar and ShowObject steps as the change request view, and exceptions are
        /// dropped without a message.
        /// </summary>
        private void pctPart_Click(object sender, EventArgs e)
        {
            try
            {
                this.iSelectedFolderId = (int)Enumerators.ChangeCategory.Part;
                SelectNode(iSelectedFolderId);
                this.sObject_Type = "PRT";
                // Appends the folder name only for a non-root part folder.
                if (this.sFolderName != "Workspace")
                {
                    if (oTools.isRootFolder(iSelectedFolderId, sObject_Type) == true)
                    {
                        this.Text = "Workspace - Part";
                    }
                    else
                    {
                        this.Text = "Workspace - Part - " + sFolderName;
                    }
                }

                // Falls back to the part category when the selected id equals the Workspace folder
                // id.
                if (this.iSelectedFolderId == (int)Enumerators.WorkbenchFolders.Workspace)
                {
                    this.Text = "Workspace - Part";
                    this.iSelectedFolderId = (int)Enumerators.ChangeCategory.Part;
                    SelectNode(iSelectedFolderId);
                }
                nbcContainer.ActiveGroup.Caption = "Part Workspace";
                // EnableNavbarItems(true) runs before nbiPart is hidden, so every other link is
                // visible and only the part link is hidden.
                EnableNavbarItems(true);
                this.nbgPartOptions.Visible = true;
                this.nbiPart.Visible = false;
                ShowObject(Enumerators.WorkSpaceObjects.Part);
            }
            catch
            { }
            
        }

        /// <summary>
        /// Link label entry to the part view, with exceptions logged under this handler's name.
        /// </summary>
        private void llblPart_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.pctPart_Click(sender, null);
            }
            catch (Exception Ex)
            {
                try
                { this.oTools.ErrorLog(Ex.ToString(), Ex.Message, "llblPart_LinkClicked", this.Name, "Workspace"); }
                catch { }
            }
        }

        /// <summary>
        /// Switches to the BOM workspace with type "BOM", using the same steps as pctPart_Click.
        /// Exceptions are dropped without a message.
        /// </summary>
        private void pctBOM_Click(object sender, EventArgs e)
        {
            try
            {
                this.iSelectedFolderId = (int)Enumerators.ChangeCategory.BOM;
                SelectNode(iSelectedFolderId);
                this.sObject_Type = "BOM";
                // Appends the folder name only for a non-root BOM folder.
                if (this.sFolderName != "Workspace")
                {
                    if (oTools.isRootFolder(iSelectedFolderId, sObject_Type) == true)
                    {
                        this.Text = "Workspace - BOM";
                    }
                    else
                    {
                        this.Text = "Workspace - BOM - " + this.sFolderName;
                    }
                }
                // Falls back to the BOM category when the selected id equals the Workspace folder
                // id.
                if (this.iSelectedFolderId == (int)Enumerators.WorkbenchFolders.Workspace)
                {
                    this.Text = "Workspace - BOM";
                    this.iSelectedFolderId = (int)Enumerators.ChangeCategory.BOM;
                    SelectNode(iSelectedFolderId);
                }
                nbcContainer.ActiveGroup.Caption = "BOM Workspace";
                // Shows all links before hiding nbiBOM, so the BOM link is the only one missing.
                EnableNavbarItems(true);
                this.nbgBOMOPtions.Visible = true;
                this.nbiBOM.Visible = false;
                ShowObject(Enumerators.WorkSpaceObjects.BOM);
            }
            catch
            { }
            
        }

        /// <summary>
        /// Navbar entry to parts. Groups are cleared, then pctPart_Click shows the part options
        /// group.
        /// </summary>
        private void nbiPart_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            HideNavDetailGroup();
            this.pctPart_Click(sender, null);
        }

        /// <summary>
        /// Navbar entry to BOM. Groups are cleared, then pctBOM_Click shows the BOM options group.
        /// </summary>
        private void nbiBOM_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            HideNavDetailGroup();
            this.pctBOM_Click(sender, null);
        }

        /// <summary>
        /// Link label entry to the BOM view. Exceptions are logged and any logging failure is
        /// ignored.
        /// </summary>
        private void llblBOM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.pctBOM_Click(sender, null);
            }
            catch (Exception Ex)
            {
                try
                { this.oTools.ErrorLog(Ex.ToString(), Ex.Message, "llblBOM_LinkClicked", this.Name, "Workspace"); }
                catch { }
            }
        }



        #endregion

    }
}
