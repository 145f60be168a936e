/*
 * Lays out the main form's workspace dashboard and keeps its item counts current. Module panels
 * are placed at their stored coordinates. Panels whose folders the user has hidden are made
 * invisible, and later panels slide back into the freed slots. Per-user counts from the
 * WORKSPACE_ITEM_COUNT procedure fill the action and information captions and are appended to
 * folder names in the navigation data. RefreshWorkspaceEvent sends each refresh kind to a full
 * navigation rebuild, a submittal recount or a per-folder recount. Data calls treat a return of 1
 * as success and otherwise carry an error text, and the display methods here return 1 or -1 the
 * same way.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Shared;
using System.Windows.Forms.VisualStyles;

namespace WorkSpace
{
	public partial class frmWorkspaceMainUI : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds the dashboard layout in two passes. The first pass puts every panel at its own
        /// stored location. The second pass hides the panels of hidden folders and moves each later
        /// panel back by as many slots as panels hidden so far. Any failure, including a
        /// non-numeric coordinate, is shown in full in a message box and leaves the layout as far
        /// as it got.
        /// </summary>
        void WSMainPanelLoad()
        {
            try
            {
                // Both queries are sent in a single GetData call, and their results arrive as
                // oSet.Tables[0] and oSet.Tables[1] in this order.
                string[] arrDataQC = new string[2];

                int i = -1;

                DataSet oSet = new DataSet();
                string sErr = string.Empty;
                int iCtr = 0;

                // Table 0 lists every dashboard panel except the change-request one, ordered by
                // PANEL_ID. That order defines the slot sequence the shifting loop below walks.
                arrDataQC[0] = "*,SELECT PANEL_ID,MODULE_NAME,PANEL_NAME,LOCATION_X,LOCATION_Y FROM WS_MAIN_PANEL_INFO WHERE MODULE_NAME <> 'Change Requests' ORDER BY PANEL_ID";
                // Table 1 lists only the folders this login has hidden that also have a dashboard
                // panel, joined by folder name to MODULE_NAME. It arrives in display order and is
                // re-sorted by PANEL_ID further down.
                arrDataQC[1] = "*,SELECT PANEL_ID,WS_FOLDER_NAME,WS_FOLDER.DISPLAY_ORDER FROM WS_FOLDER INNER JOIN WS_HIDDEN_DETAILS ON WS_FOLDER.WS_FOLDER_ID = WS_HIDDEN_DETAILS.WS_FOLDER_ID  INNER JOIN WS_MAIN_PANEL_INFO ON WS_FOLDER.WS_FOLDER_NAME = WS_MAIN_PANEL_INFO.MODULE_NAME  WHERE WS_HIDDEN_DETAILS.LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "' ORDER BY WS_FOLDER.DISPLAY_ORDER";
                // Any result other than 1 is treated as failure, and the error text from GetData
                // becomes the message shown by the catch below.
                i = oTools.GetData(oTools.Native, arrDataQC, ref oSet, ref sErr);
                if (i != 1)
                    throw new Exception(sErr);

                // Every panel is made visible first, so a panel hidden by an earlier load shows
                // again once its folder is no longer hidden.
                this.pnlTask.Visible = this.pnlDocument.Visible = this.pnlMyDocs.Visible = this.pnlMOM.Visible = this.pnlPart.Visible = this.pnlBOM.Visible = this.pnlCN.Visible = this.pnlSubmittal.Visible = true;

                // First pass: each panel row places its panel at its own LOCATION_X/LOCATION_Y.
                // Panel names with no case are ignored.
                foreach (DataRow drDs in oSet.Tables[0].Rows)
                {
                    string sPanelName = drDs["PANEL_NAME"].ToString();
                    switch (sPanelName)
                    {
                        case "pnlTask":
                            pnlTask.Location = new System.Drawing.Point(System.Convert.ToInt32(drDs["LOCATION_X"].ToString()), System.Convert.ToInt32(drDs["LOCATION_Y"].ToString()));
                            break;
                        case "pnlDocument":
                            pnlDocument.Location = new System.Drawing.Point(System.Convert.ToInt32(drDs["LOCATION_X"].ToString()), System.Convert.ToInt32(drDs["LOCATION_Y"].ToString()));
                            break;
                        case "pnlMyDocs":
                            pnlMyDocs.Location = new System.Drawing.Point(System.Convert.ToInt32(drDs["LOCATION_X"].ToString()), System.Convert.ToInt32(drDs["LOCATION_Y"].ToString()));
                            break;
                        case "pnlMOM":
                            pnlMOM.Location = new System.Drawing.Point(System.Convert.ToInt32(drDs["LOCATION_X"].ToString()), System.Convert.ToInt32(drDs["LOCATION_Y"].ToString()));
                            break;
                        case "pnlSubmittal":
                            pnlSubmittal.Location = new System.Drawing.Point(System.Convert.ToInt32(drDs["LOCATION_X"].ToString()), System.Convert.ToInt32(drDs["LOCATION_Y"].ToString()));
                            break;
                        case "pnlPart":
                            pnlPart.Location = new System.Drawing.Point(System.Convert.ToInt32(drDs["LOCATION_X"].ToString()), System.Convert.ToInt32(drDs["LOCATION_Y"].ToString()));
                            break;
                        case "pnlBOM":
                            pnlBOM.Location = new System.Drawing.Point(System.Convert.ToInt32(drDs["LOCATION_X"].ToString()), System.Convert.ToInt32(drDs["LOCATION_Y"].ToString()));
                            break;
                        // The change-request panel is never positioned or hidden by this method.
                        case "pnlCR":
                            break;
                        case "pnlCN":
                            pnlCN.Location = new System.Drawing.Point(System.Convert.ToInt32(drDs["LOCATION_X"].ToString()), System.Convert.ToInt32(drDs["LOCATION_Y"].ToString()));
                            break;
                    }
                }

                // With part integration off, Parts is added to the hidden list as though the user
                // had hidden it. The two values fill PANEL_ID and WS_FOLDER_NAME, and
                // DISPLAY_ORDER stays empty.
                if (oTools.IntegratePart == 0)
                {
                    oSet.Tables[1].Rows.Add(new object[] { 5, "Parts" });
                    oSet.AcceptChanges();
                }

                // With BOM integration off, BOM is added to the hidden list in the same way.
                if (oTools.IntegrateBOM == 0)
                {
                    oSet.Tables[1].Rows.Add(new object[] { 6, "BOM" });
                    oSet.AcceptChanges();
                }
                // The hidden list is rebuilt in PANEL_ID order, the same order as table 0. The
                // shifting loop depends on this: hidden panels must be met in slot order for iCtr
                // to equal the number of earlier slots already freed.
                oSet.Tables[1].DefaultView.Sort = "PANEL_ID ASC";
                DataTable sortedDT1 = oSet.Tables[1].DefaultView.ToTable();
                oSet.Tables[1].Clear();
                oSet.Tables[1].Merge(sortedDT1);


                // Second pass over the hidden folders. Rows whose folder has no panel in table 0,
                // such as an added Parts row when no Parts panel is listed, are skipped.
                foreach (DataRow odr in oSet.Tables[1].Rows)
                {
                    // The name is compared exactly with MODULE_NAME. Because of this, the Select
                    // below always finds at least one row, and dr[0] exists.
                    if (oSet.Tables[0].AsEnumerable().Any(row => odr["WS_FOLDER_NAME"].ToString() == row.Field<String>("MODULE_NAME")))
                    {

                        string sName = odr["WS_FOLDER_NAME"].ToString();
                        switch (sName)
                        {

                            case "Tasks":
                                pnlTask.Visible = false;
                                break;
                            case "Documents":
                                pnlDocument.Visible = false;
                                break;
                            case "My Documents":
                                pnlMyDocs.Visible = false;
                                break;
                            case "Action Items":
                                pnlMOM.Visible = false;
                                break;
                            case "Submittals":
                                pnlSubmittal.Visible = false;
                                break;
                            case "Parts":
                                pnlPart.Visible = false;
                                break;
                            case "BOM":
                                pnlBOM.Visible = false;
                                break;
                            case "Change Requests":
                                break;
                            case "Change Notes":
                                pnlCN.Visible = false;
                                break;
                        }

                        // iRowIndex is the hidden panel's slot in table 0. Only the first row with
                        // that module name is used.
                        int iRowIndex = -1;
                        DataRow[] dr;
                        dr = oSet.Tables[0].Select("MODULE_NAME =  '" + oTools.CompileSQL(odr["WS_FOLDER_NAME"].ToString()) + "'");

                        iRowIndex = oSet.Tables[0].Rows.IndexOf(dr[0]);

                        // Each panel after the hidden one takes the location of the slot iCtr+1
                        // places before it. Example with slots L0..L3 for Task, Document, MyDocs,
                        // MOM: hiding Documents (iCtr 0, index 1) moves MyDocs to L1 and MOM to
                        // L2. If MyDocs were hidden as well, the next pass (iCtr 1, index 2) would
                        // move MOM to L1.
                        for (int i1 = iRowIndex; i1 < oSet.Tables[0].Rows.Count - 1; i1++)
                        {
                            sName = oSet.Tables[0].Rows[i1 + 1]["PANEL_NAME"].ToString();
                            switch (sName)
                            {
                                // pnlTask has no case here, so it is never moved by the shift.
                                case "pnlDocument":
                                    pnlDocument.Location = new System.Drawing.Point(Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_X"].ToString()), Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_Y"].ToString()));
                                    break;
                                case "pnlMyDocs":
                                    pnlMyDocs.Location = new System.Drawing.Point(Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_X"].ToString()), Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_Y"].ToString()));
                                    break;
                                case "pnlMOM":
                                    pnlMOM.Location = new System.Drawing.Point(Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_X"].ToString()), Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_Y"].ToString()));
                                    break;
                                case "pnlSubmittal":
                                    pnlSubmittal.Location = new System.Drawing.Point(Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_X"].ToString()), Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_Y"].ToString()));
                                    break;
                                case "pnlPart":
                                    pnlPart.Location = new System.Drawing.Point(Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_X"].ToString()), Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_Y"].ToString()));
                                    break;
                                case "pnlBOM":
                                    pnlBOM.Location = new System.Drawing.Point(Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_X"].ToString()), Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_Y"].ToString()));
                                    break;
                                case "pnlCR":
                                    break;
                                case "pnlCN":
                                    pnlCN.Location = new System.Drawing.Point(Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_X"].ToString()), Convert.ToInt32(oSet.Tables[0].Rows[i1 - iCtr]["LOCATION_Y"].ToString()));
                                    break;
                            }
                        }

                        // Only a hidden row with a panel in table 0 counts toward the shift
                        // applied to later panels.
                        iCtr++;
                    }
                }
            }
            catch (Exception exp)
            { System.Windows.Forms.MessageBox.Show(exp.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information); }
        }

        /// <summary>
        /// Refreshes the workspace on event. The counts and folder id are used only by
        /// RefreshSelectedFolder; RefreshAll, raised too when the Outbox (NoMenuOption) or the
        /// Sent Items (FirstAndLastRows) pane closes, rebuilds the navigation and always selects
        /// folder 1.
        /// </summary>
        void RefreshWorkspaceEvent(Tools.RefreshWS oRfWS, int iActionCount, int iInformationCount, int iFolderId, bool bNewCreated)
        {
            // The return code of AssignedWorksSetting and of the count methods is kept here, and
            // sErr carries their error text into the exception.
            int i = -1;
            string sErr = string.Empty;
            try
            {

                // The three full-refresh kinds share one path, and the refresh kinds without a
                // case do nothing.
                switch (oRfWS)
                {

                    case Tools.RefreshWS.NoMenuOption:
                    case Tools.RefreshWS.FirstAndLastRows:
                    case Tools.RefreshWS.RefreshAll:
                        // Every navigation option group is hidden before the navigation is
                        // rebuilt, so no group from the previous selection stays on screen.
                        nbgTaskOptions.Visible = false;
                        nbgDocOptions.Visible = false;
                        nbgMyDocOptions.Visible = false;
                        nbgCROptions.Visible = false;
                        nbgCNOptions.Visible = false;
                        nbgMOMOptions.Visible = false;
                        nbgPartOptions.Visible = false;
                        nbgBOMOPtions.Visible = false;
                        nbgOutboxOptions.Visible = false;
                        nbgSendItemsOptions.Visible = false;
                        nbgSbtOptions.Visible = false;
                        // The rebuild stops here unless AssignedWorksSetting returns 1. In that
                        // case the tree is not refilled and the error text is shown.
                        i = AssignedWorksSetting(ref sErr);
                        if (i != 1)
                            throw new Exception(sErr);
                        // The groups are hidden, then the tree is refilled and the Workspace node
                        // is selected. Selecting the node last means the selection applies to the
                        // refilled tree.
                        HideNavDetailGroup();
                        HideAllObjectsForAssignedWorks();
                        FillExplorerTree();
                        this.SelectNode((int)Enumerators.WorkbenchFolders.Workspace);
                        break;
                    case Tools.RefreshWS.CopyOut:
                        i = this.DisplaySendItemsCount(ref sErr);
                        // A failed count is raised only when it comes with an error text. A
                        // failure that leaves sErr null passes silently.
                        if (i != 1 && sErr != null)
                            throw new Exception(sErr);
                        break;
                    case Tools.RefreshWS.Submittals:
                        // DisplaySubmittalsCount updates the submittal captions and recounts its
                        // folder itself.
                        i = this.DisplaySubmittalsCount(ref sErr);
                        if (i != 1 && sErr != null)
                            throw new Exception(sErr);
                        break;
                    case Tools.RefreshWS.RefreshSelectedFolder:
                        // The folder currently selected is always recounted with the given counts.
                        // The folder named by the caller is recounted too when its id is positive,
                        // with the same counts and flag.
                        RefreshWorkspaceFolderCount(iActionCount, iInformationCount, this.iSelectedFolderId, bNewCreated);
                        if (iFolderId > 0)
                            RefreshWorkspaceFolderCount(iActionCount, iInformationCount, iFolderId, bNewCreated);
                        break;
                }
            }
            catch (Exception exp)
            { System.Windows.Forms.MessageBox.Show(exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk); }

        }

        /// <summary>
        /// Fills the action and information caption counts from the WORKSPACE_ITEM_COUNT result
        /// sets and writes the "(action,information)" suffix into the matching folder rows of
        /// oDsFolder. Returns 1 on success and -1 with sErr set on failure.
        /// </summary>
        public int DisplayWorkspaceCount(ref DataSet oDsFolder, ref string sErr)
        {
            // Starts at -1 and is replaced by the GetData result. It becomes 1 only after every
            // result set has been read without an exception.
            int iRetVal = -1;
            string sSQL = string.Empty;

            int iCount = 0;
            int iActionCount = 0;
            int iInformationCount = 0;
            string sCountErr = string.Empty;

            string[] arrData = new string[1];

            DataRow[] odr = null;

            DataSet oDsCounts = new DataSet();

            try
            {
                oTools.Msg("Reading WorkSpace details..");
                // The procedure returns one result set per module, read here by position: 0
                // documents, 1 my documents, 2 tasks, 3 change requests, 4 change notes, 5 action
                // items, 6 outbox, 7 sent items, 8 parts, 9 BOM and 10 submittals. A missing
                // trailing set simply leaves its module untouched.
                arrData[0] = "*,WORKSPACE_ITEM_COUNT  N'" + oTools.CompileSQL(oTools.LoginName) + "'";
                iRetVal = oTools.GetData(oTools.Native, arrData, ref oDsCounts, ref sErr);
                // The counts are merged into oDs_Naming before the success check, so whatever
                // GetData left in oDsCounts is merged even on failure.
                oDs_Naming.Merge(oDsCounts);
                oDs_Naming.AcceptChanges();

                if (iRetVal == 1)
                {
                    if (oDsCounts != null && oDsCounts.Tables.Count > 0)
                    {
                        // Get_Count_Details resets both counts on each call, so values never carry
                        // over from one module to the next. sModuleCount collects, as
                        // comma-terminated codes, the modules whose total is zero: 0 documents, 3
                        // change requests, 4 change notes, 2 parts, 8 BOM, 39 submittals. It is
                        // reset only when documents are zero. Example: zero documents and zero
                        // change notes give "0,4,".
                        Get_Count_Details(oDsCounts.Tables[0], ref iActionCount, ref iInformationCount, ref iCount, ref sCountErr);
                        lblNewDocCaption.Text = "Documents pending with me for Action (" + iActionCount + ")";
                        lblDocCaption.Text = "Documents for Information (" + iInformationCount + ")";

                        //Update collection details in dataset
                        if (iCount <= 0)
                            sModuleCount = "0,";

                        if (oDsFolder != null && oDsFolder.Tables.Count > 0)
                        {
                            // Only the first folder row of the object type is updated. With 3
                            // action and 5 information items its name becomes "Documents (3,5)" if
                            // WS_FOLDER_NAME is "Documents". When both counts are 0,
                            // NEW_FOLDER_NAME keeps whatever value it already had.
                            odr = oDsFolder.Tables[0].Select("WS_OBJECT_TYPE = 'DOC'");
                            if (odr != null && odr.Length > 0)
                            {
                                if (iActionCount > 0 || iInformationCount > 0)
                                {
                                    odr[0]["NEW_FOLDER_NAME"] = odr[0]["WS_FOLDER_NAME"].ToString() + " (" + iActionCount + "," + iInformationCount + ")";
                                    odr[0]["ACTION_COUNT"] = iActionCount;
                                    odr[0]["INFORMATION_COUNT"] = iInformationCount;
                                }
                            }

                            oDsFolder.AcceptChanges();
                        }

                    }

                    //Get MY Documents Count
                    if (oDsCounts != null && oDsCounts.Tables.Count > 1)
                    {
                        // Set 1 holds a single count in its first cell, shown directly in the
                        // caption.
                        lblNewMyDocCaption.Text = "List of documents added by me (" + oDsCounts.Tables[1].Rows[0][0].ToString() + ")";
                    }

                    //Get Task Details
                    if (oDsCounts != null && oDsCounts.Tables.Count > 2)
                    {
                        // The task total is kept in iTotalTask rather than in sModuleCount, so
                        // tasks never add a code there.
                        Get_Count_Details(oDsCounts.Tables[2], ref iActionCount, ref iInformationCount, ref iCount, ref sCountErr);
                        lblNewTaskCaption.Text = "Tasks pending with me for Action (" + iActionCount + ")";
                        lblTaskCaption.Text = "Tasks for Information (" + iInformationCount + ")";

                        //Update collection details in dataset
                        iTotalTask = iCount;

                        if (oDsFolder != null && oDsFolder.Tables.Count > 0)
                        {
                            odr = oDsFolder.Tables[0].Select("WS_OBJECT_TYPE = 'TSK'");
                            if (odr != null && odr.Length > 0)
                            {
                                if (iActionCount > 0 || iInformationCount > 0)
                                {
                                    odr[0]["NEW_FOLDER_NAME"] = odr[0]["WS_FOLDER_NAME"].ToString() + " (" + iActionCount + "," + iInformationCount + ")";
                                    odr[0]["ACTION_COUNT"] = iActionCount;
                                    odr[0]["INFORMATION_COUNT"] = iInformationCount;
                                }
                            }
                            oDsFolder.AcceptChanges();
                        }
                    }

                    //Change Requests Details
                    if (oDsCounts != null && oDsCounts.Tables.Count > 3)
                    {
                        // Change requests get no caption, only the module code and the folder-name
                        // suffix.
                        Get_Count_Details(oDsCounts.Tables[3], ref iActionCount, ref iInformationCount, ref iCount, ref sCountErr);
                        //Update collection details in dataset

                        if (iCount <= 0)
                            sModuleCount = sModuleCount + "3,";

                        if (oDsFolder != null && oDsFolder.Tables.Count > 0)
                        {
                            odr = oDsFolder.Tables[0].Select("WS_OBJECT_TYPE = 'DCR'");
                            if (odr != null && odr.Length > 0)
                            {
                                if (iActionCount > 0 || iInformationCount > 0)
                                {
                                    odr[0]["NEW_FOLDER_NAME"] = odr[0]["WS_FOLDER_NAME"].ToString() + " (" + iActionCount + "," + iInformationCount + ")";
                                    odr[0]["ACTION_COUNT"] = iActionCount;
                                    odr[0]["INFORMATION_COUNT"] = iInformationCount;
                                }
                            }
                            oDsFolder.AcceptChanges();
                        }
                    }

                    //Change Notes Detils
                    if (oDsCounts != null && oDsCounts.Tables.Count > 4)
                    {
                        // Change notes follow the document pattern: captions first, then the code,
                        // then the suffix.
                        Get_Count_Details(oDsCounts.Tables[4], ref iActionCount, ref iInformationCount, ref iCount, ref sCountErr);
                        lblNewCNCaption.Text = "Change Notes pending with me for Action (" + iActionCount + ")";
                        lblCNCaption.Text = "Change Notes for Information (" + iInformationCount + ")";

                        if (iCount <= 0)
                            sModuleCount = sModuleCount + "4,";

                        if (oDsFolder != null && oDsFolder.Tables.Count > 0)
                        {
                            odr = oDsFolder.Tables[0].Select("WS_OBJECT_TYPE = 'DCN'");
                            if (odr != null && odr.Length > 0)
                            {
                                if (iActionCount > 0 || iInformationCount > 0)
                                {
                                    odr[0]["NEW_FOLDER_NAME"] = odr[0]["WS_FOLDER_NAME"].ToString() + " (" + iActionCount + "," + iInformationCount + ")";
                                    odr[0]["ACTION_COUNT"] = iActionCount;
                                    odr[0]["INFORMATION_COUNT"] = iInformationCount;
                                }
                            }
                            oDsFolder.AcceptChanges();
                        }
                    }

                    //Action Items Details
                    if (oDsCounts != null && oDsCounts.Tables.Count > 5)
                    {
                        // Action items update the captions and the folder row, but add no code to
                        // sModuleCount.
                        Get_Count_Details(oDsCounts.Tables[5], ref iActionCount, ref iInformationCount, ref iCount, ref sCountErr);
                        lblNewMOMCaption.Text = "Action items pending with me for Action (" + iActionCount + ")";
                        lblMOMCaption.Text = "Action items for Information (" + iInformationCount + ")";

                        if (oDsFolder != null && oDsFolder.Tables.Count > 0)
                        {
                            odr = oDsFolder.Tables[0].Select("WS_OBJECT_TYPE = 'MOM'");
                            if (odr != null && odr.Length > 0)
                            {
                                if (iActionCount > 0 || iInformationCount > 0)
                                {
                                    odr[0]["NEW_FOLDER_NAME"] = odr[0]["WS_FOLDER_NAME"].ToString() + " (" + iActionCount + "," + iInformationCount + ")";
                                    odr[0]["ACTION_COUNT"] = iActionCount;
                                    odr[0]["INFORMATION_COUNT"] = iInformationCount;
                                }
                            }
                            oDsFolder.AcceptChanges();
                        }
                    }

                    //Outbox Details
                    if (oDsCounts != null && oDsCounts.Tables.Count > 6 && oDsCounts.Tables[6].Rows.Count > 0)
                    {
                        // The outbox count is shown in the navigation item caption only, and no
                        // folder row is touched.
                        nbiRoutingItems.Caption = "Outbox (" + oDsCounts.Tables[6].Rows[0][0].ToString() + ")";
                    }

                    //Send Items Details
                    if (oDsCounts != null && oDsCounts.Tables.Count > 7 && oDsCounts.Tables[7].Rows.Count > 0)
                    {
                        // For sent items the whole count goes to ACTION_COUNT and
                        // INFORMATION_COUNT is set to 0. NEW_FOLDER_NAME gets no suffix.
                        nbiRoutedItems.Caption = "Sent Items (" + oDsCounts.Tables[7].Rows[0][0].ToString() + ")";
                        if (oDsFolder != null && oDsFolder.Tables.Count > 0)
                        {
                            odr = oDsFolder.Tables[0].Select("WS_OBJECT_TYPE = 'SIT'");
                            if (odr != null && odr.Length > 0)
                            {
                                // The direct cast needs the count cell to hold a 32-bit integer.
                                // Any other type throws, and the method then returns -1.
                                odr[0]["ACTION_COUNT"] = (int)oDsCounts.Tables[7].Rows[0][0];
                                odr[0]["INFORMATION_COUNT"] = 0;
                            }
                            oDsFolder.AcceptChanges();
                        }
                    }

                    // The parts and BOM sets are read only when their integration flag is 1. This
                    // is the reverse of WSMainPanelLoad, which hides those panels when the flag is
                    // 0.
                    if (oTools.IntegratePart == 1)
                    {
                        if (oDsCounts != null && oDsCounts.Tables.Count > 8)
                        {
                            Get_Count_Details(oDsCounts.Tables[8], ref iActionCount, ref iInformationCount, ref iCount, ref sCountErr);
                            lblNewPartCaption.Text = "Parts pending with me for Action (" + iActionCount + ")";
                            lblPartCaption.Text = "Parts for Information (" + iInformationCount + ")";

                            if (iCount <= 0)
                                sModuleCount = sModuleCount + "2,";

                            if (oDsFolder != null && oDsFolder.Tables.Count > 0)
                            {
                                odr = oDsFolder.Tables[0].Select("WS_OBJECT_TYPE = 'PRT'");
                                if (odr != null && odr.Length > 0)
                                {
                                    if (iActionCount > 0 || iInformationCount > 0)
                                    {
                                        odr[0]["NEW_FOLDER_NAME"] = odr[0]["WS_FOLDER_NAME"].ToString() + " (" + iActionCount + "," + iInformationCount + ")";
                                        odr[0]["ACTION_COUNT"] = iActionCount;
                                        odr[0]["INFORMATION_COUNT"] = iInformationCount;
                                    }
                                }
                                oDsFolder.AcceptChanges();
                            }
                        }
                    }

                    if (oTools.IntegrateBOM == 1)
                    {
                        if (oDsCounts != null && oDsCounts.Tables.Count > 9)
                        {
                            Get_Count_Details(oDsCounts.Tables[9], ref iActionCount, ref iInformationCount, ref iCount, ref sCountErr);
                            lblNewBOMCaption.Text = "BOM pending with me for Action (" + iActionCount + ")";
                            lblBOMCaption.Text = "BOM for Information (" + iInformationCount + ")";

                            if (iCount <= 0)
                                sModuleCount = sModuleCount + "8,";

                            if (oDsFolder != null && oDsFolder.Tables.Count > 0)
                            {
                                odr = oDsFolder.Tables[0].Select("WS_OBJECT_TYPE = 'BOM'");
                                if (odr != null && odr.Length > 0)
                                {
                                    if (iActionCount > 0 || iInformationCount > 0)
                                    {
                                        odr[0]["NEW_FOLDER_NAME"] = odr[0]["WS_FOLDER_NAME"].ToString() + " (" + iActionCount + "," + iInformationCount + ")";
                                        odr[0]["ACTION_COUNT"] = iActionCount;
                                        odr[0]["INFORMATION_COUNT"] = iInformationCount;
                                    }
                                }
                                oDsFolder.AcceptChanges();
                            }
                        }
                    }

                    //Submittals Details
                    if (oDsCounts != null && oDsCounts.Tables.Count > 10)
                    {
                        // Submittals come from set 10 here. DisplaySubmittalsCount computes the
                        // same captions from its own query.
                        Get_Count_Details(oDsCounts.Tables[10], ref iActionCount, ref iInformationCount, ref iCount, ref sCountErr);
                        lblNewSubmittalCaption.Text = "Submittals pending with me for Action (" + iActionCount + ")";
                        lblSubmittalCaption.Text = "Submittals for Information (" + iInformationCount + ")";

                        if (iCount <= 0)
                            sModuleCount = sModuleCount + "39,";

                        if (oDsFolder != null && oDsFolder.Tables.Count > 0)
                        {
                            odr = oDsFolder.Tables[0].Select("WS_OBJECT_TYPE = 'SBT'");
                            if (odr != null && odr.Length > 0)
                            {
                                if (iActionCount > 0 || iInformationCount > 0)
                                {
                                    odr[0]["NEW_FOLDER_NAME"] = odr[0]["WS_FOLDER_NAME"].ToString() + " (" + iActionCount + "," + iInformationCount + ")";
                                    odr[0]["ACTION_COUNT"] = iActionCount;
                                    odr[0]["INFORMATION_COUNT"] = iInformationCount;
                                }
                            }

                            oDsFolder.AcceptChanges();
                        }
                    }




                }
                else
                    throw (new Exception(sErr));

                // This point is reached only when every step above completed. An exception
                // anywhere replaces sErr with its message.
                iRetVal = 1;
            }
            catch (Exception exp)
            {
                sErr = exp.Message;
                iRetVal = -1;
            }
            finally
            {
                // Only the local reference is cleared. The rows already merged into oDs_Naming
                // remain.
                oDsCounts = null;
            }
            return iRetVal;
        }


        /// <summary>
        /// Counts the submittals in status 1 that are addressed to this login and writes the two
        /// submittal captions. The matching folder is then recounted. The inner catch swallows
        /// failures of the query and of the label updates, and the method still returns 1. The
        /// outer catch logs the error and returns -1.
        /// </summary>
        private int DisplaySubmittalsCount(ref string sErr)
        {
            int iret = -1;
            string[] strData = new string[1];
            DataSet oDs = new DataSet();
            int iRetAction = 0;
            int iRetInformation = 0;
            try
            {
                // The wait cursor is restored to the default in the finally block, whichever way
                // the method exits.
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                
                try
                {
                    // GROUP BY RECIPIENT_TYPE gives one row per type, so several non-zero types
                    // all map to OPERATION_TYPE 1; their counts are added up below.
                    strData[0] = @"*, SELECT ISNULL(COUNT(SR.RECIPIENT_TYPE),0) AS OBJ_CNT,CASE WHEN SR.RECIPIENT_TYPE=0 THEN 2 ELSE 1 END as OPERATION_TYPE
                                   FROM SUBMITTAL_MST SM
                                   LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = SM.ORDER_ID
                                   LEFT JOIN USER_MSTR UM_CREATE ON UM_CREATE.LOGIN_NAME = SM.CREATED_BY
                                   LEFT JOIN DOC_ORG_MSTR DOM ON DOM.CODE = UM_CREATE.ORIGIN_CODE
                                   LEFT JOIN TRANSMITTAL_TYPE_MSTR TTM ON TTM.TRANS_CODE = SM.SUBMITTAL_TYPE
                                   LEFT JOIN ORDER_TRANSMITTAL_TYPES OTT ON OTT.TRANS_TYPE_CODE = SM.SUBMITTAL_TYPE AND
                                   OTT.ORDER_ID = SM.ORDER_ID
                                   LEFT JOIN SUBMITTAL_RECIPIENTS SR ON SR.SUBMITTAL_ID = SM.SUBMITTAL_ID 
                                   WHERE (SM.SUBMITTAL_STATUS = 1 AND SR.LOGIN_NAME = N'" + oTools.CompileSQL(oTools.LoginName) + "') GROUP BY SR.RECIPIENT_TYPE";

                    // When GetData does not return 1, the captions and the folder count are left
                    // as they were.
                    if (oTools.GetData(oTools.Native, strData, ref oDs, ref sErr) == 1)
                    {
                        if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Columns.Contains("OBJ_CNT"))
                        {
                            // Recipient type 0 becomes OPERATION_TYPE 2 and counts as action. Only
                            // the first such row is read.
                            DataRow[] dr = oDs.Tables[0].Select("OPERATION_TYPE =2");
                            if (dr.Length > 0)
                            {
                                Int32.TryParse(dr[0]["OBJ_CNT"].ToString(), out iRetAction);
                            }
                            dr = null;
                            dr = oDs.Tables[0].Select("OPERATION_TYPE =1");
                            // Example: rows (4, type 2), (2, type 1) and (3, type 1) give action 4
                            // and information 2 + 3 = 5.
                            foreach (DataRow oRow in dr)
                            {
                                int iCount;
                                Int32.TryParse(oRow["OBJ_CNT"].ToString(), out iCount);
                                iRetInformation += iCount;
                            }
                        }
                        lblNewSubmittalCaption.Text = "Submittals pending with me for Action (" + iRetAction + ")";
                        lblSubmittalCaption.Text = "Submittals for Information (" + iRetInformation + ")";
                        // The folder is recounted only after GetData returns 1. On that path an
                        // empty result shows zero counts.
                        RefreshWorkspaceFolderCount(iRetAction, iRetInformation, 13, false);
                    }
                }

                catch
                {
                }
                

                iret = 1;
            }
            catch (Exception exp)
            {
                iret = -1;
                sErr = exp.Message;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, "WorkSpace");
                }
                catch
                {
                }
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                strData = null;
                oDs = null;
            }

            return iret;
        }

        /// <summary>
        /// Splits one module's count table into action items (OPERATION_TYPE 2) and information
        /// items (any other type), and sets the total to their sum. Each matching row overwrites
        /// the previous value instead of adding to it, so with two rows of the same type the last
        /// one wins. A non-numeric cell returns -1 with sErr set, and the total is then left
        /// unchanged.
        /// </summary>
        public int Get_Count_Details(DataTable oDtCount, ref int iActionCount, ref int iInformationCount, ref int iTotalCount, ref string sErr)
        {
            int iRetVal = -1;
            // The counts are reset before the loop, so an empty table gives 0, 0 and a total of 0.
            iActionCount = 0;
            iInformationCount = 0;
            try
            {
                foreach (DataRow odr in oDtCount.Rows)
                {
                    if (Convert.ToInt32(odr["OPERATION_TYPE"].ToString()) == 2)
                        iActionCount = Convert.ToInt32(odr["OBJ_CNT"].ToString());
                    else
                        iInformationCount = Convert.ToInt32(odr["OBJ_CNT"].ToString());
                }

                iTotalCount = iActionCount + iInformationCount;


                iRetVal = 1;
            }
            catch (Exception exp)
            {
                sErr = exp.Message;
                iRetVal = -1;
            }
            finally
            {
                // Clearing the parameter affects only this method's local copy of the reference.
                // The caller's table is not changed.
                oDtCount = null;
            }
            return iRetVal;
        }

        private int DisplayOutboxCount(System.Data.DataSet oDsOutbox, ref string sErr)
        {
            return 1;
        }

        private int DisplayOutboxCount(ref string sErr)
        {
            return 1;
        }

        private int DisplaySendItemsCount(ref string sErr)
        {
            return 1;
        }

        /// <summary>
        /// Shows the part count as the number of rows in the first table that GetPartWorkspaceData
        /// returns, called with no sort text, no search text and mode 0. This caption text replaces
        /// the action/information caption set by DisplayWorkspaceCount.
        /// </summary>
        public int DisplayPartCount(ref string sErr)
        {
            int iret = -1;
            string strSortby = string.Empty, strSearch = string.Empty;
            string sViewType = string.Empty;

            DataSet odsParts;
            PartMaster.PartTools oPartTools = new PartMaster.PartTools(ref oTools);
            string[] strData = new string[2];

            try
            {
                odsParts = null;

                iret = oPartTools.GetPartWorkspaceData(strSortby, strSearch, ref odsParts, 0, ref sErr, ref strData);
                // Both a -1 return and an empty result throw sErr as set by the part tools, and
                // the method then returns -1.
                if (iret != -1 && odsParts != null && odsParts.Tables.Count > 0)
                {
                    lblPartCaption.Text = "List of Parts pending with me (" + odsParts.Tables[0].Rows.Count + ")";
                    iret = 1;
                }
                else
                    throw (new Exception(sErr));
            }
            catch (Exception exp)
            {
                sErr = exp.Message;
                iret = -1;
            }
            finally
            {
                oPartTools = null;
                odsParts = null;
            }
            return iret;
        }
        /// <summary>
        /// Works the same way as DisplayPartCount, with the BOM utilities and the BOM caption.
        /// </summary>
        public int DisplayBOMCount(ref string sErr)
        {
            int iret = -1;
            string strSortby = string.Empty, strSearch = string.Empty;

            DataSet odsBOM;
            BOM.BOMUtilities oBOMTools = new BOM.BOMUtilities(ref oTools);
            string[] Rights = new string[2];

            try
            {
                odsBOM = null;

                iret = oBOMTools.GetBOMWorkspaceData(strSortby, strSearch, ref odsBOM, 0, ref sErr, ref Rights);
                // Both a -1 return and an empty result take the error path with the text from
                // GetBOMWorkspaceData.
                if (iret != -1 && odsBOM != null && odsBOM.Tables.Count > 0)
                {
                    lblBOMCaption.Text = "List of BOMs pending with me (" + odsBOM.Tables[0].Rows.Count + ")";
                    iret = 1;
                }
                else
                    throw (new Exception(sErr));
            }
            catch (Exception exp)
            {
                sErr = exp.Message;
                iret = -1;
            }
            finally
            {
                oBOMTools = null;
                odsBOM = null;
                strSortby = null;
                strSearch = null;
            }
            return iret;
        }
    }
}
