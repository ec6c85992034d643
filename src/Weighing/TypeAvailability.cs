/*
 * Decides once, in the static constructor, whether the type System.Runtime.GCSettings can be
 * resolved by name, and IsAvailable returns that cached answer.
 */
using System;

namespace Weighing
{
    internal static class TypeAvailability
    {
        private static readonly bool isCoreRun;

        static TypeAvailability()
        {
            bool isCore = false;
            try
            {
                var type = Type.GetType("System.Runtime.GCSettings");
                isCore = type != null;

            }
            catch
            {
                // Any exception thrown during the lookup counts as not available.
                isCore = false;
            }
            isCoreRun = isCore;
        }
        public static bool IsAvailable()
        {
            return isCoreRun;
        }
    }
}
