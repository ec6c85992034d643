/*
 * Decides once, in the static constructor, whether this assembly counts as partially trusted, and
 * then serves that cached result.
 */
using System;
using System.Reflection;
using System.Security;
using System.Text;

internal static class TrustChecker
{
    private static readonly bool isPartiallyTrusted;

    static TrustChecker()
    {
        TrustChecker.isPartiallyTrusted = TrustChecker.CheckPartialTrust();
    }

    private static bool CheckPartialTrust()
    {
        bool result;
        try
        {
            // Runtimes older than version 4 always report false.
            if (Environment.Version.Major < 4)
                return false;
            Assembly assembly1 = typeof(TrustChecker).Assembly;
            Assembly assembly2 = typeof(SecurityCriticalAttribute).Assembly;
            bool flag = false;
            // The result is true only if the assembly carries
            // AllowPartiallyTrustedCallersAttribute and no disqualifying attribute is met; any
            // exception gives false.
            foreach (object obj in assembly1.GetCustomAttributes(false))
            {
                if (obj is AllowPartiallyTrustedCallersAttribute)
                {
                    flag = true;
                }
                else
                {
                    Type type = obj.GetType();
                    // An attribute from the assembly that defines SecurityCriticalAttribute, whose
                    // full name matches a resource string, ends the check with false when its
                    // resource-named byte property is not 2.
                    if (type.Assembly == (object)assembly2 && StringResources.GetString(1031701599).Equals(type.FullName, StringComparison.Ordinal) && (byte)type.GetProperty(StringResources.GetString(1031701546)).GetValue(obj, null) != 2)
                        return false;
                }
            }
            result = flag;
        }
        catch
        {
            result = false;
        }
        return result;
    }

    public static bool IsPartiallyTrusted() => TrustChecker.isPartiallyTrusted;
}
