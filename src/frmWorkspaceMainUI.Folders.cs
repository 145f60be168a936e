using System;
using System.Windows.Forms;

namespace WorkSpace
{
    public partial class frmWorkspaceMainUI
    {
        /// <summary>
        /// Hides the start-page links of every module listed in oDtHiddenModules and shifts the
        /// remaining links up to close the gaps. The case is chosen by the WS_OBJECT_TYPE of the
        /// first folder row whose OBJECT_TYPE equals MODULE_OBJ_TYPE. ShowMainWS runs after the
        /// loop, but not when an exception stops it. Any failure is only logged, so this method
        /// never throws.
        /// </summary>
        void HideFolder()
        {
            System.Data.DataRow[] iObj = null;
            string sCheckObject = string.Empty;
            try
            {
                if (oDtHiddenModules != null)
                {
                    if (oDtHiddenModules.Rows.Count > 0)
                    {
                        // Several cases move the same controls; DCN and DCR both place the MOM
                        // link, for example. The final layout therefore depends on the row order
                        // of oDtHiddenModules.
                        for (int iFld = 0; iFld < oDtHiddenModules.Rows.Count; iFld++)
                        {
                            iObj = oDtFolder.Select("OBJECT_TYPE=" + oDtHiddenModules.Rows[iFld]["MODULE_OBJ_TYPE"].ToString() + "");
                            if (iObj != null)
                            {
                                if (iObj.Length > 0)
                                {
                                    sCheckObject = iObj[0]["WS_OBJECT_TYPE"].ToString();
                                    switch (sCheckObject)
                                    {
                                        case "DOC":                                             
                                            pctDocument.Visible = false;
                                            llblDocument.Visible = false;
                                            lblDocCaption.Visible = false;
                                            lblNewDocCaption.Visible = false;
                                            // With the document link gone, My Documents takes its
                                            // slot at y 123.
                                            pctMyDocs.Location = new System.Drawing.Point(58, 123);
                                            llblMyDoc.Location = new System.Drawing.Point(113, 123);
                                            lblMyDocCaption.Location = new System.Drawing.Point(113, 142);
                                            lblNewMyDocCaption.Location = new System.Drawing.Point(113, 150);                                         
                                            iObj = null;
                                            // bPart is true when module type 2 is not hidden. The
                                            // part link then moves up to y 200, and the BOM link,
                                            // unless type 8 is hidden, moves to y 276 below it.
                                            iObj = oDtHiddenModules.Select("MODULE_OBJ_TYPE=2");
                                            bool bPart = iObj != null && iObj.Length == 0;
                                            if (bPart)
                                            {
                                                pctPart.Location = new System.Drawing.Point(58, 200);
                                                llblPart.Location = new System.Drawing.Point(113, 200);
                                                lblPartCaption.Location = new System.Drawing.Point(112, 219);
                                                lblNewPartCaption.Location = new System.Drawing.Point(112, 232);
                                                iObj = null;
                                                iObj = oDtHiddenModules.Select("MODULE_OBJ_TYPE=8");
                                                if (iObj != null)
                                                {
                                                    if (iObj.Length == 0)
                                                    {
                                                        pctBOM.Location = new System.Drawing.Point(58, 276);
                                                        llblBOM.Location = new System.Drawing.Point(113, 276);
                                                        lblBOMCaption.Location = new System.Drawing.Point(112, 295);
                                                        lblNewBOMCaption.Location = new System.Drawing.Point(112, 308);
                                                    }
                                                }   
                                            }
                                            else
                                            {
                                                // Type 2 is hidden as well, so the BOM link, unless
                                                // type 8 is hidden, moves straight to y 200.
                                                iObj = null;
                                                iObj = oDtHiddenModules.Select("MODULE_OBJ_TYPE=8");
                                                if (iObj != null)
                                                {
                                                    if (iObj.Length == 0)
                                                    {
                                                        pctBOM.Location = new System.Drawing.Point(58, 200);
                                                        llblBOM.Location = new System.Drawing.Point(113, 200);
                                                        lblBOMCaption.Location = new System.Drawing.Point(112, 219);
                                                        lblNewBOMCaption.Location = new System.Drawing.Point(112, 232);
                                                    }
                                                }   
                                            }
                                            break;
                                        case "DCN":                                             
                                            pctCN.Visible = false;
                                            llblCN.Visible = false;
                                            lblCNCaption.Visible = false;
                                            lblNewCNCaption.Visible = false; 
                                            iObj = null;
                                            // When type 3 is not hidden, MOM sits at y 125 below
                                            // the gap; otherwise it moves to the top slot at y 42.
                                            iObj = oDtHiddenModules.Select("MODULE_OBJ_TYPE=3");
                                            if (iObj != null && iObj.Length == 0)
                                            {
                                                pctMOM.Location = new System.Drawing.Point(419, 125);
                                                llblMOM.Location = new System.Drawing.Point(474, 123);
                                                lblMOMCaption.Location = new System.Drawing.Point(474, 155);
                                                lblNewMOMCaption.Location = new System.Drawing.Point(474, 142);
                                            }
                                            else
                                            {
                                                pctMOM.Location = new System.Drawing.Point(419, 42);
                                                llblMOM.Location = new System.Drawing.Point(474, 41);
                                                lblNewMOMCaption.Location = new System.Drawing.Point(474, 61);
                                                lblMOMCaption.Location = new System.Drawing.Point(474, 74);
                                            }
                                            break;
                                        // This case only moves controls. When type 4 is not
                                        // hidden, the change-notice link takes the top slot at y
                                        // 42 and MOM goes below it at y 125.
                                        case "DCR":                                            
                                            iObj = null;
                                            iObj = oDtHiddenModules.Select("MODULE_OBJ_TYPE=4");
                                            if (iObj != null)
                                            {
                                                if (iObj.Length == 0)
                                                {
                                                    pctCN.Location = new System.Drawing.Point(419, 42);
                                                    llblCN.Location = new System.Drawing.Point(474, 41);
                                                    lblCNCaption.Location = new System.Drawing.Point(474, 61);
                                                    lblNewCNCaption.Location = new System.Drawing.Point(474, 74);
                                                    pctMOM.Location = new System.Drawing.Point(419, 125);
                                                    llblMOM.Location = new System.Drawing.Point(474, 123);
                                                    lblMOMCaption.Location = new System.Drawing.Point(474, 155);
                                                    lblNewMOMCaption.Location = new System.Drawing.Point(474, 142);
                                                }
                                            }                                             
                                            break;
                                        case "PRT":
                                            pctPart.Visible = false;
                                            llblPart.Visible = false;
                                            lblPartCaption.Visible = false;
                                            lblNewPartCaption.Visible = false;
                                            iObj = null;
                                            // The BOM link moves up to y 276 only when neither
                                            // type 8 nor type 0 is hidden.
                                            iObj = oDtHiddenModules.Select("MODULE_OBJ_TYPE=8");
                                            if (iObj != null)
                                            {
                                                if (iObj.Length == 0)
                                                {
                                                    iObj = null;
                                                    iObj = oDtHiddenModules.Select("MODULE_OBJ_TYPE=0");
                                                    if (iObj != null)
                                                    {
                                                        if (iObj.Length == 0)
                                                        {
                                                            pctBOM.Location = new System.Drawing.Point(58, 276);
                                                            llblBOM.Location = new System.Drawing.Point(113, 276);
                                                            lblBOMCaption.Location = new System.Drawing.Point(112, 295);
                                                            lblNewBOMCaption.Location = new System.Drawing.Point(112, 308);
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        // This case hides the BOM link and moves no other control.
                                        case "BOM":
                                            pctBOM.Visible = false;
                                            llblBOM.Visible = false;
                                            lblBOMCaption.Visible = false;
                                            lblNewBOMCaption.Visible = false;                                            
                                            break;
                                    }
                                }
                            }
                        }
                    }
                
                }
                ShowMainWS();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "HideFolder", this.Name, "WorkSpace");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens a personal folder from the selected tree node; node types other than PF and DOC_PF
        /// are ignored. It also stores the node's name in sFolderName, which the rename validation
        /// compares against.
        /// </summary>
        void DisplayExplorerPersonalFolder(DevExpress.XtraTreeList.TreeList oTree, object sender)
        {
            string sPersonalFolder = string.Empty;
            string ExpandFolderId = string.Empty;
            int iFolderId = 0;
            
            try
            {
                // Runs before the selection check, so the detail group is hidden even when nothing
                // is selected.
                HideNavDetailGroup();

                if ((oTree.Selection[0]) == null)
                    return;
                sPersonalFolder = (oTree.Selection[0]["WS_OBJECT_TYPE"]).ToString();
                iFolderId = System.Convert.ToInt32((oTree.Selection[0]["WS_FOLDER_ID"]).ToString());
                sFolderName = (oTree.Selection[0]["WS_FOLDER_NAME"]).ToString();
                // A folder named Smart Folder is opened with id 0 instead of its own id.
                if (sFolderName == "Smart Folder")
                    iFolderId = 0;
                switch (sPersonalFolder)
                {
                    case "PF":                       
                        ShowPresonalFolder(iFolderId);
                        break;
                    case "DOC_PF":
                        ShowPresonalFolder(iFolderId);
                        break;
                }
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "DisplayFolderDetails", this.Name, "WorkSpace");
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// Sets IMAGE_INDEX on every row in place. A folder directly under the Workspace folder
        /// gets its type's icon: TSK 1, DOC 2, DCR 3, DCN 4, MOM 5, MYD 6, PRT 7, BOM 8, OUT 9, SIT
        /// 10, SBT 12. Any other parent gives 11. WS rows always get 0, and rows of unlisted types
        /// keep their value. A parent id that does not parse stops the loop and leaves the later
        /// rows unchanged.
        /// </summary>
        void SetFolderIcon(System.Data.DataSet oDsFolder)
        {
            string sTag = string.Empty;
             string sParentIndex = string.Empty;
            try
            {

                for (int iCPFolder = 0; iCPFolder < oDsFolder.Tables[0].Rows.Count; iCPFolder++)
                {
                    switch (oDsFolder.Tables[0].Rows[iCPFolder]["WS_OBJECT_TYPE"].ToString())
                    {
                        case "WS":
                            oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 0;
                            break;
                        case "TSK":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 1;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;
                        case "DOC":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 2;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;
                        case "DCR":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 3;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;
                        case "DCN":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 4;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;
                        case "MOM":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 5;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;
                        case "SBT":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 12;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;                            
                        case "MYD":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 6;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;
                        case "PRT":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 7;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;
                        case "BOM":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 8;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;
                        case "OUT":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 9;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;  
                        case "SIT":
                            if (Convert.ToInt32(oDsFolder.Tables[0].Rows[iCPFolder]["WS_PARENT_FOLDER_ID"].ToString()) == (int)Shared.Enumerators.WorkbenchFolders.Workspace)
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 10;
                            else
                                oDsFolder.Tables[0].Rows[iCPFolder]["IMAGE_INDEX"] = 11;
                            break;                        
                           
                    }
                   
                }
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "SetFolderIcon", this.Name, "WorkSpace");
                }
                catch
                {
                }
            }
            finally
            {
                // Clears only the local parameter; the caller's DataSet keeps its reference and
                // the indexes written to it.
                oDsFolder = null;
            }

        }

        /// <summary>
        /// -1 means there is no folder to select. Otherwise the matching node is scrolled into
        /// view, focused, expanded and selected. An id with no node changes nothing.
        /// </summary>
        void SelectNode(int FolderId)
        {
            try
            {
                if (FolderId != -1)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode treeNodeFolder = null;
                    treeNodeFolder = xtlWrenchFolder.FindNodeByFieldValue("WS_FOLDER_ID", FolderId);

                    if (treeNodeFolder != null)
                    {
                        // Cleared first so the node ends up as the only selected one.
                        xtlWrenchFolder.Selection.Clear();
                        xtlWrenchFolder.MakeNodeVisible(treeNodeFolder);
                        xtlWrenchFolder.FocusedNode = treeNodeFolder;
                        treeNodeFolder.Expanded = true;                        
                        treeNodeFolder.Selected = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SelectNode", this.Name, "WorkSpace");
                }
                catch
                {
                }
            }
        }
                
        /// <summary>
        /// Resets the form to the plain Workspace view and hides every module workspace form that
        /// has been created. Part and BOM forms are hidden through HidePartObject and
        /// HideBomObject, and only when IntegratePart or IntegrateBOM is 1.
        /// </summary>
        void ShowMainWS()
        {
            try
            {
                
                string iFolderId1 = string.Empty;
                this.Tag = "Workspace";
                this.Text = "Workspace - Assigned Works";
                nbcContainer.ActiveGroup.Caption = "Workspace";
                if (oFrmTaskWorkspace != null) oFrmTaskWorkspace.Hide();
                if (oFrmDocWorkspace != null) oFrmDocWorkspace.Hide();
                if (oFrmCRWorkspace != null) oFrmCRWorkspace.Hide();
                if (oFrmCNWorkspace != null) oFrmCNWorkspace.Hide();
                if (oFrmMOMWorkspace != null) oFrmMOMWorkspace.Hide();
                if (oFrmSBTWorkspace != null) oFrmSBTWorkspace.Hide();
                if (oFrmMyDocWorkspace != null) oFrmMyDocWorkspace.Hide();
                if (oTools.IntegratePart == 1 && oFrmPartWorkspace != null)
                {
                    HidePartObject();
                }
                if (oTools.IntegrateBOM == 1 && oFrmBOMWorkspace != null)
                {
                    HideBomObject();
                }
                if (oFrmOutbox != null) oFrmOutbox.Hide();
                if (oFrmSentItmes != null) oFrmSentItmes.Hide();
               
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ShowMainWS", this.Name, "Workspace");
                }
                catch
                {
                }
            }
        }

        void tsmRemovefromFavoriteFolders_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A single click shows folder details; a double click goes through
        /// DisplayExplorerPersonalFolder instead.
        /// </summary>
        void xtlWrenchFolder_Click(object sender , EventArgs e)
        {
            try
            {
                try
                {
                    DisplayFolderDetails(xtlWrenchFolder, sender);
                }
                catch (System.Exception Ex)
                {
                    try
                    {
                        oTools.ErrorLog(Ex.ToString(), Ex.Message, "xtlWrenchFolder_Click", this.Name, "Workspace");
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
            }

        }

        /// <summary>
        /// Validates and saves an in-place rename, but only while bIsRename is set, iOldFolderId is
        /// positive and sFolderName is not empty. NEW_FOLDER_NAME is the edited display text and
        /// WS_FOLDER_NAME is the stored name. Every thrown message ends up in e.ErrorText with
        /// Valid false, which rejects the edit. The caption of that error is set in
        /// xtlWrenchFolder_InvalidNodeException.
        /// </summary>
        void xtlWrenchFolder_ValidateNode(object sender, DevExpress.XtraTreeList.ValidateNodeEventArgs e)
        {
            try
            {
                if (bIsRename)
                {
                    if (iOldFolderId > 0 && sFolderName != string.Empty)
                    {
                        string[] sSQL = new string[1];
                        string[] sPara = new string[1];
                        string[] sRetValue = new string[1];
                        string sErrorMessage = string.Empty;
                        int iRetState = -1;
                        System.Data.DataSet oDS = new System.Data.DataSet();
                        System.Data.DataTable oDT = new System.Data.DataTable("WS_FOLDER");
                        System.Data.DataColumn oDC = new System.Data.DataColumn("Folder name");
                        oDT.Columns.Add(oDC);
                        oDS.Tables.Add(oDT);
                        // Blank or whitespace-only names are refused before any database access.
                        if (e.Node.GetValue("NEW_FOLDER_NAME").ToString().Trim() == string.Empty)
                        {
                            throw (new System.Exception("Enter the folder name"));
                        }
                        // An unchanged name skips the database and only puts the action count back
                        // on the display text. For example, Inbox with ACTION_COUNT 3 shows as
                        // Inbox(3). This path returns before bIsRename is cleared.
                        if (e.Node.GetValue("NEW_FOLDER_NAME").ToString().Trim() == sFolderName)
                        {
                            if (Convert.ToInt32(e.Node.GetValue("ACTION_COUNT").ToString()) > 0)
                            {
                                string sValue = e.Node.GetValue("NEW_FOLDER_NAME").ToString().Trim() + "(" + e.Node.GetValue("ACTION_COUNT").ToString() + ")";
                                e.Node.SetValue("NEW_FOLDER_NAME", sValue);
                            }
                            return;
                        }

                        // Reads the names of the sibling folders of the same object type under
                        // iParentFolderId, so that a duplicate name is refused.
                        sPara[0] = "*, SELECT WS_FOLDER_NAME FROM WS_FOLDER WHERE WS_PARENT_FOLDER_ID ="+ iParentFolderId +" AND WS_OBJECT_TYPE =  N'" + oTools.CompileSQL(sObject_Type) + "' ";
                        iRetState = oTools.GetData(oTools.Native, sPara, ref oDS, ref sErrorMessage);
                        if (iRetState != 1)
                        {
                            throw (new System.Exception(sErrorMessage));
                        }
                        if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow oRow in oDS.Tables[0].Rows)
                            {
                                // An exact, case-sensitive match against the trimmed new name.
                                if (oRow["WS_FOLDER_NAME"].ToString() == e.Node.GetValue("NEW_FOLDER_NAME").ToString().Trim())
                                {
                                    throw (new System.Exception(WMsg.MsgManager.GetMessage("M_17333")));
                                }
                            }
                        }

                        // Only the trimmed name is stored. The count suffix is added to the
                        // display text after a successful update.
                        sSQL[0] = " UPDATE WS_FOLDER SET WS_FOLDER_NAME = N'" + oTools.CompileSQL(e.Node.GetValue("NEW_FOLDER_NAME").ToString().Trim()) + "' WHERE  WS_FOLDER_ID = " + iOldFolderId + "";
                        iRetState = oTools.ExecuteSQL(oTools.Native, sSQL, ref sRetValue, ref sErrorMessage);
                        if (iRetState == 1)
                        {
                            e.Node.SetValue("WS_FOLDER_NAME", e.Node.GetValue("NEW_FOLDER_NAME").ToString().Trim());

                            if (Convert.ToInt32(e.Node.GetValue("ACTION_COUNT").ToString()) > 0)
                            {
                                string sValue = e.Node.GetValue("NEW_FOLDER_NAME").ToString().Trim() + "(" + e.Node.GetValue("ACTION_COUNT").ToString() + ")";
                                e.Node.SetValue("NEW_FOLDER_NAME", sValue);
                            }
                        }
                        else throw (new System.Exception(sErrorMessage));

                        // Cleared only after a successful update, so a rejected edit keeps rename
                        // mode on.
                        bIsRename = false;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                e.ErrorText = Ex.Message;
                e.Valid = false;
            }
        }

        void xtlWrenchFolder_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Always lets the tree's validation proceed.
                e.Cancel = false;
            }
            catch (System.Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "xtlWrenchFolder_Validating", this.Name, "Workspace");
                }
                catch
                {
                }
            }
        }

       void xtlWrenchFolder_InvalidNodeException(object sender, DevExpress.XtraTreeList.InvalidNodeExceptionEventArgs e)
        {
            try
            {
                e.WindowCaption = "Rename Error";
            }
            catch (System.Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "xtlWrenchFolder_InvalidNodeException", this.Name, "Workspace");
                }
                catch
                {
                }
            }
        }

