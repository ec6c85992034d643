// Stands in for HslCommunication (not served by any registry): Authorization, its licence check.
namespace HslCommunication
{
    public static class Authorization
    {
        /// <summary>
        /// Activates the library with a purchased code. The stand-in cannot check any code, so it
        /// grants none and returns false, the answer the library gives for a code it does not accept.
        /// </summary>
        public static bool SetAuthorizationCode(string code)
        {
            return false;
        }
    }
}
