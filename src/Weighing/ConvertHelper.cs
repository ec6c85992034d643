namespace Weighing
{
    /// <summary>
    /// The value conversions (GetString, GetInt, GetDouble, GetDateTime, ToEntity, ...) that the
    /// Weighing code calls as ConvertHelper: they are SydaDor.Common.ConvertHelper's.
    /// </summary>
    public class ConvertHelper : SydaDor.Common.ConvertHelper
    {
    }
}
