/// <summary>
/// The obfuscator's runtime as KDCrypto calls it (hh.bbb().aof(hh.baz(), token, args)): it runs a
/// method body kept in the obfuscator's encrypted store, which the first commit does not hold.
/// Like the hidden-string stand-ins beside it (az.sf, ay.va), this runs nothing and answers null:
/// KDDecode then gives null, and its callers (RalroRo, RaltaRel, ElraBex) keep the stored value as
/// it is.
/// </summary>
internal static class hh
{
    public static Runtime bbb()
    {
        return Runtime.Instance;
    }

    public static object baz()
    {
        return null;
    }

    internal sealed class Runtime
    {
        public static readonly Runtime Instance = new Runtime();

        /// <summary>
        /// The hidden method named by token, run on target with args: null, nothing is run.
        /// </summary>
        public object aof(object target, string token, object[] args)
        {
            return null;
        }
    }
}
