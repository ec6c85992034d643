// Stands in for Sunny.UI's IniFile (not served by any registry): reads and writes "Key=Value"
// lines under "[Section]" headers of an ini file; a missing file, section or key gives the default,
// and a write creates whatever is missing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Sunny.UI
{
    public class IniFile
    {
        private readonly string _fileName;

        public IniFile(string fileName)
        {
            _fileName = fileName;
        }

        public string Read(string section, string key, string Default)
        {
            if (!File.Exists(_fileName))
                return Default;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(_fileName, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (inSection && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(eq + 1).Trim();
            }
            return Default;
        }

        public bool Write(string section, string key, string value)
        {
            try
            {
                List<string> lines = File.Exists(_fileName) ? new List<string>(File.ReadAllLines(_fileName, Encoding.Default)) : new List<string>();
                int start = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    int end = start + 1;
                    while (end < lines.Count && !lines[end].Trim().StartsWith("["))
                    {
                        int eq = lines[end].IndexOf('=');
                        if (eq > 0 && string.Equals(lines[end].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        {
                            lines[end] = key + "=" + value;
                            break;
                        }
                        end++;
                    }
                    if (end >= lines.Count || lines[end].Trim().StartsWith("["))
                        lines.Insert(end, key + "=" + value);
                }
                string dir = Path.GetDirectoryName(Path.GetFullPath(_fileName));
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                File.WriteAllLines(_fileName, lines.ToArray(), Encoding.Default);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
