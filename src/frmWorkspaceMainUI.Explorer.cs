/*
 * Drives the workspace explorer tree. It loads the visible folder rows from the database, merges
 * in personal smart folders fetched through the web API, adds the hidden-folder count and icon
 * columns, and binds the result to the tree. When a node gets focus, it opens the view that
 * matches the folder's object type. SetStartUpWsObject picks the folder to open first, either from
 * a pending workflow routing or from the user's stored startup folder. updateUserWsObject saves
 * the currently selected folder as that startup folder. The methods share form fields:
 * oDsSmartFolderList passes data from GetSmartFolderDetails to ConvertSmartFolderList, and
 * iSelectedFolderId, sFolderName and sObject_Type are set by DisplayFolderDetails and read
 * elsewhere.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using Shared;
using WSecurity;
using Nucleus_GateWay;
using Search;
using WBizLogics;
using Nucleus_GateWay.Utilities;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using WMsg;

namespace WorkSpace
{
	public partial class frmWorkspaceMainUI : System.Windows.Forms.Form
	{
		#region Utility Methods

		/// <summary>
        /// This function will  update the startup wsfolder of the user
        /// </summary>
        private void updateUserWsObject()
        {
            // ExecuteSQL takes an array of statements, so the single UPDATE goes into a
            // one-element array.
            string[] sSQLArrayUpdate = new string[1];
            string[] sFields_Update = new string[1];
            string sValues_Update = string.Empty;
            int iUpdate = -1;
            try
            {
                // iSelectedFolderId is the folder last opened through DisplayFolderDetails, which
                // leaves it at -1 if the selected row's id cannot be converted. The login name is
                // passed through CompileSQL before it is placed inside the N'' literal.
                sSQLArrayUpdate[0] = "UPDATE USER_MSTR SET STARTUP_WS_OBJECT=" + iSelectedFolderId + " WHERE LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "'";
                // The return code is stored but not examined, and the empty catch drops any
                // exception, so callers get no signal whether the row changed.
                iUpdate = oTools.ExecuteSQL(oTools.Native, sSQLArrayUpdate, ref sFields_Update, ref sValues_Update);
            }
            catch
            {
            }
        }

		/// <summary>
		/// TO Do Work on Load
		/// </summary>
		private int SetStartUpWsObject(ref string sErr)
		{
			// Returns 1 when the startup folder was resolved and shown, or -1 with the exception
			// message in sErr. A folder id that matches no WS_FOLDER row still returns 1 and shows
			// nothing.
			string[] sSqlArray = new string[1];
			DataSet oDsStartUpObj = new DataSet();
			
			int iStartupWSObject = -1;
			int iResult = -1;
			string sObjType = string.Empty;
			sErr = "";
            string sWSWorkflow = string.Empty;
			try
			{
                // A value other than -1 in iWSObjectType means the form was opened for a workflow
                // object. The switch gives a default folder id together with the OBJECT_TYPE code
                // stored in WF_RUN; for example, WrenchDoc gives folder 3 and code "DOC".
                if (iWSObjectType != -1)  //Opening Workspace from Workflow
                {
                    // A type not listed here leaves iStartupWSObject at -1, so the later branch
                    // hides the folder panel unless the routing query finds a folder.
                    switch ((Enumerators.WorkSpaceObjects)iWSObjectType)
                    {
                        case Enumerators.WorkSpaceObjects.WrenchTask:
                            iStartupWSObject = 2;
                            sWSWorkflow = "TSK";
                            break;
                        case Enumerators.WorkSpaceObjects.WrenchDoc:
                            iStartupWSObject = 3;
                            sWSWorkflow = "DOC";
                            break;
                        case Enumerators.WorkSpaceObjects.WrenchCR:
                            iStartupWSObject = (int)Enumerators.ChangeCategory.ChangeRequest;
                            sWSWorkflow = "DCR";
                            break;
                        case Enumerators.WorkSpaceObjects.WrenchCN:
                            iStartupWSObject = (int)Enumerators.ChangeCategory.ChangeNotice;
                            sWSWorkflow = "DCN";
                            break;
                        case Enumerators.WorkSpaceObjects.WrenchMOM:
                            iStartupWSObject = (int)Enumerators.ChangeCategory.MOM;
                            sWSWorkflow = "MOM";
                            break;
                        case Enumerators.WorkSpaceObjects.WrenchPart:
                            iStartupWSObject = (int)Enumerators.ChangeCategory.Part;
                            sWSWorkflow = "PRT";
                            break;
                        case Enumerators.WorkSpaceObjects.WrenchBOM:
                            iStartupWSObject = (int)Enumerators.ChangeCategory.BOM;
                            sWSWorkflow = "BOM";
                            break;
                        case Enumerators.WorkSpaceObjects.WrenchProfile:
                            iStartupWSObject = 10;
                            sWSWorkflow = "";
                            break;
                       case Enumerators.WorkSpaceObjects.WrenchCertification:
                            iStartupWSObject = 13;
                            sWSWorkflow = "SBT";
                            break;
                    }

                    // Finds the workspace folder that holds this object's pending routing
                    // (STATUS=0) sent to the current user. The outer joins can yield a row whose
                    // WS_FOLDER_ID is null, and the check below rejects that row.
                    sSqlArray[0] = "*,SELECT WSRF.WS_FOLDER_ID FROM WF_RUN_ROUTING_HISTORY WFRH LEFT OUTER JOIN WS_ROUTED_FOLDER WSRF " +
                                " ON WFRH.RUN_ID=WSRF.RUN_ID AND WFRH.ROUTING_ID=WSRF.ROUTING_ID AND WFRH.ROUTING_SUB_ID=WSRF.ROUTING_SUB_ID " +
                                " LEFT OUTER JOIN WF_RUN WFR ON WFRH.RUN_ID=WFR.RUN_ID " +
                                " WHERE WFR.OBJECT_ID=" + iObjId + " AND WFR.OBJECT_TYPE = N'" + sWSWorkflow + "' " +
                                " AND WFRH.SENT_TO= N'" + oTools.CompileSQL(oTools.LoginName) + "' AND WFRH.STATUS=0";
                    iResult = oTools.GetData(oTools.Native, sSqlArray, ref oDsStartUpObj, ref sErr);
                    // GetData returns 1 on success. Any other value is rethrown with its message
                    // and ends in the catch below, which returns -1.
                    if (iResult == 1)
                    {
                        if (oDsStartUpObj != null && oDsStartUpObj.Tables.Count > 0 && oDsStartUpObj.Tables[0].Rows.Count > 0
                            && oDsStartUpObj.Tables[0].Rows[0]["WS_FOLDER_ID"].ToString() != string.Empty)
                        {
                            // A non-empty value that does not parse makes TryParse write 0 into
                            // iStartupWSObject, which replaces the switch default.
                            int.TryParse(oDsStartUpObj.Tables[0].Rows[0]["WS_FOLDER_ID"].ToString(), out iStartupWSObject);
                        }
                    }
                    else throw (new Exception(sErr));
                }
                else
                {
                    // Without a workflow object, the folder comes from the startup folder stored
                    // for the user, which updateUserWsObject writes.
                    sSqlArray[0] = "*,SELECT STARTUP_WS_OBJECT FROM USER_MSTR WHERE LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "'";
                    iResult = oTools.GetData(oTools.Native, sSqlArray, ref oDsStartUpObj, ref sErr);
                    if (iResult == 1)
                    {
                        if (oDsStartUpObj != null && oDsStartUpObj.Tables.Count > 0 && oDsStartUpObj.Tables[0].Rows.Count > 0
                            && oDsStartUpObj.Tables[0].Rows[0]["STARTUP_WS_OBJECT"].ToString() != string.Empty)
                        {
                            int.TryParse(oDsStartUpObj.Tables[0].Rows[0]["STARTUP_WS_OBJECT"].ToString(), out iStartupWSObject);
                        }
                    }
                    else throw (new Exception(sErr));
				}
				iResult = -1;
				sErr = string.Empty;
				// Reads the name and type code of the chosen folder and stores the name in the
				// form field sFolderName. If no row is found, sObjType stays empty and the switch
				// below does nothing.
				sSqlArray[0] = "*, SELECT WS_FOLDER_NAME, WS_OBJECT_TYPE,DISPLAY_ORDER FROM WS_FOLDER WHERE WS_FOLDER_ID =" + iStartupWSObject +
									" ORDER BY DISPLAY_ORDER";
				iResult = oTools.GetData(oTools.Native, sSqlArray, ref oDsStartUpObj, ref sErr);
				if (iResult == 1)
				{
					if (oDsStartUpObj != null && oDsStartUpObj.Tables.Count > 0 && oDsStartUpObj.Tables[0].Rows.Count > 0)
					{
						sFolderName = oDsStartUpObj.Tables[0].Rows[0]["WS_FOLDER_NAME"].ToString();
						sObjType = oDsStartUpObj.Tables[0].Rows[0]["WS_OBJECT_TYPE"].ToString();
					}
				}

				
				// Zero passes this test, which matters because a failed parse above yields 0. "WS"
				// hides the folder and navigation panels, each listed module code selects its
				// node, and an unlisted code does nothing.
				if(iStartupWSObject >= 0)
				{
					switch (sObjType)
					{
						case "WS":
							HideFolder();
							HideNavDetailGroup();							
							break;
						case "OUT":
							SelectNode(iStartupWSObject);
							break;
						case "SIT":
							SelectNode(iStartupWSObject);
							break;
						case "TSK":
							SelectNode(iStartupWSObject);
							break;
						case "DOC":
							SelectNode(iStartupWSObject);
							break;
						case "DCR":
							SelectNode(iStartupWSObject);
							break;
						case "DCN":
							SelectNode(iStartupWSObject);
							break;
						case "MOM":
							SelectNode(iStartupWSObject);
							break;
						case "SBT":
							SelectNode(iStartupWSObject);
							break;
                        case "MYD":
                            SelectNode(iStartupWSObject);
                            break;
						case "PRT":
							SelectNode(iStartupWSObject);
							break;
						case "BOM":
							SelectNode(iStartupWSObject);
							break;
					}

					// Reads the form field sObject_Type, not the local sObjType.
					// DisplayFolderDetails fills that field when a folder is displayed, so if it
					// is still empty here the folder panel is hidden.
					if(sObject_Type.Length == 0)
					{
						HideFolder();
					}
				}
                else if (iStartupWSObject == -1)
                {
                    // An id of -1 means no startup folder was found. Errors from HideFolder are
                    // ignored on this path, and ids below -1 match neither branch.
                    try
                    {
                        HideFolder();
                    }
                    catch
                    {
                    }
                }

				// Reached only when no step threw, including when the folder lookup returned no
				// row.
				iResult = 1;
			}
			catch(Exception Ex)
			{
				sErr = Ex.Message;
				iResult = -1;
			}
			return iResult;
		}

		/// <summary>
		/// Asks the PersonalFolder/GetPersonalFolderDetails service for the personal space from
		/// root folder 0, with property 10 and fetch mode 0. On success, it keeps the returned data
		/// in oDsSmartFolderList, drops the system folders, and lets ConvertSmartFolderList rebuild
		/// oDtSmarFolders. A failed response that carries an error message throws. Any other
		/// failure returns with the caller's table unchanged.
		/// </summary>
		private void GetSmartFolderDetails(ref DataTable oDtSmarFolders)
		{
			cWebAPI oWebApi = new cWebAPI(ref oTools);
			DataRequest oRequest = new DataRequest();
			DataResponse oResponse = new DataResponse();
			string errorBlock = string.Empty;
			string strErr = string.Empty;
			oRequest.Token = oTools.sToken;
			oRequest.objectProperties = new System.Collections.Generic.List<ObjectProperty>();
			oRequest.objectProperties.Add(new ObjectProperty() { PROPERTY = "FOLDER_ID", PROPERTY_VALUE = 0 }); // ROOT FOLDER OF PERSONAL SPACE
			oRequest.objectProperties.Add(new ObjectProperty() { PROPERTY = "PERSONAL_FOLDER_PROPERTIES", PROPERTY_VALUE = new System.Collections.Generic.List<int>() { 10 } }); //PROPERTIES OF SMART PUBLIC FOLDERS
			oRequest.objectProperties.Add(new ObjectProperty() { PROPERTY = "FETCH_MODE", PROPERTY_VALUE = 0 });
			oResponse = oWebApi.Post<DataRequest, DataResponse>("PersonalFolder/GetPersonalFolderDetails", oRequest);
			// An empty token in the response is treated as an expired session. The code logs in
			// again and retries the request once with the new token; if the re-login fails, the
			// first response is kept.
			if (oResponse != null && oResponse.Token.ToString().Length == 0)
			{
				string message = string.Empty;
				// Checking token value is null
				// Check the relogging
				if (oTools.Relogin(ref message) == (int)Enumerators.ErrorReturnType.Success)
				{
					oRequest.Token = oTools.sToken;
					//Set Token id to request
					oResponse = oWebApi.Post<DataRequest, DataResponse>("PersonalFolder/GetPersonalFolderDetails", oRequest);
				}
			}
			if (oResponse != null && oResponse.ProcessDetails != null && oResponse.ProcessDetails.Count > 0
				&& oResponse.ProcessDetails[0].ProcessStatus == (int)Enumerators.StatusFlag.S)
			{				
				oDsSmartFolderList = oWebApi.ConvertDataListToDataSet(oResponse.DataList);
				if (oDsSmartFolderList != null && oDsSmartFolderList.Tables.Count > 0)
				{
					if (oDsSmartFolderList.Tables[0].Rows.Count > 0)
					{
						// Select returns a separate array, so deleting rows while looping over it
						// does not shift the loop. AcceptChanges then removes the deleted rows
						// from the table for good.
						DataRow[] foundSystemFolders = oDsSmartFolderList.Tables[0].Select("IS_SYSTEM_FOLDER=1");
						for (int iRowIndex = 0; iRowIndex < foundSystemFolders.Length; iRowIndex++)
						{
							foundSystemFolders[iRowIndex].Delete();
						}
						oDsSmartFolderList.Tables[0].AcceptChanges();
					}
					ConvertSmartFolderList(ref  oDtSmarFolders);
				}
			}			
			else if (oResponse != null && oResponse.ProcessDetails != null && oResponse.ProcessDetails.Count > 0)
			{
				var errorlist = oResponse.ProcessDetails.Where(x => x.ProcessStatus != (int)Enumerators.StatusFlag.S).ToList();
				// Only the first error of the first process detail is raised. If that message is
				// blank, the method returns silently with no folders added.
				if (oResponse.ProcessDetails[0].ErrorDetails != null
					&& oResponse.ProcessDetails[0].ErrorDetails.Count > 0
					&& !string.IsNullOrWhiteSpace(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
				{
					strErr = oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
					throw (new Exception(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg));
				}
			}
		}

		/// <summary>
		/// Rebuilds oDtSmartFolder as a new table whose columns follow the explorer folder query,
		/// so FillExplorerTree can merge it by column name. Errors are shown to the user and
		/// logged, not rethrown. Logging failures are ignored.
		/// </summary>
		private void ConvertSmartFolderList(ref DataTable oDtSmartFolder)
		{
			try
			{
				DataRow NewRow = null;
				DataRow oRow = null;
				// The ref parameter is replaced, so whatever table the caller passed in is
				// discarded even if the method returns early below.
				oDtSmartFolder = new DataTable();
				string sFolderName = string.Empty;
				int iHidden = 0;
				int iParentHidden = 0;
				int iObjectType = -1;
				int iObjectSubType = -1;
				int iIamgeindex = -1;
				int iParentFolderId = -1;
				int iFolderId = -1;
				int iFolderAccessType = -1;
				int iParentPublished = -1;
				string sSmartFolderSql = string.Empty;
				string sSmartFolderId = string.Empty;
				string sActualValue = string.Empty;
				int iWSFolderId=0;


				// Smart folders are attached under the workspace folder named 'SMART FOLDERS'. If
				// that name is not found, or its id is not positive, folder 12 is used instead.
				sSmartFolderSql = "SELECT WS_FOLDER_ID FROM WS_FOLDER WHERE WS_FOLDER_NAME='SMART FOLDERS'";
				oTools.GetFieldValue(sSmartFolderSql, ref sSmartFolderId, ref sActualValue);
				if (sSmartFolderId.Length > 0)
					iWSFolderId = oTools.ConvertToInt(sSmartFolderId);
				if (iWSFolderId <= 0)
					iWSFolderId = 12;

				// With no source data, the caller receives the new table with no columns and no
				// rows.
				if (oDsSmartFolderList == null || oDsSmartFolderList.Tables.Count == 0) return;

				// The table is new at this point, so each Contains check is false and every column
				// is added.
				if (!oDtSmartFolder.Columns.Contains("WS_FOLDER_ID")) oDtSmartFolder.Columns.Add("WS_FOLDER_ID", typeof(System.Int32));
				if (!oDtSmartFolder.Columns.Contains("WS_PARENT_FOLDER_ID")) oDtSmartFolder.Columns.Add("WS_PARENT_FOLDER_ID", typeof(System.Int32));
				if (!oDtSmartFolder.Columns.Contains("WS_FOLDER_NAME")) oDtSmartFolder.Columns.Add("WS_FOLDER_NAME", typeof(System.String));
				if (!oDtSmartFolder.Columns.Contains("WS_OBJECT_TYPE")) oDtSmartFolder.Columns.Add("WS_OBJECT_TYPE", typeof(System.String));
				if (!oDtSmartFolder.Columns.Contains("OBJECT_TYPE")) oDtSmartFolder.Columns.Add("OBJECT_TYPE", typeof(System.Int32));
				if (!oDtSmartFolder.Columns.Contains("OBJECT_SUB_TYPE")) oDtSmartFolder.Columns.Add("OBJECT_SUB_TYPE", typeof(System.Int32));
				if (!oDtSmartFolder.Columns.Contains("LOGIN_NAME")) oDtSmartFolder.Columns.Add("LOGIN_NAME", typeof(System.String));
				if (!oDtSmartFolder.Columns.Contains("ACTION_COUNT")) oDtSmartFolder.Columns.Add("ACTION_COUNT", typeof(System.Int32));
				if (!oDtSmartFolder.Columns.Contains("INFORMATION_COUNT")) oDtSmartFolder.Columns.Add("INFORMATION_COUNT", typeof(System.Int32));
				if (!oDtSmartFolder.Columns.Contains("NEW_FOLDER_NAME")) oDtSmartFolder.Columns.Add("NEW_FOLDER_NAME", typeof(System.String));
				if (!oDtSmartFolder.Columns.Contains("DISPLAY_ORDER")) oDtSmartFolder.Columns.Add("DISPLAY_ORDER", typeof(System.Int32));
				if (!oDtSmartFolder.Columns.Contains("IMAGE_INDEX")) oDtSmartFolder.Columns.Add("IMAGE_INDEX", typeof(System.Int32));

				for (int iRowIndex = 0; iRowIndex < oDsSmartFolderList.Tables[0].Rows.Count; iRowIndex++)
				{
					iHidden = 0;
					iParentHidden = 0;
					oRow = oDsSmartFolderList.Tables[0].Rows[iRowIndex];
					iHidden = oTools.ConvertToInt(oRow["IS_HIDDEN"].ToString());
					iParentHidden = oTools.ConvertToInt(oRow["PARENT_IS_HIDDEN"].ToString());
					iObjectType = oTools.ConvertToInt(oRow["OBJECT_TYPE"].ToString());
					iObjectSubType = oTools.ConvertToInt(oRow["OBJECT_SUB_TYPE"].ToString());
					iParentFolderId = oTools.ConvertToInt(oRow["PARENT_FOLDER_ID"].ToString());
					iFolderId = oTools.ConvertToInt(oRow["FOLDER_ID"].ToString());
					sFolderName = oRow["FOLDER_NAME"].ToString();
					iFolderAccessType = oTools.ConvertToInt(oRow["FOLDER_ACCESS_TYPE"].ToString());
					iParentPublished = oTools.ConvertToInt(oRow["PARENT_PUBLISHED"].ToString());
					// Skips rows hidden themselves, rows whose parent is hidden, and folder 16.
					// Children of folder 16 are re-parented to the smart folder node; for example,
					// a row with PARENT_FOLDER_ID 16 gets WS_PARENT_FOLDER_ID iWSFolderId, which
					// is 12 under the fallback.
					if (iHidden == 0 && iParentHidden == 0 && iFolderId != 16)
					{
						NewRow = oDtSmartFolder.NewRow();
						NewRow["WS_FOLDER_ID"] = iFolderId;
						if (iParentFolderId == 16)
							NewRow["WS_PARENT_FOLDER_ID"] = iWSFolderId;
						else
							NewRow["WS_PARENT_FOLDER_ID"] = iParentFolderId;
						// A folder with access type 1 whose parent is not published is also placed
						// directly under the smart folder node, whatever its own parent id.
						if (iFolderAccessType == 1 && iParentPublished == 0)
							NewRow["WS_PARENT_FOLDER_ID"] = iWSFolderId;
						NewRow["WS_FOLDER_NAME"] = sFolderName;

						// Only object type 0 with a subtype of 0 or less becomes "DOC_PF", which
						// DisplayFolderDetails opens as a personal folder. Everything else becomes
						// "PF", which has no case in that dispatch.
						if (iObjectType == 0 && iObjectSubType <= 0)
							NewRow["WS_OBJECT_TYPE"] = "DOC_PF";
						else
							NewRow["WS_OBJECT_TYPE"] = "PF";

						NewRow["OBJECT_TYPE"] = iObjectType;
						NewRow["OBJECT_SUB_TYPE"] = iObjectSubType;
						NewRow["LOGIN_NAME"] = oTools.LoginName;
						NewRow["ACTION_COUNT"] = 0;
						NewRow["INFORMATION_COUNT"] = 0;
						NewRow["NEW_FOLDER_NAME"] = sFolderName;
						// All smart folders share order 100, so within the explorer's
						// DISPLAY_ORDER, WS_FOLDER_NAME sort they fall after lower orders and then
						// sort by name.
						NewRow["DISPLAY_ORDER"] = 100;
						// The row is already in the table when IMAGE_INDEX is assigned below.
						// Writing to it after Add still updates the stored row.
						oDtSmartFolder.Rows.Add(NewRow);
						//Image Index Based  on Object Type and Object Sub Type
						if (iObjectType == 0 && iObjectSubType == 1)
							iIamgeindex = 37;
						else if (iObjectType == 0 && iObjectSubType == 2)
							iIamgeindex = 33;
						else if (iObjectType == 0 && iObjectSubType == 3)
							iIamgeindex = 35;
						else if (iObjectType == 0 && iObjectSubType == 4)
							iIamgeindex = 36;
						else if (iObjectType == 0 && iObjectSubType == 5)
							iIamgeindex = 34;
						else if (iObjectType == 0 && iObjectSubType == 6)
							iIamgeindex = 38;
						else if (iObjectType == 0 && iObjectSubType == 7)
							iIamgeindex = 37;
						else if (iObjectType == -1)
						{
							// Object type 0 with subtypes 1 to 7 maps to fixed icons and -1 maps
							// to 31. Any other type uses type + 1, so type 2 gets icon 3 and type
							// 0 with subtype 0 gets icon 1.
							iIamgeindex = 31;
						}
						else
							iIamgeindex = (iObjectType + 1);
						NewRow["IMAGE_INDEX"] = iIamgeindex;
					}
				}
			}
			catch (Exception Ex)
			{
				// The message is looked up under key M_1421 with the exception text appended, and
				// the catch keeps the explorer loading with whatever rows were added.
				MessageBox.Show(Convert.ToString(MsgManager.GetMessage("M_1421")) + Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillExplorerTree", "frmWrenchExplorer", "FrameWork");
				}
				catch { }
			}
		}

		/// <summary>
		/// Fill Treeview by using a dataview
		/// </summary>
		private void FillExplorerTree()
		{
			// Loads the explorer tree. Any failure shows message M_1422 and leaves the tree as it
			// was bound before.
			int iResult = -1;
			string sErr = "";
			// The four queries run as one batch, and the result tables are read by position: 0 is
			// the folders, 1 is an always-empty placeholder, 2 is the modules hidden for this
			// user, and 3 is the hidden folder count.
			string[] sSqlArray = new string[4];
			string sAdditionalCondition = "";
			DataSet oDsFolder = null;
            int iHiddenFoldersCount = -1;
			try
			{
				
				oDsFolder = new DataSet();

				if(oTools.IntegratePart == 0) 
				{							
					sAdditionalCondition += " AND EP.FOLDER_TYPE <> 2";
				}
				if(oTools.IntegrateBOM == 0) 
				{							
					
					sAdditionalCondition += " AND EP.FOLDER_TYPE <> 8";
				}

				if(oTools.IntegrateCertification == 0)
				{
						sAdditionalCondition += " AND EP.FOLDER_TYPE <> 17";
				}
				
				// The LEFT JOIN with the IS NULL test keeps only folders this user has not hidden.
				// The CASE maps module codes to numeric object types: DOC 0, PRT 2, DCR 3, DCN 4,
				// BOM 8, and -1 for all others.
				sSqlArray[0] = string.Format(@"*,
                        SELECT WS_FOLDER.WS_FOLDER_ID,WS_FOLDER_NAME,WS_FOLDER.WS_PARENT_FOLDER_ID,WS_OBJECT_TYPE, 
                        (CASE WS_OBJECT_TYPE WHEN 'DOC' THEN 0 ELSE CASE WS_OBJECT_TYPE 
						                         WHEN 'DCR' THEN 3  ELSE CASE WS_OBJECT_TYPE 
						                         WHEN 'DCN' THEN 4 ELSE CASE WS_OBJECT_TYPE 
						                         WHEN 'PRT' THEN 2 ELSE CASE WS_OBJECT_TYPE 
						                         WHEN 'BOM' THEN 8 ELSE -1 END END END END END ) AS OBJECT_TYPE,   
                        WS_FOLDER.LOGIN_NAME,0 AS ACTION_COUNT, 0 AS INFORMATION_COUNT, WS_FOLDER_NAME AS NEW_FOLDER_NAME
                        ,DISPLAY_ORDER 
                        FROM WS_FOLDER 
                        LEFT JOIN WS_HIDDEN_DETAILS ON WS_FOLDER.WS_FOLDER_ID = WS_HIDDEN_DETAILS.WS_FOLDER_ID 
	                        AND WS_HIDDEN_DETAILS.LOGIN_NAME = N'{0}' 
                        WHERE  WS_HIDDEN_DETAILS.WS_FOLDER_ID IS NULL  AND WS_FOLDER_NAME <> 'Change Requests'
                        ", oTools.CompileSQL(oTools.LoginName));
				// When the Part or BOM integration is off, folders of those modules are left out
				// of the tree.
				if (oTools.IntegratePart == 0)
				{
					sSqlArray[0] += " AND WS_FOLDER.WS_OBJECT_TYPE <> 'PRT'";
				}
				if (oTools.IntegrateBOM == 0)
				{
					sSqlArray[0] += " AND WS_FOLDER.WS_OBJECT_TYPE <> 'BOM'";
				}
				sSqlArray[1] = "*,SELECT 1  WHERE 1=2" ;
                sSqlArray[2] = "*, SELECT MODULE_OBJ_TYPE FROM HIDDEN_EXPLORER_MODULES WHERE LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "'";
                sSqlArray[3] = "*, SELECT COUNT(*) AS HIDDENNUM FROM WS_HIDDEN_DETAILS WHERE LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "'";
                iResult = oTools.GetData(oTools.Native, sSqlArray, ref oDsFolder, ref sErr);
                if (iResult != (int)Enumerators.ErrorReturnType.Success) throw (new Exception(sErr));
				// An empty folder table is treated as an error, even when GetData reported
				// success.
				if (oDsFolder == null || oDsFolder.Tables.Count == 0 || oDsFolder.Tables[0].Rows.Count == 0)
					throw (new Exception(sErr));
				// HideFolder reads the module folders and the modules hidden in the explorer.
				oDtFolder = oDsFolder.Tables[0];
				oDtHiddenModules = oDsFolder.Tables[2];
				//Fills Smart Folders data to WS_FOLDER
				DataTable SmartFolderDt = new DataTable();
				// Merge matches columns by name and, by default, adds the columns the folder table
				// lacks, such as OBJECT_SUB_TYPE and IMAGE_INDEX.
				GetSmartFolderDetails(ref SmartFolderDt);
				if(SmartFolderDt.Rows.Count > 0)
				{
					oDsFolder.Tables[0].Merge(SmartFolderDt);
				}

				//Number of Hidden Folders 
                if (oDsFolder != null
                    && oDsFolder.Tables.Count > 3
                    && oDsFolder.Tables[3].Rows.Count > 0)
                {
                	// The count stays -1 if table 3 is missing, and it becomes 0 if the value does
                	// not parse.
                	int.TryParse(oDsFolder.Tables[3].Rows[0]["HIDDENNUM"].ToString(), out iHiddenFoldersCount);
                }
                
                if (oDsFolder != null
                    && oDsFolder.Tables.Count > 3
		            && oDsFolder.Tables[0].Rows.Count > 0)
				{
					// Only the first row named 'Workspace' gets the suffix. For example, a count
					// of 3 gives "Workspace [3 Hidden Folders]", a count of 1 gives the singular
					// form, and 0 or -1 leaves the name alone.
					DataRow[] foundrow = oDsFolder.Tables[0].Select("NEW_FOLDER_NAME = 'Workspace'");
					if (foundrow.Length > 0)
					{
						if (iHiddenFoldersCount > 1)
							foundrow[0]["NEW_FOLDER_NAME"] = foundrow[0]["NEW_FOLDER_NAME"].ToString() + " [" + iHiddenFoldersCount + " Hidden Folders]";
						else if (iHiddenFoldersCount == 1)
							foundrow[0]["NEW_FOLDER_NAME"] = foundrow[0]["NEW_FOLDER_NAME"].ToString() + " [" + iHiddenFoldersCount + " Hidden Folder]";

						oDsFolder.AcceptChanges();
					}
				}

				// Needed when no smart folders were merged, because the IMAGE_INDEX column then
				// does not exist yet. The Contains test avoids adding the column twice.
				if (!oDsFolder.Tables[0].Columns.Contains("IMAGE_INDEX")) oDsFolder.Tables[0].Columns.Add("IMAGE_INDEX", typeof(System.Int32));
				oDsFolder.AcceptChanges();

				SetFolderIcon(oDsFolder);

				// The tree builds its hierarchy by matching each row's WS_PARENT_FOLDER_ID to
				// another row's WS_FOLDER_ID, and reads each node's icon from IMAGE_INDEX.
				xtlWrenchFolder.KeyFieldName = "WS_FOLDER_ID";
				xtlWrenchFolder.ParentFieldName = "WS_PARENT_FOLDER_ID";
				xtlWrenchFolder.ImageIndexFieldName = "IMAGE_INDEX";
				

				//Get Workspace Count in the Folders
				DisplayWorkspaceCount(ref oDsFolder, ref sErr);

                // The focus and validation handlers are detached before the data source changes.
                // Otherwise, focus moves caused by the rebinding would run DisplayFolderDetails
                // and add entries to the selection history.
                xtlWrenchFolder.BeforeFocusNode -= new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(xtlWrenchFolder_BeforeFocusNode);
				xtlWrenchFolder.Validating -= new System.ComponentModel.CancelEventHandler(xtlWrenchFolder_Validating);
				xtlWrenchFolder.AfterFocusNode -= new DevExpress.XtraTreeList.NodeEventHandler(xtlWrenchFolder_AfterFocusNode);

                // Sorts first by DISPLAY_ORDER and then by name, which places the smart folders
                // (order 100) after any folders with a lower order.
                oDsFolder.Tables[0].DefaultView.Sort = "DISPLAY_ORDER,WS_FOLDER_NAME";
				xtlWrenchFolder.DataSource = oDsFolder.Tables[0].DefaultView;
                
                xtlWrenchFolder.RefreshDataSource();
				xtlWrenchFolder.Refresh();

				xtlWrenchFolder.ExpandAll();
				if (xtlWrenchFolder.Nodes.Count > 0)
				{
					xtlWrenchFolder.Nodes.FirstNode.Expanded = true;
				}

			}
			catch (Exception Ex)
			{
				MessageBox.Show(Convert.ToString(MsgManager.GetMessage("M_1422")) + Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Only the local reference is cleared. The tree keeps its data through the bound
				// DefaultView.
				oDsFolder = null;
				// Removing before adding leaves exactly one subscription of each handler, both on
				// success and after an exception. Removing a handler that is not attached has no
				// effect.
				xtlWrenchFolder.BeforeFocusNode -= new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(xtlWrenchFolder_BeforeFocusNode);
				xtlWrenchFolder.Validating -= new System.ComponentModel.CancelEventHandler(xtlWrenchFolder_Validating);
				xtlWrenchFolder.AfterFocusNode -= new DevExpress.XtraTreeList.NodeEventHandler(xtlWrenchFolder_AfterFocusNode);
                
                xtlWrenchFolder.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(xtlWrenchFolder_BeforeFocusNode);
				xtlWrenchFolder.Validating += new System.ComponentModel.CancelEventHandler(xtlWrenchFolder_Validating);
				xtlWrenchFolder.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(xtlWrenchFolder_AfterFocusNode);
			}
		}

		/// <summary>
		/// Marks the focused node selected, shows the hide-module menu item for every folder except
		/// the Workspace root, and opens the folder's view. It then appends each newly selected
		/// folder to oDtFolderSelectionHistory, skipping any whose id equals the last history
		/// entry. That history must already hold at least one row before this handler runs.
		/// </summary>
		private void xtlWrenchFolder_AfterFocusNode(object sender, NodeEventArgs e)
		{
			e.Node.Selected = true;
			tsmHideModule.Enabled = true;
			if (oTools.ConvertToInt(this.xtlWrenchFolder.Selection[0]["WS_FOLDER_ID"].ToString().Trim()) == (int)Enumerators.WorkbenchFolders.Workspace)
			{
				tsmHideModule.Visible = false;
			}
			else
			{
			
				tsmHideModule.Visible = true;
			}
		
			this.xtlWrenchFolder.OptionsBehavior.Editable = false;
			DisplayFolderDetails(xtlWrenchFolder, sender);
            //To display breadcrumb module based on TreeNode Selection
            int iPreviousFolderId = -1;
            int iHistoryCount = -1;
            int iNodeSelectionCount = -1;
            int iNodeFolderId = -1;
            DataRow dr;
            TreeListNode parentNode = xtlWrenchFolder.FocusedNode;
            iNodeSelectionCount = xtlWrenchFolder.Selection.Count;
            if (iNodeSelectionCount > 0)
            {
				
                iHistoryCount = oDtFolderSelectionHistory.Rows.Count;
                int.TryParse(oDtFolderSelectionHistory.Rows[iHistoryCount - 1]["WS_FOLDER_ID"].ToString(), out iPreviousFolderId);
                foreach (TreeListNode oNode in xtlWrenchFolder.Selection)
                {
                    int.TryParse(oNode.GetValue("WS_FOLDER_ID").ToString(), out iNodeFolderId);
                    if (iNodeFolderId != iPreviousFolderId)
                    {
						// Takes the row at position oNode.Id from a fresh copy of the bound view
						// and imports it, so the history keeps its own copy of the row.
						dr = ((DataView)(oNode.TreeList.DataSource)).ToTable().Rows[oNode.Id];
						oDtFolderSelectionHistory.ImportRow(dr);
                    }
                }
				// After the loop, iNodeFolderId holds the id of the last selected node, so the
				// main panel loads only when that node is the Workspace folder.
				if (iNodeFolderId == (int)Enumerators.WorkbenchFolders.Workspace)
				{
					WSMainPanelLoad();					
				}
				// When the history holds a single entry, the root node is expanded again in case
				// it was collapsed.
				if(oDtFolderSelectionHistory != null && oDtFolderSelectionHistory.Rows.Count == 1
					&& !xtlWrenchFolder.Nodes.FirstNode.Expanded)
				{
					xtlWrenchFolder.Nodes.FirstNode.Expanded = true;
				}
            }
		}


		
		/// <summary>
		/// Gets Folder Properties from database
		/// </summary>
		/// <param name="oTree"></param>
		private void DisplayFolderDetails(TreeList oTree,object sender)
		{
			// Copies the selected row's id, parent, name and action count into form fields and
			// opens the view for its module code. Errors are shown to the user and logged, and
			// logging failures are ignored.
			string sObject_Type = string.Empty;
			EventArgs e = null;
			string sErr = string.Empty;
			//To Open the View the Content from the Nav Panel directly
			try
			{
				// The navigation detail group is hidden first, so a module with no case below
				// leaves it hidden.
				HideNavDetailGroup();
				if (oTree.Selection[0] == null)
				{
					return;
				}
				
				sObject_Type = oTree.Selection[0]["WS_OBJECT_TYPE"].ToString();
				// The form field set here is the one SetStartUpWsObject checks after it selects
				// the startup node.
				this.sObject_Type = sObject_Type;

				// Set to -1 before the conversion, so if the conversion throws, the id stays -1
				// rather than keeping the previous folder.
				iSelectedFolderId = (-1);
				iSelectedFolderId = System.Convert.ToInt32(oTree.Selection[0]["WS_FOLDER_ID"].ToString());

				// An empty parent id means a root folder and is stored as 0.
				if (oTree.Selection[0]["WS_PARENT_FOLDER_ID"].ToString() != "")
					iParentFolderId = System.Convert.ToInt32(oTree.Selection[0]["WS_PARENT_FOLDER_ID"].ToString());
				else
					iParentFolderId = 0;
				sFolderName = oTree.Selection[0]["WS_FOLDER_NAME"].ToString();
				iInitialCount = (-1);
				// ACTION_COUNT is read only for the main explorer tree; for any other tree,
				// iInitialCount stays -1.
				if (oTree.Name == "xtlWrenchFolder")
				{
					iInitialCount = System.Convert.ToInt32(oTree.Selection[0]["ACTION_COUNT"].ToString());
				}

				// The click handlers receive a null EventArgs. "PF" and any unlisted code fall
				// through with no view opened.
				switch (sObject_Type)
				{
					case "WS":
						HideFolder();
						break;
					case "TSK":
						pctTask_Click(sender, e);
						break;
					case "DOC":
						pctDocument_Click(sender, e);
						break;
					case "DCR":
						pctCR_Click(sender, e);
						break;
					case "DCN":
						pctCN_Click(sender, e);
						break;
					case "MOM":
						pctMOM_Click(sender, e);
						break;
					case "SBT":
						pctSubmittal_Click(sender, e);
						break;
                    case "MYD":
                        pctMyDocs_Click(sender, e);
                        break;
					case "PRT":
						pctPart_Click(sender, e);
						break;
					case "BOM":
						pctBOM_Click(sender, e);
						break;
					case "OUT":
						CallOutBox(ref sErr);
						break;
					case "SIT":
						CallSentitems(ref sErr);
						break;
					case "DOC_PF":
						ShowPresonalFolder(iSelectedFolderId);
						break;
				}

				((System.Windows.Forms.Control)(this.xtlWrenchFolder)).Focus();
				
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "DisplayFolderDetails", this.Name, "WorkSpace");
				}
				catch { }
			}
		}

		#endregion		
	}
}
