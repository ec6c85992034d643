// Stands in for ArxOne.MrAdvice (not served by any registry): IMethodAdvice and MethodAdviceContext.
// MrAdvice weaves advices into methods at build time; this stand-in does no weaving, so methods
// marked with an advice attribute run as plain methods and Advise is never called for them.
using System;
using System.Collections.Generic;

namespace ArxOne.MrAdvice.Advice
{
    public interface IMethodAdvice
    {
        void Advise(MethodAdviceContext context);
    }

    /// <summary>The call being advised: what is called, with which arguments, and its result.</summary>
    public class MethodAdviceContext
    {
        private readonly Func<IList<object>, object> proceed;

        internal MethodAdviceContext(Type targetType, string targetName, IList<object> arguments, bool hasReturnValue, Func<IList<object>, object> proceed)
        {
            TargetType = targetType;
            TargetName = targetName;
            Arguments = arguments;
            HasReturnValue = hasReturnValue;
            this.proceed = proceed;
        }

        public Type TargetType { get; }
        public string TargetName { get; }
        public IList<object> Arguments { get; }
        public bool HasReturnValue { get; }
        public object ReturnValue { get; set; }

        /// <summary>Runs the advised method and keeps what it returns in ReturnValue.</summary>
        public void Proceed()
        {
            ReturnValue = proceed(Arguments);
        }
    }
}
