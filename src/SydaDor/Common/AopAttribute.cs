/*
 * Wraps each advised method call: it builds the target's type-qualified name, runs the method
 * through Proceed, and logs any thrown exception with that name instead of rethrowing it.
 */
using ArxOne.MrAdvice.Advice;
using System;

namespace SydaDor.Common
{
    [Serializable]
    public class AopAttribute : Attribute, IMethodAdvice
    {
        public AopAttribute()
        { }

        public void Advise(MethodAdviceContext context)
        {
            var FullName = string.Empty;

            try
            {
                FullName = context.TargetType.FullName + "." + context.TargetName;

                context.Proceed();
            }
            catch (Exception ex)
            {
                LogHelper.Error("异常方法:{0}", FullName, ex);
            }
        }
    }
}
