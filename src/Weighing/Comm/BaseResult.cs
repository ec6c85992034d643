/*
 * Builds ResultModel instances for success or failure. Unlike ApiResult's static factories these
 * are instance methods, so callers need a BaseResult object, and each also sets a ResultType
 * alongside the code.
 */
using System;

namespace Weighing.Comm
{
    public class BaseResult
    {
        #region 成功
        /// <summary>
        /// 成功
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="data">数据</param>
        /// <returns>ResultModel</returns>
        public ResultModel Success(string message, object data = null)
        {
            // Success pairs ResultType.Success with Code 200, while Error below pairs
            // ResultType.Error with 500.
            return new ResultModel
            {
                Message = message,
                Type = ResultType.Success,
                Data = data,
                Code = 200
            };
        }
        #endregion

        #region 错误
        /// <summary>
        /// 错误
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="data">数据</param>
        /// <returns>ResultModel</returns>
        public ResultModel Error(string message, object data = null)
        {
            return new ResultModel
            {
                Message = message,
                Type = ResultType.Error,
                Data = data,
                Code = 500
            };
        }
        #endregion
    }
}
