using System;

namespace Weighing
{
    /// <summary>
    /// Marker on a DatabaseVer step (DatabaseVer.Indexes.cs CheckIndexExists). It carries no
    /// behaviour: the method runs as it is called.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ConserverAttribute : Attribute
    {
    }
}
