using System;
using System.Collections.Generic;

namespace Weighing
{
    /// <summary>Language list (code, display name) kept in code order, codes compared without case.</summary>
    public class LanguageCodeSortedCollection : SortedDictionary<string, string>
    {
        public LanguageCodeSortedCollection() : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}
