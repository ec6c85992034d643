/*
 * Marker attribute with admin and weighing flags, both false by default; public setters also let
 * an attribute usage set them by name.
 */
using System;

namespace Weighing
{
    public class StandardVerAttribute : Attribute
    {
        public StandardVerAttribute(bool admin = false, bool weighing = false)
        {
            IsAdmin = admin;
            IsWeighing = weighing;
        }

        public bool IsAdmin { get; set; }

        public bool IsWeighing { get; set; }
    }
}
