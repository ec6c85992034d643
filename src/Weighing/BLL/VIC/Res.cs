namespace Weighing.BLL.VIC
{
    /// <summary>
    /// 车辆轮廓仪报文校验的日志文字
    /// </summary>
    internal static class Res
    {
        public const string AsgParaError = "车辆轮廓仪报文长度错误：";

        public const string AsgFrameHeadError = "车辆轮廓仪报文帧头错误：";

        public const string AsgFrameTailError = "车辆轮廓仪报文帧尾错误：";

        public const string AsgCodeError = "车辆轮廓仪报文指令码未知：";
    }
}
