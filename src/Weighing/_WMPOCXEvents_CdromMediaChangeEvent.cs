namespace Weighing
{
    /// <summary>
    /// Mutable holder for a single int.
    /// </summary>
    public sealed class _WMPOCXEvents_CdromMediaChangeEvent
    {
        public int cdromNum;
        public _WMPOCXEvents_CdromMediaChangeEvent(int cdromNum)
        {
            this.cdromNum = cdromNum;
        }
    }
}
