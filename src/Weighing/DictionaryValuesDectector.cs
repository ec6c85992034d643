using System;
using System.Collections.Generic;

namespace Weighing
{
    /// <summary>
    /// Checks that a dictionary holds a non-empty value for each key added; for each one that
    /// does not, the message that the constructor's function builds is logged.
    /// </summary>
    public class DictionaryValuesDectector
    {
        private readonly Func<string, string, string> message;
        private readonly List<string> keys = new List<string>();

        public DictionaryValuesDectector(Func<string, string, string> message)
        {
            this.message = message;
        }

        public DictionaryValuesDectector Add(string key)
        {
            keys.Add(key);
            return this;
        }

        public bool Validate(IDictionary<string, string> values)
        {
            bool valid = true;
            foreach (string key in keys)
            {
                values.TryGetValue(key, out string value);
                if (string.IsNullOrEmpty(value))
                {
                    LogHelper.Error(message(key, value));
                    valid = false;
                }
            }
            return valid;
        }
    }
}
