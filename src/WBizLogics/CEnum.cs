/*
 * Enums: the -1/1 return codes, BOM category ids, and a view action.
 */
namespace WBizLogics
{
    public class CEnum
    {
        public enum ReturnCodes { Failure = -1, Success = 1 }

        /// <summary>
        /// BOM_HDR.BOM_CATEGORY_ID values.
        /// </summary>
        public enum BOMCategory { Functional = 1, Product = 2 }

        public enum Action { VIEW }
    }
}
