/*
 * Adds a DataValid flag to the common response, which reads false unless set.
 */
namespace Customize
{
    public class CustomizeWeighingResponse : CustomizeResponse
    {
        /// <summary>
        /// 按键扫描的数据是否有效，比如用户上传的料型或车型无效。
        /// 此时需要给出提示信息。
        /// </summary>
        public bool DataValid { get; set; }
    }
}
