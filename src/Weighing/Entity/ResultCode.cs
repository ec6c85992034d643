/*
 * Result codes: 0 for success, -1 for a general error, and business errors from 1001 upward.
 */
namespace Weighing.Entity
{
    public enum ResultCode
    {
        success = 0,
        error = -1,

        //业务错误码
        #region
        NotEnough=1001,
        NotCust=1002
        #endregion
    }
}
