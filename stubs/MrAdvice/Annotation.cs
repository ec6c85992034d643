// Stands in for ArxOne.MrAdvice (not served by any registry): the marker attributes that the code
// puts in the ArxOne.MrAdvice.Annotation namespace. They carry no behaviour: no weaving is done.
using System;

namespace ArxOne.MrAdvice.Annotation
{
    public enum When
    {
        Once,
        After
    }

    public enum LogTo
    {
        NLog
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ExecutionPointAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ExecutionAttribute : Attribute
    {
        public ExecutionAttribute()
        {
        }

        public ExecutionAttribute(When when)
        {
            When = when;
        }

        public When When { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class BeforeAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ExceptionAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public class TraceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ToAttribute : Attribute
    {
        public ToAttribute(LogTo target)
        {
            Target = target;
        }

        public LogTo Target { get; }
    }
}
