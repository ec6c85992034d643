namespace Customize.QuavaVan
{
    /// <summary>
    /// Message kinds of the QuavaVan platform (MessageBean.cmd). Their texts are not shown: each is
    /// a hidden string, taken through the part's hidden-string stand-in (which gives an empty
    /// string).
    /// </summary>
    public static class Cmd
    {
        /// <summary>
        /// 设备状态推送
        /// </summary>
        public static readonly string DEVICE_PUSH = az.sf(0);
    }
}
