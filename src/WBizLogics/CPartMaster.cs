using System;
using System.Data;
using Shared;

namespace WBizLogics
{
    public class CPartMaster
    {
        /// <summary>
        /// Tables[0] of roDs is the PART_MSTR row of the part (no row when it was deleted).
        /// CPartMaster is made without the session, so it opens its own from App.config.
        /// </summary>
        public CEnum.ReturnCodes GetPartDetails(int iPartId, ref DataSet roDs, ref string rsErr)
        {
            try
            {
                roDs = new DataSet();
                roDs.Tables.Add(new Tools(null).GetParameterisedData("SELECT * FROM PART_MSTR WHERE PART_ID = @P0", iPartId));
                return CEnum.ReturnCodes.Success;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return CEnum.ReturnCodes.Failure;
            }
        }
    }
}
