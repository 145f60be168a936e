// Stand-in for the web API server (sign-in is not rebuilt): a small HTTP server on 127.0.0.1 that
// answers the routes the workspace posts to, with JSON, from the workspace database.
//   WebApi.exe <prefix, e.g. http://127.0.0.1:54330/> <Npgsql connection string>
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace WebApi
{
    static class Program
    {
        const int StatusSuccess = 1, StatusError = 0;
        static readonly Dictionary<string, string> oTokens = new Dictionary<string, string>();
        static string sConnection;

        static void Main(string[] args)
        {
            sConnection = args[1];
            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add(args[0]);
            oListener.Start();
            Console.WriteLine("Web API stand-in listening on " + args[0]);
            while (true)
            {
                HttpListenerContext oContext = oListener.GetContext();
                JObject oAnswer;
                try
                {
                    JObject oRequest = JObject.Parse(new StreamReader(oContext.Request.InputStream).ReadToEnd());
                    oAnswer = Answer(oContext.Request.Url.AbsolutePath.Trim('/'), oRequest);
                }
                catch (Exception ex)
                {
                    oAnswer = Response(string.Empty, StatusError, ex.Message, null);
                }
                byte[] abBody = Encoding.UTF8.GetBytes(oAnswer.ToString(Formatting.None));
                oContext.Response.ContentType = "application/json";
                oContext.Response.OutputStream.Write(abBody, 0, abBody.Length);
                oContext.Response.Close();
            }
        }

        static JObject Answer(string sRoute, JObject oRequest)
        {
            string sLogin;
            switch (sRoute)
            {
                case "Login/GetToken":
                    // Any login is accepted: this stand-in hands out a token for the name given.
                    string sToken = Guid.NewGuid().ToString("N");
                    lock (oTokens) oTokens[sToken] = Property(oRequest, "LOGIN_NAME").ToString();
                    return Response(sToken, StatusSuccess, null, null);
                case "PersonalFolder/GetPersonalFolderDetails":
                    lock (oTokens)
                        if (!oTokens.TryGetValue(oRequest.Value<string>("Token") ?? string.Empty, out sLogin))
                            return Response(string.Empty, StatusError, "The session has expired.", null);
                    return Response(oRequest.Value<string>("Token"), StatusSuccess, null, PersonalFolders(sLogin));
                default:
                    return Response(string.Empty, StatusError, "Unknown route " + sRoute, null);
            }
        }

        static JToken Property(JObject oRequest, string sName)
        {
            foreach (JToken oProperty in oRequest["objectProperties"])
                if (oProperty.Value<string>("PROPERTY") == sName) return oProperty["PROPERTY_VALUE"];
            return JValue.CreateNull();
        }

        /// <summary>
        /// The published folders and the login's own ones, with their hidden state for the login
        /// and their parent's hidden and published state.
        /// </summary>
        static DataTable PersonalFolders(string sLogin)
        {
            DataTable oDt = new DataTable();
            using (NpgsqlConnection oConnection = new NpgsqlConnection(sConnection))
            using (NpgsqlCommand oCommand = new NpgsqlCommand(@"SELECT F.FOLDER_ID, F.PARENT_FOLDER_ID, F.FOLDER_NAME, F.OBJECT_TYPE, F.OBJECT_SUB_TYPE,
                    F.FOLDER_ACCESS_TYPE, F.IS_SYSTEM_FOLDER,
                    CASE WHEN H.WS_FOLDER_ID IS NULL THEN F.IS_HIDDEN ELSE 1 END AS IS_HIDDEN,
                    CASE WHEN HP.WS_FOLDER_ID IS NULL THEN COALESCE(P.IS_HIDDEN, 0) ELSE 1 END AS PARENT_IS_HIDDEN,
                    COALESCE(P.IS_PUBLISHED, 0) AS PARENT_PUBLISHED
                FROM PERSONAL_FOLDER F
                LEFT JOIN PERSONAL_FOLDER P ON P.FOLDER_ID = F.PARENT_FOLDER_ID
                LEFT JOIN WS_HIDDEN_DETAILS H ON H.WS_FOLDER_ID = F.FOLDER_ID AND H.LOGIN_NAME = @LOGIN
                LEFT JOIN WS_HIDDEN_DETAILS HP ON HP.WS_FOLDER_ID = F.PARENT_FOLDER_ID AND HP.LOGIN_NAME = @LOGIN
                WHERE F.IS_PUBLISHED = 1 OR F.LOGIN_NAME = @LOGIN ORDER BY F.FOLDER_ID", oConnection))
            {
                oCommand.Parameters.AddWithValue("LOGIN", sLogin);
                oConnection.Open();
                oDt.Load(oCommand.ExecuteReader());
            }
            foreach (DataColumn oColumn in oDt.Columns) oColumn.ColumnName = oColumn.ColumnName.ToUpperInvariant();
            return oDt;
        }

        static JObject Response(string sToken, int iStatus, string sError, DataTable oDataList)
        {
            JObject oDetail = new JObject(new JProperty("ProcessStatus", iStatus), new JProperty("ErrorDetails", new JArray()));
            if (sError != null) ((JArray)oDetail["ErrorDetails"]).Add(new JObject(new JProperty("ErrorMsg", sError)));
            return new JObject(new JProperty("Token", sToken), new JProperty("ProcessDetails", new JArray(oDetail)),
                new JProperty("DataList", oDataList == null ? null : JArray.FromObject(oDataList)));
        }
    }
}
