/*
 * Replaces tokens in text templates, using regex patterns and token delimiters read from
 * StringResources. Date tokens become the current time in a format taken from the token or a
 * default chosen by its kind. Column tokens become values from the first row of a DataTable, after
 * the date tokens are replaced. One shared instance is created lazily under a lock.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using Weighing;

public sealed class TemplateFormatter
{
    /// <summary>
    /// Stays null until the first Instance call; the public constructor still lets callers create
    /// separate instances.
    /// </summary>
    private static TemplateFormatter instance = null;
    private static readonly object syncRoot = new object();

    public TemplateFormatter()
    {
    }

    /// <summary>
    /// The outer check skips the lock once created; the inner check stops two threads that both
    /// passed the outer check from each creating an instance.
    /// </summary>
    public static TemplateFormatter Instance()
    {
        if (instance == null)
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new TemplateFormatter();
                }
            }
        }
        return instance;
    }

    public bool IsMatchPattern(string text)
    {
        Regex regex = new Regex(StringResources.GetString(1031787597));
        // Scanning starts at index 2, so a match cannot begin in the first two characters; text
        // shorter than two characters makes IsMatch throw ArgumentOutOfRangeException.
        return regex.IsMatch(text, 2);
    }

    public string ReplaceDateTokens(string template)
    {
        Regex regex = new Regex(StringResources.GetString(1031787564));
        string format;
        // Matches are found on the template as it was before replacing, and Replace swaps every
        // copy of a token, so a repeated token is fully replaced on its first match.
        foreach (Match match in regex.Matches(template))
        {
            string token = match.Groups[0].ToString();
            string kind = match.Groups[1].ToString();
            format = match.Groups[2].ToString();
            if (Weighing.Comm.Extensions.IsEmpty(format))
            {
                if (kind == StringResources.GetString(1031785440))
                {
                    format = StringResources.GetString(1031787697);
                }
                else
                {
                    format = StringResources.GetString(1031698559);
                }
            }
            // Each token reads the clock separately in the current culture; an invalid format
            // string throws FormatException.
            string value = DateTime.Now.ToString(format);
            template = template.Replace(token, value);
        }
        return template;
    }

    /// <summary>
    /// A column named Weight whose first-row value is 12.5 has every copy of its delimited token
    /// replaced by "12.5". A table with no rows throws IndexOutOfRangeException once any column
    /// token is found.
    /// </summary>
    public string ReplaceColumnTokens(DataTable table, string template)
    {
        template = ReplaceDateTokens(template);
        for (int i = 0; i < table.Columns.Count; i++)
        {
            string columnName = table.Columns[i].ColumnName;
            string token = StringResources.GetString(1031712603) + columnName + StringResources.GetString(1031712595);
            if (template.IndexOf(token) > -1)
            {
                template = template.Replace(token, table.Rows[0][i].ToString());
            }
        }
        return template;
    }
}
