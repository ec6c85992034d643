using System;

namespace Weighing
{
    /// <summary>
    /// Marker on a DatabaseVer step (DatabaseVer.3.cs CheckIndexExists). It carries no
    /// behaviour: the method runs as it is called.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ConserverAttribute : Attribute
    {
    }
}
