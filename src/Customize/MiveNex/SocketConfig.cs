namespace Customize.MiveNex
{
    /// <summary>
    /// Addresses and requests of the local UKey and GPS web sockets that SocketHelper reads. Their
    /// texts are not shown: each is a hidden string, taken through the part's hidden-string
    /// stand-in (an empty string).
    /// </summary>
    public static class SocketConfig
    {
        /// <summary>UKey 服务地址</summary>
        public static readonly string BaseUrlF = az.sf(0);
        /// <summary>读取 UKey 信息的请求</summary>
        public static readonly string UkeyinfoF = az.sf(0);
        /// <summary>GPS 服务地址</summary>
        public static readonly string GpsUrlF = az.sf(0);
        /// <summary>读取 GPS 的请求</summary>
        public static readonly string GetgpsF = az.sf(0);
    }

    /// <summary>
    /// Serialization settings of the upload (LightMethodCollection.DataFomatUTC, the date format of
    /// the JSON). Its text is not shown: a hidden string, taken through the part's hidden-string
    /// stand-in (an empty string).
    /// </summary>
    public static class LightMethodCollection
    {
        public static readonly string DataFomatUTC = az.sf(0);
    }
}
