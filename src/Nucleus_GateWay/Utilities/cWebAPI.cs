using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared;

namespace Nucleus_GateWay.Utilities
{
    /// <summary>
    /// Client of the web API at Tools.WebApiAddress: requests and responses travel as JSON.
    /// </summary>
    public class cWebAPI
    {
        private Tools oTools;

        public cWebAPI(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Posts oRequest to sRoute and returns the answer. Throws when the server cannot be
        /// reached.
        /// </summary>
        public TResp Post<TReq, TResp>(string sRoute, TReq oRequest)
        {
            using (WebClient oClient = new WebClient())
            {
                oClient.Encoding = Encoding.UTF8;
                oClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JsonConvert.DeserializeObject<TResp>(oClient.UploadString(oTools.WebApiAddress.TrimEnd('/') + "/" + sRoute, JsonConvert.SerializeObject(oRequest)));
            }
        }

        /// <summary>
        /// The rows of a response's DataList (a list of objects of equal fields) as Tables[0].
        /// </summary>
        public DataSet ConvertDataListToDataSet(object oDataList)
        {
            DataSet oDs = new DataSet();
            oDs.Tables.Add(oDataList == null ? new DataTable() : JToken.FromObject(oDataList).ToObject<DataTable>());
            return oDs;
        }
    }

    public class ObjectProperty
    {
        public string PROPERTY;
        public object PROPERTY_VALUE;
    }

    public class DataRequest
    {
        public string Token = string.Empty;
        public List<ObjectProperty> objectProperties = new List<ObjectProperty>();
    }

    public class ErrorDetail
    {
        public string ErrorMsg;
    }

    /// <summary>
    /// ProcessStatus is a Shared.Enumerators.StatusFlag value.
    /// </summary>
    public class ProcessDetail
    {
        public int ProcessStatus;
        public List<ErrorDetail> ErrorDetails = new List<ErrorDetail>();
    }

    /// <summary>
    /// An empty Token tells that the session has expired.
    /// </summary>
    public class DataResponse
    {
        public string Token = string.Empty;
        public List<ProcessDetail> ProcessDetails = new List<ProcessDetail>();
        public object DataList;
    }
}
