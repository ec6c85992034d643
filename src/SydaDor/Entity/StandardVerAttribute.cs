/*
 * Custom attribute with two boolean flags, IsAdmin and IsWeighing, both false unless set.
 */
using System;

namespace SydaDor.Entity
{
    public class StandardVerAttribute : Attribute
    {
        public bool IsAdmin { get; set; }
        public bool IsWeighing { get; set; }
    }
}