        void xtlWrenchFolder_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                // Detaches itself, so it runs at most once per subscription.
                xtlWrenchFolder.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlWrenchFolder_FocusedNodeChanged);

            }
            catch (System.Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "xtlWrenchFolder_FocusedNodeChanged", this.Name, "Workspace");
                }
                catch
                {
                }
            }
           
        }

        /// <summary>
        /// Rewrites the display name and counts of one folder, then rebinds the tree while keeping
        /// the selection and expanded nodes. Personal folders (PF, DOC_PF) are left alone. The tree
        /// must be bound to a DataView; its ToTable copy is edited and becomes the new source. A
        /// folder id with no row throws on iObj[0], and that failure is only logged.
        /// </summary>
        public void RefreshWorkspaceFolderCount(int iActionCount, int iInformationCount , int iFolderId , bool bNewCreated)
        {
            if (xtlWrenchFolder.DataSource == null) return;

            System.Data.DataRow[] iObj;            
            System.Data.DataTable oWsDT = ((System.Data.DataView)(xtlWrenchFolder.DataSource)).ToTable(); 
            int iFocusedFolderId = 0;
            try
            {
                iObj = oWsDT.Select("WS_FOLDER_ID = " + iFolderId);
                if (iObj != null)
                {
                    if (iObj[0]["WS_OBJECT_TYPE"].ToString() != "PF" && iObj[0]["WS_OBJECT_TYPE"].ToString() != "DOC_PF")
                    {
                        // Zero counts show the plain name. Otherwise both counts are appended;
                        // Inbox with 3 actions and 5 information items becomes Inbox (3,5).
                        if (iActionCount == 0 && iInformationCount == 0)
                        {
                            iObj[0]["NEW_FOLDER_NAME"] = iObj[0]["WS_FOLDER_NAME"].ToString();
                            iObj[0]["ACTION_COUNT"] = 0;
                            iObj[0]["INFORMATION_COUNT"] = 0;
                        }
                        else
                        {
                            iObj[0]["NEW_FOLDER_NAME"] = iObj[0]["WS_FOLDER_NAME"].ToString() + " (" + iActionCount + "," + iInformationCount  + ")";
                            iObj[0]["ACTION_COUNT"] = iActionCount;
                            iObj[0]["INFORMATION_COUNT"] = iInformationCount;
                        }
                        // Read before rebinding, which replaces the nodes. It is 0 when nothing is
                        // selected.
                        if (xtlWrenchFolder.Selection.Count > 0)
                        {
                            iFocusedFolderId = Convert.ToInt32(xtlWrenchFolder.Selection[0].GetValue("WS_FOLDER_ID"));
                        }

                        // The focus handlers are detached while the source is replaced. This keeps
                        // the focus changes made by rebinding and restoring state from running
                        // BeforeFocusNode, which rewrites NEW_FOLDER_NAME, or AfterFocusNode. The
                        // finally block reattaches them.
                        xtlWrenchFolder.BeforeFocusNode -= new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.xtlWrenchFolder_BeforeFocusNode);
                        xtlWrenchFolder.Validating -= new System.ComponentModel.CancelEventHandler(this.xtlWrenchFolder_Validating);
                        xtlWrenchFolder.AfterFocusNode -= new DevExpress.XtraTreeList.NodeEventHandler(this.xtlWrenchFolder_AfterFocusNode);

                        try
                        {
                            // Must run before rebinding, as it reads expansion from the current
                            // nodes.
                            SaveTreeGridState(ref oWsDT);
                        }
                        catch { }

                        
                        // Binding the edited copy is what makes the new name and counts reach the
                        // tree.
                        xtlWrenchFolder.DataSource = oWsDT.DefaultView;
                        xtlWrenchFolder.RefreshDataSource();
                        xtlWrenchFolder.Refresh();

                        if (bNewCreated)
                        {
                            // When bNewCreated is set, FillExplorerTree runs before the saved
                            // state is applied.
                            FillExplorerTree();
                        }

                        try
                        {
                            LoadTreeGridState();
                        }
                        catch { }
                        SelectNode(iFocusedFolderId);
                        iSelectedFolderId = iFocusedFolderId;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "RefreshWorkspaceFolderCount", this.Name, "Workspace");
                }
                catch
                {
                }
            }
            finally
            {
                // Each handler is removed and then added, so it ends up attached exactly once,
                // whether or not the try block got as far as detaching it. Removing a handler that
                // is not attached does nothing.
                xtlWrenchFolder.BeforeFocusNode -= new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.xtlWrenchFolder_BeforeFocusNode);
                xtlWrenchFolder.Validating -= new System.ComponentModel.CancelEventHandler(this.xtlWrenchFolder_Validating);
                xtlWrenchFolder.AfterFocusNode -= new DevExpress.XtraTreeList.NodeEventHandler(this.xtlWrenchFolder_AfterFocusNode);
                xtlWrenchFolder.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.xtlWrenchFolder_BeforeFocusNode);
                xtlWrenchFolder.Validating += new System.ComponentModel.CancelEventHandler(this.xtlWrenchFolder_Validating);
                xtlWrenchFolder.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlWrenchFolder_AfterFocusNode);
            }
        }

        /// <summary>
        /// Saves the tree state into iSelFolder. Index 0 holds the selected folder id, or 0 when
        /// none is selected, and each later entry holds the id of an expanded node. The parameter
        /// shadows the oDtFolder field and only its row count is used, so node ids are taken to run
        /// from 0 to the row count minus one. Any failure is swallowed and leaves iSelFolder as
        /// built so far.
        /// </summary>
        void SaveTreeGridState(ref System.Data.DataTable oDtFolder)
        {
            try
            {
              
               

                iSelFolder = new int[1];
                iSelFolder[0] = xtlWrenchFolder.Selection[0] != null ? Convert.ToInt32(xtlWrenchFolder.Selection[0].GetValue("WS_FOLDER_ID").ToString()) : 0;             
             
                for (int iTGRow = 0; iTGRow < oDtFolder.Rows.Count; iTGRow++)
                {                   
                    DevExpress.XtraTreeList.Nodes.TreeListNode iTgNode = xtlWrenchFolder.FindNodeByID(iTGRow);
                    if (iTgNode.Expanded == true)
                    {
                        iSelFolder = (int[])oTools.ResizeArray(iSelFolder, iSelFolder.Length + 1);
                        iSelFolder[iSelFolder.Length - 1] = Convert.ToInt32(iTgNode.GetValue("WS_FOLDER_ID").ToString()); 
                    }                  
                }
            }
            catch
            {
            }
            
        }
        
        /// <summary>
        /// Restores the state saved by SaveTreeGridState. When nothing was saved, the first node is
        /// selected instead.
        /// </summary>
        void LoadTreeGridState()
        {            
            DevExpress.XtraTreeList.Nodes.TreeListNode iTgNode = null;
            try
            {

                if (iSelFolder == null)
                {
                    if (xtlWrenchFolder.Nodes.FirstNode == null)
                        return;
                    iTgNode = xtlWrenchFolder.Nodes.FirstNode;
                    xtlWrenchFolder.Selection.Clear();
                    xtlWrenchFolder.MakeNodeVisible(iTgNode);
                    iTgNode.Selected = true;
                    return;
                }

                // Index 0 is the selected id, so the selected folder is expanded as well.
                foreach (int iFldId in iSelFolder)
                {                   
                    iTgNode = xtlWrenchFolder.FindNodeByFieldValue("WS_FOLDER_ID", iFldId);
                    if (iTgNode != null)
                        iTgNode.Expanded = true;                    
                }
                // A saved selection of 0 means none, so the expanded nodes are restored without
                // selecting anything.
                if (iSelFolder[0] > 0)
                {
                    iTgNode = xtlWrenchFolder.FindNodeByFieldValue("WS_FOLDER_ID", iSelFolder[0]);
                    if (iTgNode == null)
                        return;                   
                    xtlWrenchFolder.Selection.Clear();
                    xtlWrenchFolder.MakeNodeVisible(iTgNode);                    
                    xtlWrenchFolder.FocusedNode = iTgNode;
                    iTgNode.Selected = true;
                }              
            }
            catch
            {

            }
        }

        /// <summary>
        /// While the tree is editable, the node losing focus has its display text rebuilt from the
        /// stored name and action count. For example, Inbox with 3 actions shows Inbox(3), dropping
        /// any information count. With no actions the text is left as is.
        /// </summary>
        void xtlWrenchFolder_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            try
            {
                if (xtlWrenchFolder.OptionsBehavior.Editable)
                {
                    if (Convert.ToInt32(e.OldNode.GetValue("ACTION_COUNT").ToString()) > 0)
                    {
                        string sValue = e.OldNode.GetValue("WS_FOLDER_NAME").ToString().Trim() + "(" + e.OldNode.GetValue("ACTION_COUNT").ToString() + ")";
                        e.OldNode.SetValue("NEW_FOLDER_NAME", sValue);
                    }
                }
            }
            catch (System.Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "xtlWrenchFolder_BeforeFocusNode", this.Name, "Workspace");
                }
                catch
                {
                }
            }
        }

       

        /// <summary>
        /// Opens the rule dialog for the current folder and object type. Afterwards it refills the
        /// tree and selects the folder the dialog reports back; -1 selects nothing.
        /// </summary>
        void tsmCreateRule_Click(object sender, EventArgs e)
        {
            Utilities.frmCreateRule oCreateRule = new Utilities.frmCreateRule(ref oTools);
            Utilities.frmAddFolder oNewFolder = new Utilities.frmAddFolder(ref oTools);
            try
            {
                int iFolderId = -1;
                oCreateRule.SelectedFolderId = iSelectedFolderId;
                oCreateRule.ObjectType = sObject_Type;
                oCreateRule.ShowDialog();
                iFolderId = oCreateRule.SelectedFolderId;
                
                FillExplorerTree();
                SelectNode(iFolderId);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Both dialogs are disposed even when showing the dialog or refilling the tree
                // fails.
                oCreateRule.Dispose();
                oNewFolder.Dispose();
            }
        }

        /// <summary>
        /// The parameter shadows the iSelectedFolderId field. Failures are swallowed without
        /// logging.
        /// </summary>
        void ShowPresonalFolder(int iSelectedFolderId)
        {
            try
            {
                Shared.UIOperations.SetActiveGroup(iSelectedFolderId, null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A mouse-down on the navigation pane's header panel is marked handled, which keeps the
        /// control from acting on it, and the pane is set to Expanded.
        /// </summary>
        void nbcContainer_MouseDown(object sender , MouseEventArgs e)
        {
            try
            {
                DevExpress.XtraNavBar.NavBarControl oITCNavBar = sender as DevExpress.XtraNavBar.NavBarControl;
                DevExpress.XtraNavBar.ViewInfo.NavBarNavigagationPaneHitInfo oHit = oITCNavBar.CalcHitInfo(e.Location) as DevExpress.XtraNavBar.ViewInfo.NavBarNavigagationPaneHitInfo;
                if (oHit != null && oHit.HitTest == DevExpress.XtraNavBar.NavBarHitTest.HeaderPanel)
                {
                    (e as DevExpress.Utils.DXMouseEventArgs).Handled = true;
                    this.nbcContainer.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;
                }            
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " nbrDocPreview_MouseDown ", this.Name, " Document");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Same handling as nbcContainer_MouseDown, applied to the workspace navigation bar.
        /// </summary>
        void nbcWorkspace_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DevExpress.XtraNavBar.NavBarControl oITCNavBar = sender as DevExpress.XtraNavBar.NavBarControl;
                DevExpress.XtraNavBar.ViewInfo.NavBarNavigagationPaneHitInfo oHit = oITCNavBar.CalcHitInfo(e.Location) as DevExpress.XtraNavBar.ViewInfo.NavBarNavigagationPaneHitInfo;
                if (oHit != null)
                {
                    if (oHit.HitTest == DevExpress.XtraNavBar.NavBarHitTest.HeaderPanel)
                    {
                        (e as DevExpress.Utils.DXMouseEventArgs).Handled = true;
                        this.nbcWorkspace.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;
                    }
                }
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " nbrDocPreview_MouseDown ", this.Name, " Document");
                }
                catch
                {
                }
            }
        }

        private void xtlWrenchFolder_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                try
                {
                    DisplayExplorerPersonalFolder(xtlWrenchFolder, sender);
                }
                catch (System.Exception Ex)
                {
                    try
                    {
                        oTools.ErrorLog(Ex.ToString(), Ex.Message, "xtlWrenchFolder_Click", this.Name, "Workspace");
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
            }
        }

        private void tsWorkspace_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

       
    }
}
