/*
 * Attribute that carries a string key on the type or member it marks.
 */
using System;

namespace SydaDor.BLL
{
    /// <summary>
    /// BaseBLL的Key
    /// </summary>
    public class DBKeyAttribute : Attribute
    {
        string key;

        /// <summary>
        /// ReaderKey标记
        /// </summary>
        /// <param name="key"></param>
        public DBKeyAttribute(string key)
        {
            // A null key is stored as an empty string, so Key is not null after construction.
            this.Key = key ?? string.Empty;
        }

        public string Key { get => key; set => key = value; }
    }
}
