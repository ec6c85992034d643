/*
 * Wraps each advised method call through MrAdvice and logs its arguments, elapsed milliseconds and
 * return value with LogHelper.Aop. Any exception from the method or from the logging is logged
 * with LogHelper.Error and not rethrown, so the caller sees a normal return.
 */
using ArxOne.MrAdvice.Advice;
using System;
using System.Diagnostics;

namespace Weighing
{
    /// <summary>
    /// 方法执行时间测度
    /// </summary>
    [Serializable]
    public class ExecuteAttribute : Attribute, IMethodAdvice
    {
        /// <summary>
        /// Stopwatch is not serializable, so this field is left out when the attribute is
        /// serialized.
        /// </summary>
        [NonSerialized]
        private Stopwatch stopwatch;

        /// <inheritdoc />
        public void Advise(MethodAdviceContext context)
        {
            string message = string.Empty;

            try
            {
                // The name is built first so the catch block can report which method failed; it
                // stays empty if this line itself throws.
                message = context.TargetType.FullName + '.' + context.TargetName;

                if (context.Arguments.Count > 0)
                {
                    LogHelper.Aop("方法" + message + "入参：" + context.Arguments.SerializeObject());
                }

                stopwatch = Stopwatch.StartNew();

                context.Proceed();

                LogHelper.Aop(string.Format("方法 {0} 耗时：{1} ms", message, stopwatch.ElapsedMilliseconds));

                if (context.HasReturnValue)
                {
                    LogHelper.Aop("方法" + message + "的返回值：" + context.ReturnValue.SerializeObject());
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("方法[{0}]执行发送异常：{1}", message, e);
            }
        }
    }
}
