using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// The session of the logged-in user, handed to every form as ref Tools: the settings of
    /// App.config and all data access of the workspace.
    /// </summary>
    public class Tools
    {
        public string LoginName = string.Empty;
        public string ApplicationName = "Workspace";
        /// <summary>
        /// The connection settings (provider name and connection string) passed to GetData and
        /// ExecuteSQL.
        /// </summary>
        public object Native = null;
        public string LocalUserAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WorkSpace");
        /// <summary>
        /// 1 shows the part (IntegratePart), BOM (IntegrateBOM) and certification modules, 0 hides
        /// them.
        /// </summary>
        public int IntegratePart = 0;
        public int IntegrateBOM = 0;
        public int IntegrateCertification = 0;
        /// <summary>
        /// Sent-items list pane: below PanelWidth it shows only the message column;
        /// WSViewPanelWidth is its width when a view is applied, WSDefaultView_WFPaneWidth its
        /// widest in the default view.
        /// </summary>
        public int PanelWidth = 0;
        public int WSViewPanelWidth = 0;
        public int WSDefaultView_WFPaneWidth = 0;
        /// <summary>
        /// Zoom of the workflow preview, read at start and stored on close.
        /// </summary>
        public int WFZoomLevel = 100;
        /// <summary>
        /// Code of the pane the workspace shows (see ShowObject).
        /// </summary>
        public int WSActiveForm = -1;
        public bool bExplorerLoded = false;
        /// <summary>
        /// Set before CallBackgroundRouting_Event to send again the outbox items whose routing
        /// failed.
        /// </summary>
        public bool bRouteAll = false;
        public Thread oBackgroundRouting = null;
        /// <summary>
        /// Session token of the web API; Relogin renews it.
        /// </summary>
        public string sToken = string.Empty;
        public string WebApiAddress = string.Empty;
        public ShowObj oIShowObj;

        public enum RefreshWS { RefreshAll, CopyOut, Submittals, RefreshSelectedFolder, SelectedMenuOption, NoMenuOption, FirstAndLastRows }
        public enum BOOLEAN { FALSE = 0, TRUE = 1 }
        public enum Boolean { FALSE = 0, TRUE = 1 }
        /// <summary>
        /// WS_VIEWS.TYPE of the saved grid views of a screen.
        /// </summary>
        public enum FileFor { SendItemWorkgroup = 1 }
        public enum View { Save = 1 }
        public delegate void RefreshWorksapce(RefreshWS oRfWS, int iActionCount, int iInformationCount, int iFolderId, bool bNewCreated);
        /// <summary>
        /// Raised by RefreshWorkspace_Event; the workspace main window refreshes its counts and
        /// folders on it.
        /// </summary>
        public event RefreshWorksapce evntRefreshWS;

        /// <summary>
        /// Reads the settings of App.config for the given login.
        /// </summary>
        public Tools(string sLoginName)
        {
            string sErr = string.Empty;
            LoginName = sLoginName ?? string.Empty;
            oIShowObj = new ShowObj(this);
            Native = ConfigurationManager.ConnectionStrings["Native"];
            ApplicationName = ConfigurationManager.AppSettings["ApplicationName"] ?? ApplicationName;
            WebApiAddress = ConfigurationManager.AppSettings["WebApiAddress"] ?? WebApiAddress;
            IntegratePart = ConvertToInt(ConfigurationManager.AppSettings["IntegratePart"]);
            IntegrateBOM = ConvertToInt(ConfigurationManager.AppSettings["IntegrateBOM"]);
            IntegrateCertification = ConvertToInt(ConfigurationManager.AppSettings["IntegrateCertification"]);
            PanelWidth = ConvertToInt(ConfigurationManager.AppSettings["PanelWidth"]);
            WSViewPanelWidth = ConvertToInt(ConfigurationManager.AppSettings["WSViewPanelWidth"]);
            WSDefaultView_WFPaneWidth = ConvertToInt(ConfigurationManager.AppSettings["WSDefaultView_WFPaneWidth"]);
            ReadWriteWFZoomLevel(0, ref WFZoomLevel, ref sErr);
        }

        private DbConnection OpenConnection(object oNative, out DbProviderFactory oFactory)
        {
            ConnectionStringSettings oSettings = (ConnectionStringSettings)oNative;
            oFactory = DbProviderFactories.GetFactory(oSettings.ProviderName);
            DbConnection oConnection = oFactory.CreateConnection();
            oConnection.ConnectionString = oSettings.ConnectionString;
            oConnection.Open();
            return oConnection;
        }

        /// <summary>
        /// Runs each "tag,sql" string (the tag before the first comma is dropped) and puts one
        /// DataTable per result set into roDs, in order, replacing what it held; null entries left
        /// over in a longer array are skipped. Returns 1, or -1 with the message in rsErr.
        /// </summary>
        public int GetData(object oNative, string[] asSql, ref DataSet roDs, ref string rsErr)
        {
            DbProviderFactory oFactory;
            try
            {
                if (roDs == null) roDs = new DataSet();
                roDs.Reset();
                using (DbConnection oConnection = OpenConnection(oNative, out oFactory))
                {
                    foreach (string sTaggedSql in asSql)
                    {
                        if (sTaggedSql == null) continue;
                        DataSet oDsResult = new DataSet();
                        DbDataAdapter oAdapter = oFactory.CreateDataAdapter();
                        oAdapter.SelectCommand = oConnection.CreateCommand();
                        oAdapter.SelectCommand.CommandText = sTaggedSql.Substring(sTaggedSql.IndexOf(',') + 1);
                        oAdapter.Fill(oDsResult);
                        while (oDsResult.Tables.Count > 0)
                        {
                            DataTable oDt = oDsResult.Tables[0];
                            oDsResult.Tables.Remove(oDt);
                            oDt.TableName = roDs.Tables.Count == 0 ? "Table" : "Table" + roDs.Tables.Count;
                            roDs.Tables.Add(oDt);
                        }
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Runs the statements in one transaction. rasOut is not used. Returns 1, or -1 with the
        /// message in rsErr.
        /// </summary>
        public int ExecuteSQL(object oNative, string[] asSql, ref string[] rasOut, ref string rsErr)
        {
            try
            {
                using (DbConnection oConnection = OpenConnection(oNative, out _))
                using (DbTransaction oTransaction = oConnection.BeginTransaction())
                {
                    foreach (string sSql in asSql)
                    {
                        DbCommand oCommand = oConnection.CreateCommand();
                        oCommand.Transaction = oTransaction;
                        oCommand.CommandText = sSql;
                        oCommand.ExecuteNonQuery();
                    }
                    oTransaction.Commit();
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// The first value of the first row as text in rsValue and rsActualValue (empty when there
        /// is no row). Returns 1, or -1 with the message in rsActualValue.
        /// </summary>
        public int GetFieldValue(string sSql, ref string rsValue, ref string rsActualValue)
        {
            try
            {
                using (DbConnection oConnection = OpenConnection(Native, out _))
                {
                    DbCommand oCommand = oConnection.CreateCommand();
                    oCommand.CommandText = sSql;
                    rsValue = Convert.ToString(oCommand.ExecuteScalar());
                    rsActualValue = rsValue;
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsValue = string.Empty;
                rsActualValue = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Runs one statement with aoValues as the parameters @P0, @P1, ... and returns the rows of
        /// its result (none for a statement without one). Throws on failure.
        /// </summary>
        public DataTable GetParameterisedData(string sSql, params object[] aoValues)
        {
            DbProviderFactory oFactory;
            DataTable oDt = new DataTable();
            using (DbConnection oConnection = OpenConnection(Native, out oFactory))
            {
                DbDataAdapter oAdapter = oFactory.CreateDataAdapter();
                oAdapter.SelectCommand = oConnection.CreateCommand();
                oAdapter.SelectCommand.CommandText = sSql;
                for (int i = 0; i < aoValues.Length; i++)
                {
                    DbParameter oParameter = oAdapter.SelectCommand.CreateParameter();
                    oParameter.ParameterName = "@P" + i;
                    oParameter.Value = aoValues[i] ?? DBNull.Value;
                    oAdapter.SelectCommand.Parameters.Add(oParameter);
                }
                oAdapter.Fill(oDt);
            }
            return oDt;
        }

        /// <summary>
        /// Makes a value safe inside a quoted SQL literal by doubling its single quotes.
        /// </summary>
        public string CompileSQL(string sText)
        {
            return (sText ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// 0 for empty or non-numeric text.
        /// </summary>
        public int ConvertToInt(string sValue)
        {
            int iValue;
            return int.TryParse(sValue, out iValue) ? iValue : 0;
        }

        /// <summary>
        /// Appends an entry to ErrorLog.txt under LocalUserAppDataPath.
        /// </summary>
        public void ErrorLog(string sStack, string sMessage, string sRoutine, string sForm, string sModule)
        {
            Directory.CreateDirectory(LocalUserAppDataPath);
            File.AppendAllText(Path.Combine(LocalUserAppDataPath, "ErrorLog.txt"),
                string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}.{3} [{4}] {5}{6}{7}{6}", DateTime.Now, LoginName, sForm, sRoutine, sModule, sMessage, Environment.NewLine, sStack));
        }
    
        /// <summary>
        /// iMode 0 reads the login's workflow zoom level into riZoomLevel, 1 stores it. Returns 1,
        /// or -1 with the message in rsErr.
        /// </summary>
        public int ReadWriteWFZoomLevel(int iMode, ref int riZoomLevel, ref string rsErr)
        {
            try
            {
                if (iMode == 1)
                {
                    GetParameterisedData("UPDATE USER_MSTR SET WF_ZOOM_LEVEL = @P0 WHERE LOGIN_NAME = @P1", riZoomLevel, LoginName);
                }
                else
                {
                    DataTable oDt = GetParameterisedData("SELECT WF_ZOOM_LEVEL FROM USER_MSTR WHERE LOGIN_NAME = @P0 AND WF_ZOOM_LEVEL IS NOT NULL", LoginName);
                    if (oDt.Rows.Count > 0) riZoomLevel = Convert.ToInt32(oDt.Rows[0][0]);
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// True when the folder is the root folder of its module (the module folder under the
        /// Workspace folder).
        /// </summary>
        public bool isRootFolder(int iFolderId, string sObjectType)
        {
            return GetParameterisedData("SELECT 1 FROM WS_FOLDER WHERE WS_FOLDER_ID = @P0 AND WS_OBJECT_TYPE = @P1 AND WS_PARENT_FOLDER_ID = 1", iFolderId, sObjectType ?? string.Empty).Rows.Count > 0;
        }

        /// <summary>
        /// Signs in to the web API again with the login and keeps the new token in sToken. Returns
        /// 1, or -1 with the message in rsMessage.
        /// </summary>
        public int Relogin(ref string rsMessage)
        {
            Tools oTools = this;
            Nucleus_GateWay.Utilities.cWebAPI oWebApi = new Nucleus_GateWay.Utilities.cWebAPI(ref oTools);
            Nucleus_GateWay.Utilities.DataRequest oRequest = new Nucleus_GateWay.Utilities.DataRequest();
            try
            {
                oRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "LOGIN_NAME", PROPERTY_VALUE = LoginName });
                Nucleus_GateWay.Utilities.DataResponse oResponse = oWebApi.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("Login/GetToken", oRequest);
                if (oResponse == null || string.IsNullOrEmpty(oResponse.Token))
                {
                    rsMessage = "The web API refused the login " + LoginName + ".";
                    return -1;
                }
                sToken = oResponse.Token;
                return 1;
            }
            catch (Exception ex)
            {
                rsMessage = ex.Message;
                return -1;
            }
        }

        public void RefreshWorkspace_Event(RefreshWS eRefresh)
        {
            RefreshWorkspace_Event(eRefresh, 0, 0, 0, false);
        }

        public void RefreshWorkspace_Event(RefreshWS eRefresh, int iActionCount, int iInformationCount, int iFolderId, bool bNewCreated)
        {
            if (evntRefreshWS != null) evntRefreshWS(eRefresh, iActionCount, iInformationCount, iFolderId, bNewCreated);
        }

        /// <summary>
        /// Raised by the Help buttons of the panes; the program that hosts the workspace shows
        /// its help on it.
        /// </summary>
        public event EventHandler evntShowHelp;

        public void ShowHelp_Event()
        {
            if (evntShowHelp != null) evntShowHelp(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts background routing of the login's outbox unless it is running: each item becomes
        /// a routing row of its object's run and leaves the outbox; a failure stays in the outbox
        /// with its message and is sent again only when bRouteAll is set. Then RefreshAll is raised
        /// on the caller's thread.
        /// </summary>
        public void CallBackgroundRouting_Event()
        {
            if (oBackgroundRouting != null && oBackgroundRouting.IsAlive) return;
            bool bAll = bRouteAll;
            bRouteAll = false;
            SynchronizationContext oCaller = SynchronizationContext.Current ?? new SynchronizationContext();
            oBackgroundRouting = new Thread(() => { RouteOutbox(bAll); oCaller.Post(o => RefreshWorkspace_Event(RefreshWS.RefreshAll), null); });
            oBackgroundRouting.IsBackground = true;
            oBackgroundRouting.Start();
        }

        private void RouteOutbox(bool bAll)
        {
            foreach (DataRow oRow in GetParameterisedData("SELECT * FROM WS_OUTBOX WHERE LOGIN_NAME = @P0 ORDER BY SEQUENCE", LoginName).Rows)
            {
                if (!bAll && oRow["MESSAGE"].ToString().Length > 0) continue;
                try
                {
                    if (GetParameterisedData("SELECT 1 FROM USER_MSTR WHERE LOGIN_NAME = @P0", oRow["SENT_TO"]).Rows.Count == 0)
                        throw new Exception("Unknown recipient: " + oRow["SENT_TO"]);
                    object oRunId = oRow["RUN_ID"];
                    if (oRunId == DBNull.Value)
                    {
                        GetParameterisedData("INSERT INTO WF_RUN (OBJECT_ID, OBJECT_TYPE) VALUES (@P0, @P1)", oRow["OBJECT_ID"], oRow["OBJECT_TYPE"]);
                        oRunId = GetParameterisedData("SELECT MAX(RUN_ID) FROM WF_RUN WHERE OBJECT_ID = @P0 AND OBJECT_TYPE = @P1", oRow["OBJECT_ID"], oRow["OBJECT_TYPE"]).Rows[0][0];
                    }
                    // A forward (4) reaches the recipient for action.
                    GetParameterisedData("INSERT INTO WF_RUN_ROUTING_HISTORY (RUN_ID, ROUTING_ID, ROUTING_SUB_ID, SENT_BY, SENT_TO, OPERATION_TYPE, MESSAGE) " +
                        "SELECT @P0, COALESCE(MAX(ROUTING_ID), 0) + 1, 1, @P1, @P2, @P3, @P4 FROM WF_RUN_ROUTING_HISTORY WHERE RUN_ID = @P0",
                        oRunId, LoginName, oRow["SENT_TO"], Convert.ToInt32(oRow["OPERATION_TYPE"]) == 1 ? 1 : 2, oRow["OUTBOX_COMMENTS"]);
                    // It is filed in the recipient's module folder.
                    GetParameterisedData("INSERT INTO WS_ROUTED_FOLDER SELECT @P0, MAX(ROUTING_ID), 1, (SELECT WS_FOLDER_ID FROM WS_FOLDER WHERE WS_OBJECT_TYPE = @P1 AND WS_PARENT_FOLDER_ID = 1) " +
                        "FROM WF_RUN_ROUTING_HISTORY WHERE RUN_ID = @P0", oRunId, oRow["OBJECT_TYPE"]);
                    // The item I was working on is done once I have sent it on.
                    GetParameterisedData("UPDATE WF_RUN_ROUTING_HISTORY SET STATUS = 1 WHERE RUN_ID = @P0 AND ROUTING_ID = @P1 AND ROUTING_SUB_ID = @P2 AND SENT_TO = @P3",
                        oRunId, oRow["ROUTING_ID"], oRow["ROUTING_SUB_ID"], LoginName);
                    GetParameterisedData("DELETE FROM WS_OUTBOX WHERE SEQUENCE = @P0", oRow["SEQUENCE"]);
                }
                catch (Exception ex)
                {
                    GetParameterisedData("UPDATE WS_OUTBOX SET MESSAGE = @P0 WHERE SEQUENCE = @P1", ex.Message, oRow["SEQUENCE"]);
                }
            }
        }

        /// <summary>
        /// Status text of a long operation.
        /// </summary>
        public void Msg(string sStatusText)
        {
            System.Diagnostics.Trace.WriteLine(sStatusText);
        }

        /// <summary>
        /// The text of message iMessageId of the message table, else sDefaultText.
        /// </summary>
        public string GetMessage(string sDefaultText, int iMessageId, bool bFlag)
        {
            string sText = WMsg.MsgManager.GetMessage("M_" + iMessageId);
            return sText == "M_" + iMessageId ? sDefaultText : sText;
        }

        /// <summary>
        /// A copy of oArray with iNewLength elements.
        /// </summary>
        public Array ResizeArray(Array oArray, int iNewLength)
        {
            Array oNew = Array.CreateInstance(oArray.GetType().GetElementType(), iNewLength);
            Array.Copy(oArray, oNew, Math.Min(oArray.Length, iNewLength));
            return oNew;
        }

        /// <summary>
        /// Disposes the DevExpress controls of a closing form.
        /// </summary>
        public void DisposeDevExpressObjects(Control oForm)
        {
            foreach (Control oControl in new System.Collections.ArrayList(oForm.Controls))
            {
                DisposeDevExpressObjects(oControl);
                if (oControl.GetType().Namespace.StartsWith("DevExpress")) oControl.Dispose();
            }
        }
    }
}
