/*
 * Wraps each advised method call in a try block through MrAdvice and logs any exception with the
 * target's full type name and method name.
 */
using ArcSoft.Pro;
using ArxOne.MrAdvice.Advice;
using System;
using System.Data.OleDb;

namespace Weighing
{
    /// <summary>
    /// 方法调用统一处理
    /// 类似 mvc 中 controller action过滤器的功能
    /// 所有函数调用就在这，可对函数进行拦截统一处理 （try）
    /// </summary>
    [Serializable]
    public class AopAttribute : Attribute, IMethodAdvice
    {
        /// <summary>
        /// 方法执行
        /// </summary>
        public void Advise(MethodAdviceContext context)
        {
            var methodName = String.Empty; 
            try
            {
                 methodName = context.TargetType.FullName + "." + context.TargetName;
                 
                context.Proceed();
            }
            catch (Exception ex)
            {
               
                // The exception is logged and not rethrown, so it does not reach the caller.
                LogHelper.Aop(methodName,ex);

               

            }
        
        }
    }
}
