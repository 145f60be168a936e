/*
 * Partial form code for the workspace main window. It checks whether an item dragged from a child
 * workspace form may be dropped on a target object type, and it builds tooltips with action and
 * information counts for the folder tree. It forwards splitter layout requests to whichever child
 * workspace form is open and switches the window to the Submittal module. It also hides or unhides
 * folders for the current login, then rebuilds the folder tree and refocuses it from the selection
 * history table that these handlers share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout.Events;
using WSecurity;
using WMsg;
using Document;
using BOM;
using Search;
using System.Collections;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using System.Reflection;
using DevExpress.XtraNavBar;
using Workflow;
using ChangeManagement;
using MOM;
using System.Data.SqlClient;

namespace WorkSpace
{
    public partial class frmWorkspaceMainUI : Form
    {
        #region DRAG AND DROP
        /// <summary>
        /// Pairs each source form name with the target type code it may be dropped on; for example,
        /// "frmDocumentWorkspace" accepts "DOC" or "DOC_PF". sErr is written only when the pair is
        /// rejected, so the caller must pass it in empty and treat "still empty" as success. Any
        /// source name not in the list is always rejected with the generic message. Exceptions are
        /// logged and swallowed, so sErr can stay empty after a failure.
        /// </summary>
        public void ValidateDragAndDrop(string SourceObject, string TarjectObjectType, ref string sErr)
        {
            try
            {
                switch (SourceObject)
                {
                    case "frmTaskWorkspace":
                        {
                            if (TarjectObjectType != "TSK") sErr = MsgManager.GetMessage("M_6365");
                            break;
                        }
                    case "frmDocumentWorkspace":
                        {
                            if (TarjectObjectType != "DOC" && TarjectObjectType != "DOC_PF") sErr = MsgManager.GetMessage("M_6360");
                            break;
                        }
                    case "frmMyDocumentWorkspace":
                        {
                            // "DOC_PF" is accepted here as well as for the document workspace, so
                            // both document sources may drop on that type.
                            if (TarjectObjectType != "MYD" && TarjectObjectType != "DOC_PF") sErr = MsgManager.GetMessage("M_6356");
                            break;
                        }
                    case "frmCRWorkspace":
                        {
                            if (TarjectObjectType != "DCR") sErr = MsgManager.GetMessage("M_6359");
                            break;
                        }
                    case "frmCNWorkspace":
                        {
                            if (TarjectObjectType != "DCN") sErr = MsgManager.GetMessage("M_6358");
                            break;
                        }
                    case "frmSubmittalWorkspace":
                        {
                            if (TarjectObjectType != "SBT") sErr = MsgManager.GetMessage("M_9294");
                            break;
                        }
                    case "frmMOMWorkspace":
                        {
                            if (TarjectObjectType != "MOM") sErr = MsgManager.GetMessage("M_6361");
                            break;
                        }
                    case "frmPartWorkspace":
                        {
                            if (TarjectObjectType != "PRT") sErr = MsgManager.GetMessage("M_6363");
                            break;
                        }
                    case "frmBOMWorkspace":
                        {
                            if (TarjectObjectType != "BOM") sErr = MsgManager.GetMessage("M_6357");
                            break;
                        }
                    case "frmOutbox":
                        {
                            if (TarjectObjectType != "OUT") sErr = MsgManager.GetMessage("M_6362");
                            break;
                        }
                    case "frmSentItems":
                        {
                            if (TarjectObjectType != "SIT") sErr = MsgManager.GetMessage("M_6364");
                            break;
                        }                    
                    default:
                        {
                            sErr = MsgManager.GetMessage("M_6211");
                            break;
                        }
                }
            }
            catch (Exception eF)
            {
                try
                {
                    // The logger call sits in its own try so that a logging failure cannot escape
                    // the handler.
                    oTools.ErrorLog(eF.ToString(), eF.Message, "ValidateDragAndDrop", Name, "Workspace");
                }
                catch
                {
                }
            }
        }
        #endregion DRAG AND DROP

        #region TREE LIST TOOLTIP
        /// <summary>
        /// Supplies tooltip text only when the mouse is over a cell of the folder-name column in
        /// xtlWrenchFolder; for every other control, area or column, e.Info is left untouched.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                string sFolderInformation = string.Empty;
                if ((object)e.SelectedControl == (object)xtlWrenchFolder)
                {
                    TreeList tree = (TreeList)e.SelectedControl;
                    TreeListHitInfo hit = tree.CalcHitInfo(e.ControlMousePosition);
                    if (hit.HitInfoType == HitInfoType.Cell)
                    {
                        // Builds the tooltip key from the hovered node and column, so the tooltip
                        // belongs to that cell.
                        object obj = new TreeListCellToolTipInfo(hit.Node, hit.Column, null);

                        if ((object)hit.Column == (object)tlcWS_FOLDER_NAME)
                        {
                            DataRow[] dRow = null;
                            System.Data.DataView dt1 = (DataView)xtlWrenchFolder.DataSource;

                            // ToTable copies the rows visible through the view, so Select below
                            // searches only the folders the tree currently shows.
                            DataTable dt = dt1.ToTable();
                            try
                            {
                                // The node's display text is matched against NEW_FOLDER_NAME, and
                                // only the first match is used. The value goes through CompileSQL
                                // before it is put inside the quoted filter expression.
                                dRow = dt.Select("NEW_FOLDER_NAME='" + oTools.CompileSQL(hit.Node[tlcWS_FOLDER_NAME].ToString()) + "'");
                                if (dRow.Length > 0)
                                {
                                    // Rows with an empty IMAGE_INDEX get no text. For example, a
                                    // folder "Parts" with ACTION_COUNT 3 and INFORMATION_COUNT 5
                                    // gives "Parts (Action-3, Information-5)". "My Documents" uses
                                    // its own wording, and "Workspace" gets an empty tooltip.
                                    if (dRow[0]["IMAGE_INDEX"] != null && dRow[0]["IMAGE_INDEX"].ToString().Trim() != string.Empty)
                                    {

                                        if (dRow[0]["WS_FOLDER_NAME"].ToString() == "My Documents") sFolderInformation = "Documents added by me " + "(Action-" + dRow[0]["ACTION_COUNT"].ToString() + ", Information-" + dRow[0]["INFORMATION_COUNT"].ToString() + ")";
                                        else if (dRow[0]["WS_FOLDER_NAME"].ToString() == "Workspace") sFolderInformation = String.Empty;
                                        else
                                            sFolderInformation = dRow[0]["WS_FOLDER_NAME"].ToString() + " " + "(Action-" + dRow[0]["ACTION_COUNT"].ToString() + ", Information-" + dRow[0]["INFORMATION_COUNT"].ToString() + ")";
                                    }
                                }
                            }
                            finally
                            {
                                dRow = null;
                                dt1 = null;
                                dt = null;
                            }

                            // Runs on every hit in the name column, even when no row matched, so
                            // the tooltip text can be empty.
                            e.Info = new ToolTipControlInfo(obj, sFolderInformation);

                        }
                    }
                }
            }
            catch (Exception eF)
            {
                try
                {
                    oTools.ErrorLog(eF.ToString(), eF.Message, "ToolTip", Name, "Workspace");
                }
                catch
                {
                }
            }
        }
        #endregion TREE LIST TOOLTIP

        #region WORKSPACE DEFAULT SCREEN
        private void pnlContainer_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region Set Splitter Distance
        /// <summary>
        /// Forwards the request to only the first open child form, checked in the order BOM, CN,
        /// CR, Doc, MyDoc, Part, Task, Sent Items. Any exception is swallowed.
        /// </summary>
        public void SetSplitterDistance()
        {
            try
            {

                if (oFrmBOMWorkspace != null)
                {
                    // The BOM and Part forms are called by method name through reflection. If
                    // those forms rename SetSplitterDistance, the call throws at run time and the
                    // catch hides it.
                    oFrmBOMWorkspace.GetType().InvokeMember("SetSplitterDistance", System.Reflection.BindingFlags.InvokeMethod, null, oFrmBOMWorkspace, null);
                }
                else if (oFrmCNWorkspace != null)
                {
                    oFrmCNWorkspace.SetSplitterDistance();
                }
                else if (oFrmCRWorkspace != null)
                {
                    oFrmCRWorkspace.SetSplitterDistance();
                }
                else if (oFrmDocWorkspace != null)
                {
                    oFrmDocWorkspace.SetSplitterDistance();
                }
                else if (oFrmMyDocWorkspace != null)
                {
                    oFrmMyDocWorkspace.SetSplitterDistance();
                }
                else if (oFrmPartWorkspace != null)
                {
                    oFrmPartWorkspace.GetType().InvokeMember("SetSplitterDistance", System.Reflection.BindingFlags.InvokeMethod, null, oFrmPartWorkspace, null);
                }
                else if (oFrmTaskWorkspace != null)
                {
                    oFrmTaskWorkspace.SetSplitterDistance();
                }
                else if (oFrmSentItmes != null)
                {
                    oFrmSentItmes.SetSplitterDistance();
                }
            }
            catch
            {
            }

        }
        #endregion Set Splitter Distance        

        #region PRODUCT MODULES UI

        /// <summary>
        /// The link label and the nav bar item both go through the picture-click handler, so the
        /// Submittal module switch lives in one place.
        /// </summary>
        private void llblSubmittal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pctSubmittal_Click(sender, null);
        }
        private void pctSubmittal_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Folder id 13 is the folder this handler selects for Submittals. SelectNode must
                // run before the title logic, which reads sFolderName.
                iSelectedFolderId = 13;
                SelectNode(iSelectedFolderId);

                sObject_Type = "SBT";
                if (sFolderName != "Workspace")
                {
                    // A root Submittal folder gets the plain module title; any other folder has
                    // its name added to the title.
                    if (oTools.isRootFolder(iSelectedFolderId, sObject_Type))
                    {
                        this.Text = "Workspace - Submittals";
                    }
                    else
                    {
                        this.Text = "Workspace - Submittal - " + sFolderName ?? "";
                    }

                }
                // iSelectedFolderId was set to 13 just above, so this branch runs only if
                // SelectNode changed it or the Workspace value equals 13. In that case it
                // reselects folder 13 and uses the module title.
                if (iSelectedFolderId == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                {
                    this.Text = "Workspace - Submittals";
                    iSelectedFolderId = 13;
                    SelectNode(iSelectedFolderId);
                }

                // Shows the Submittal options group and hides the Submittal link itself, since
                // that module is now active, then loads the Submittal object into the main panel.
                nbcContainer.ActiveGroup.Caption = "Submittal Workspace";
                EnableNavbarItems(true);

                nbgSbtOptions.Visible = true;
                nbiSubmittal.Visible = false;

                ShowObject(Shared.Enumerators.WorkSpaceObjects.Submit);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void nbiSubmittal_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Hides the navigation detail group before the module switch.
            HideNavDetailGroup();
            pctSubmittal_Click(sender, null);
        }

        #endregion

        /// <summary>
        /// Hides the focused folder and its subtree for the current login. The id is first looked
        /// up among WS_FOLDER rows. If it is not there, it is treated as a PERSONAL_FOLDER id and
        /// expanded recursively. The hidden rows are inserted, then the tree and focus are rebuilt.
        /// </summary>
        private void tsmHideModule_Click(object sender, EventArgs e)
        {
            try
            {
                int iFolderId = -1;
                // This local shadows the form's sFolderName field, so the field is not changed
                // here.
                string sFolderName = string.Empty;
                int iParentFolderId = -1;


                string[] sSQLs = new string[1];
                System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
                ArrayList arrock = new ArrayList();
                string[] strLockList = null;

                string sErr = string.Empty;
                int iRetval = -1;

                DataSet dsResult = new DataSet();
                DataSet dsResultProxy = new DataSet();
                DataRow[] drResult = null;

                TreeListNode tNode = this.xtlWrenchFolder.FocusedNode;
                if (tNode != null && ((this.xtlWrenchFolder.DataSource) as DataView).ToTable() != null && ((this.xtlWrenchFolder.DataSource) as DataView).ToTable().Rows.Count > 0)
                {
                    int.TryParse(tNode.GetValue("WS_FOLDER_ID").ToString(), out iFolderId);
                    sFolderName = tNode.GetValue("WS_FOLDER_NAME").ToString();

                    // The Workspace root can never be hidden; the handler returns without any
                    // database work.
                    if (iFolderId == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                    {
                        return;
                    }

                    sSQLs[0] = "*,SELECT WS_FOLDER_ID AS FOLDER_ID,WS_PARENT_FOLDER_ID AS PARENT_FOLDER_ID,WS_FOLDER_NAME AS FOLDER_NAME, " +
                               "1 AS IS_PARENT_FOLDER,WS_PARENT_FOLDER_ID AS PARENT_FOLDER_ID " +
                               "FROM WS_FOLDER WHERE WS_FOLDER_NAME <>'Change Requests' ";

                    // Loads every workspace folder except 'Change Requests', with IS_PARENT_FOLDER
                    // fixed to 1.
                    iRetval = oTools.GetData(oTools.Native, sSQLs, ref dsResult, ref sErr);
                    if (iRetval != 1)
                    {
                        throw new System.Exception(sErr);
                    }

                    drResult = dsResult.Tables[0].Select("FOLDER_ID = " + iFolderId);
                    // No WS_FOLDER match means the id is a personal folder. The recursive CTE
                    // returns it with IS_PARENT_FOLDER 1 and all its descendants with 0. For
                    // example, folder 40 with child 41 and grandchild 42 gives 40(1), 41(0),
                    // 42(0).
                    if (drResult == null || drResult.Length == 0)
                    {
                        Array.Clear(sSQLs, 0, 1);
                        sSQLs[0] = "*, WITH CTE (FOLDER_ID,PARENT_FOLDER_ID,FOLDER_NAME,IS_PARENT_FOLDER) AS  (  " +
                                   "SELECT FOLDER_ID,PARENT_FOLDER_ID,FOLDER_NAME,  " +
                                   "CASE WHEN FOLDER_ID = " + iFolderId + " THEN 1 ELSE 0 END AS IS_PARENT_FOLDER " +
                                   "FROM PERSONAL_FOLDER WHERE FOLDER_ID = " + iFolderId + " " +
                                   "UNION ALL  " +
                                   "SELECT EF.FOLDER_ID,EF.PARENT_FOLDER_ID,EF.FOLDER_NAME , 0 AS IS_PARENT_FOLDER " +
                                   "FROM PERSONAL_FOLDER EF  " +
                                   "INNER JOIN CTE ON CTE.FOLDER_ID = EF.PARENT_FOLDER_ID  )  " +
                                   "SELECT FOLDER_ID,PARENT_FOLDER_ID,FOLDER_NAME,IS_PARENT_FOLDER FROM CTE ";
                        iRetval = oTools.GetData(oTools.Native, sSQLs, ref dsResult, ref sErr);
                        if (iRetval != 1)
                        {
                            throw new System.Exception(sErr);
                        }
                    }
                    else
                    {
                        // For a workspace folder, the matching row is copied into a same-schema
                        // clone, and that clone replaces dsResult. Only that one folder is hidden,
                        // with no descendants.
                        dsResultProxy = dsResult.Clone();
                        if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drRow in drResult)
                            {
                                dsResultProxy.Tables[0].ImportRow(drRow);
                            }
                            dsResultProxy.AcceptChanges();

                            dsResult.Tables[0].Clear();

                            dsResult = dsResultProxy;
                        }
                    }

                    if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
                    {
                        int iFolder_Id = -1;
                        // Single quotes in the login name are doubled, because the name is put
                        // inside N'...' literals.
                        string sLoginName = (oTools.LoginName ?? string.Empty).Replace("'", "''");

                        Array.Clear(sSQLs, 0, 1);

                        for (int i = 0; i < dsResult.Tables[0].Rows.Count; i++)
                        {
                            int.TryParse(dsResult.Tables[0].Rows[i]["FOLDER_ID"].ToString(), out iFolder_Id);
                            // iRetval is reused here to hold this row's IS_PARENT_FOLDER flag for
                            // the insert below.
                            int.TryParse(dsResult.Tables[0].Rows[i]["IS_PARENT_FOLDER"].ToString(), out iRetval);
                            int iParent_Folder_Id = -1;
                            int.TryParse(dsResult.Tables[0].Rows[i]["PARENT_FOLDER_ID"].ToString(), out iParent_Folder_Id);

                            // Each folder adds one guarded insert to a single batch. IF NOT EXISTS
                            // keeps hiding an already-hidden folder from creating a duplicate row
                            // for this login.
                            sbSQL.Append(" IF NOT EXISTS(SELECT * FROM WS_HIDDEN_DETAILS WHERE WS_FOLDER_ID  = " + iFolder_Id + " AND LOGIN_NAME =  N'" + sLoginName + "')  " +
                                         "BEGIN  " +
                                         "INSERT INTO WS_HIDDEN_DETAILS (WS_FOLDER_ID,LOGIN_NAME,IS_HIDDEN,IS_PARENT_FOLDER,WS_PARENT_FOLDER_ID) " +
                                         "VALUES (" + iFolder_Id + ", N'" + sLoginName + "',1," + iRetval + " ," + iParent_Folder_Id + ")  " +
                                         "END ");

                            // The loop walks backwards so that RemoveAt does not shift rows that
                            // are still to be checked. Every history entry for a hidden folder is
                            // removed.
                            for (int j = oDtFolderSelectionHistory.Rows.Count - 1; j >= 0; j--)
                            {
                                if (oDtFolderSelectionHistory.Rows[j]["WS_FOLDER_ID"].ToString() == iFolder_Id.ToString())
                                {
                                    oDtFolderSelectionHistory.Rows.RemoveAt(j);
                                }
                            }

                        }
                        if (sbSQL != null && sbSQL.Length > 0) sSQLs[0] = sbSQL.ToString();

                        // All inserts run as one ExecuteSQL call; a non-1 return is raised to the
                        // catch below.
                        if (oTools.ExecuteSQL(oTools.Native, sSQLs, ref strLockList, ref sErr) != 1) throw new System.Exception(sErr);
                        FillExplorerTree();

                        // History changes are committed only after the batch succeeds and the tree
                        // has been refilled.
                        oDtFolderSelectionHistory.AcceptChanges();

                        int iRowCnt = oDtFolderSelectionHistory.Rows.Count;
                        int iWsFolderId = -1;
                        // Focus returns to the most recent remaining history entry. If the history
                        // is empty, index -1 throws. If that folder is no longer in the tree,
                        // Wsnode is null and the next lines throw. Either way the catch shows the
                        // error and logs it.
                        int.TryParse(oDtFolderSelectionHistory.Rows[iRowCnt - 1]["WS_FOLDER_ID"].ToString(), out iWsFolderId);

                        TreeListNode Wsnode = xtlWrenchFolder.FindNodeByFieldValue("WS_FOLDER_ID", iWsFolderId);
                        xtlWrenchFolder.FocusedNode = Wsnode;
                        xtlWrenchFolder.MakeNodeVisible(Wsnode);
                        Wsnode.Selected = true;
                        // Runs the tree click handler so the main panel follows the new focus,
                        // then reloads the panel.
                        xtlWrenchFolder_Click(sender, e);
                        WSMainPanelLoad();
                    }
                }
            }
            catch (Exception eF)
            {
                // The full exception text is shown to the user before it is logged.
                MessageBox.Show(eF.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(eF.ToString(), eF.Message, "tsmHideModule_Click", this.Name, "Workspace");
                }
                catch
                {
                }
            }
        }

        private void tsmUnhideModule_Click(object sender, EventArgs e)
        {
            try
            {
                // The hidden-folder details are undone through the shared object service. The tree
                // is then refilled, and focus goes back to the latest history entry, as after
                // hiding.
                oTools.oIShowObj.UnHideWorkspaceDetails(ref oTools, 2);
                FillExplorerTree();

                int iRowCnt = oDtFolderSelectionHistory.Rows.Count;
                int iWsFolderId = -1;
                // Same rules as after hiding: an empty history or a missing node throws, and the
                // catch shows and logs it.
                int.TryParse(oDtFolderSelectionHistory.Rows[iRowCnt - 1]["WS_FOLDER_ID"].ToString(), out iWsFolderId);

                TreeListNode Wsnode = xtlWrenchFolder.FindNodeByFieldValue("WS_FOLDER_ID", iWsFolderId);
                xtlWrenchFolder.FocusedNode = Wsnode;
                xtlWrenchFolder.MakeNodeVisible(Wsnode);
                Wsnode.Selected = true;
                WSMainPanelLoad();
            }
            catch (Exception eF)
            {
                MessageBox.Show(eF.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(eF.ToString(), eF.Message, "tsmUnhideModule_Click", this.Name, "Workspace");
                }
                catch
                {
                }
            }
        }
        private void frmWorkspaceMainUI_Activated(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on explicit disposal, then lets the
            // base Form release its handle.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
