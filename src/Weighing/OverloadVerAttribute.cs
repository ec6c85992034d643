/*
 * Marker attribute carrying two flags, both false unless passed; with no AttributeUsage it can go
 * on any target, once each.
 */
using System;

namespace Weighing
{
    public class OverloadVerAttribute : Attribute
    {
        public OverloadVerAttribute(bool admin = false, bool weighing = false)
        {
            IsAdmin = admin;
            IsWeighing = weighing;
        }

        public bool IsAdmin { get; set; }

        public bool IsWeighing { get; set; }
    }
}
