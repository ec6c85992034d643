/*
 * Marker attribute with admin and weighing flags, false by default and settable after
 * construction.
 */
using System;

namespace Weighing
{
    public class QueryAttribute : Attribute
    {
        public QueryAttribute(bool admin = false, bool weighing = false)
        {
            IsAdmin = admin;
            IsWeighing = weighing;
        }

        public bool IsAdmin { get; set; }

        public bool IsWeighing { get; set; }
    }
}
