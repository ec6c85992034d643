/*
 * Attribute with the same two boolean flags as AutoVerAttribute, IsAdmin and IsWeighing, both
 * false unless set.
 */
using System;

namespace SydaDor.Entity
{
    public class CardVerAttribute : Attribute
    {
        public bool IsAdmin { get; set; }
        public bool IsWeighing { get; set; }
    }
}
