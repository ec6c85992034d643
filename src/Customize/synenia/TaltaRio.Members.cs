using System.Collections.Concurrent;
using Weighing;

namespace Customize.synenia
{
    /// <summary>
    /// data_status texts that TaltaRio switches on (lower-cased) and selects by. Confirmed is this
    /// build's completed record (DataState.weighed '1') and Deleted its removed one ('2', which
    /// ObsoleteUndone writes); the build has no updated or cancelled state and the code does not
    /// show their texts: hidden strings.
    /// </summary>
    public static class DataStatus
    {
        public static readonly string Updated = az.sf(0);
        public const string Confirmed = DataState.weighed;
        public static readonly string Cancelled = az.sf(0);
        public const string Deleted = "2";
    }

    /// <summary>
    /// Request parameter names of the platform. The texts are not shown in the code: they are
    /// read through the hidden-string table.
    /// </summary>
    public static class Parameter
    {
        /// <summary>
        /// Header that carries the token.
        /// </summary>
        public static readonly string Token = az.sf(0);
    }

    public partial class TaltaRio
    {
        /// <summary>
        /// Pictures of a record that were already uploaded, by path: 1 once uploaded, 0 (also for a
        /// path it does not hold) otherwise.
        /// </summary>
        readonly PictureSet _pictureSet = new PictureSet();

        class PictureSet
        {
            readonly ConcurrentDictionary<string, int> _marks = new ConcurrentDictionary<string, int>();

            public int GetValue(string path)
            {
                return _marks.TryGetValue(path, out int v) ? v : 0;
            }
        }
    }
}
