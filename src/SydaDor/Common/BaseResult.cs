/*
 * Builds ResultModel replies: Error and Success differ only in the ResultType they set, each
 * copying the message and the optional data, which stays null when omitted.
 */
using System;

namespace SydaDor.Common
{
    public class BaseResult
    {
        /// <summary>
        /// BaseResult
        /// </summary>
        public BaseResult()
        {
        }

        #region 方法

        public ResultModel Error(string message, object data = null)
        {
            return new ResultModel
            {
                Message = message,
                Type = ResultType.Error,
                Data = data
            };
        }

        public ResultModel Success(string message, object data = null)
        {
            return new ResultModel
            {
                Message = message,
                Type = ResultType.Success,
                Data = data
            };
        }
        #endregion
    }
}
