using Weighing.Utilities;
using System;


namespace Weighing.Comm.YangBangLED
{
   /// <summary>
   /// Settings for one board and for one text region on it. Board fields (ip, port, size, Type,
   /// str) are read only from the first entry of a list send. Region fields (position, box, font,
   /// colours, id) are read per entry.
   /// </summary>
   public class YBLedConfig
    {
        /// <summary>
        /// led屏ip
        /// </summary>
        private string ip_Data;

        /// <summary>
        /// led类型
        /// 12279：单色接收卡 W=128,H=64,PT=2-N16,45R,45G 1212
        /// 13559：双色接收卡 W=192,H=32,PT=2-N16,90R,90G 1216
        /// 11352：双色接收卡 W=192,H=128,PT=2-03212,2-05107,2-02297,90R,90G 1212
        /// 8536：双色接收卡 W=64,H=128,PT=2-03212,2-05107,2-02297,90R,90G 1212
        /// </summary>
        private int Type_Data = 11352;
        /// <summary>
        /// 屏幕可视宽度
        /// </summary>
        private int width_Data = 192;
        /// <summary>
        /// 屏幕可视高度
        /// </summary>
        private int height_Data = 128;
        /// <summary>
        /// 网口端口号
        /// </summary>
        private ushort port_Data = 80;
        /// <summary>
        /// 认证码
        /// </summary>
        private string str_Data = "brivevo";
        /// <summary>
        /// 播放的内容
        /// </summary>
        private string content_Data;
        /// <summary>
        /// led屏型号
        /// </summary>
        private int ledType_Data= 8536;
        /// <summary>
        /// false:不播放  true：播放
        /// </summary>
        private bool BL_Data=true;
        /// <summary>
        /// 返回信息
        /// </summary>
        private int err_Data;
        /// <summary>
        /// 界面显示id唯一
        /// </summary>
        private int dynamic_id_Data;
        /// <summary>
        /// 显示方式
        /// 1：立即显示
        /// 2：向左移动
        /// 3：向右移动
        /// 4：向上移动
        /// 5：向下移动
        /// 6：向左连续移动
        /// 7：向右连续移动
        /// 8：向上连续移动
        /// 9：向下连续移动
        /// 10：向左连续跳动
        /// 11：向右连续跳动
        /// 12：向上连续跳动
        /// 13：向下连续跳动
        /// 14：闪烁
        /// 15：渐变
        /// 16：立即显示
        /// </summary>
        private int display_effects_Data;
        /// <summary>
        /// 初始播放速度
        /// </summary>
        private int display_speed_Data = 16;
        /// <summary>
        /// 背景颜色代码
        /// 000000-ffffff
        /// </summary>
        private string bg_color_Data = "#000000";
        /// <summary>
        /// 字体大小
        /// </summary>
        private int font_size_Data = 10;
        /// <summary>
        /// 字体名称
        /// </summary>
        private string font_name_Data = "宋体";
        /// <summary>
        /// 字体颜色代码
        /// 000000-ffffff
        /// </summary>
        private string font_color_Data = "red";
        /// <summary>
        /// 水平对齐方式
        /// left：水平左对齐
        /// right：水平右对齐
        /// center：水平居中对齐
        /// </summary>
        private string align_h_Data = "left";
        /// <summary>
        /// 垂直对齐方式
        /// top: 垂直顶端对齐
        /// bottom: 垂直低端对齐
        /// center: 垂直居中对齐
        /// </summary>
        private string align_v_Data = "left";
        /// <summary>
        /// X坐标
        /// </summary>
        private int x_Data ;
        /// <summary>
        /// Y坐标
        /// </summary>
        private int y_Data ;
        /// <summary>
        /// 宽度
        /// </summary>
        private int w_Data ;
        /// <summary>
        /// 高度
        /// </summary>
        private int h_Data ;
        /// <summary>
        /// 字符间隔数
        /// 设置字符间隔个数
        /// </summary>
        private int volumn_Data ;
        /// <summary>
        /// led屏型号
        /// </summary>
        public int ledType
        {
            // Not among the values the shown send methods pass to the SDK.
            get { return ledType_Data; }
            set { ledType_Data = value; }
        }
        /// <summary>
        /// led屏ip
        /// </summary>
        public string ip
        {
            // Converted to ASCII bytes before sending, so it must not be null when a send reads
            // it.
            get { return ip_Data; }
            set { ip_Data = value; }
        }

        /// <summary>
        /// led类型
        /// </summary>
        public int Type
        {
            // Passed as the playlist type. The default 11352 is listed above for a 192 × 128 card,
            // matching the default width and height.
            get { return Type_Data; }
            set { Type_Data = value; }
        }
        /// <summary>
        /// 屏幕可视宽度
        /// </summary>
        public int width
        {
            // The default of 192 matches the 192-pixel rows built by YBSend.
            get { return width_Data; }
            set { width_Data = value; }
        }
        /// <summary>
        /// 屏幕可视高度
        /// </summary>
        public int height
        {
            // The default of 128 holds exactly eight 16-pixel rows.
            get { return height_Data; }
            set { height_Data = value; }
        }

        /// <summary>
        /// 网口端口号
        /// </summary>
        public ushort port
        {
            get { return port_Data; }
            set { port_Data = value; }
        }
        /// <summary>
        /// 认证码
        /// </summary>
        public string str
        {
            // Passed twice to each SDK send call, as both of its code arguments.
            get { return str_Data; }
            set { str_Data = value; }
        }
        /// <summary>
        /// 播放的内容
        /// </summary>
        public string content
        {
            // Base64-encoded from UTF-8 before the dynamic sends. Whitespace-only text is cleared
            // to an empty string first.
            get { return content_Data; }
            set { content_Data = value; }
        }

        /// <summary>
        /// 判定标志Enabled=false 不播，true播放
        /// </summary>
        public bool Enabled
        {
            get { return BL_Data; }
            set { BL_Data = value; }
        }
        /// <summary>
        /// 返回信息
        /// </summary>
        public int ErrorCode
        {
            get { return err_Data; }
            set { err_Data = value; }
        }
        /// <summary>
        /// 界面显示id唯一
        /// </summary>
        public int dynamic_id
        {
            // Must be unique among the regions sent together. YBSend uses 1–8 for rows, 13–16 for
            // weight boxes and 24–26 for vehicle boxes.
            get { return dynamic_id_Data; }
            set { dynamic_id_Data = value; }
        }
        /// <summary>
        /// 显示方式
        /// 1：立即显示
        /// 2：向左移动
        /// 3：向右移动
        /// 4：向上移动
        /// 5：向下移动
        /// 6：向左连续移动
        /// 7：向右连续移动
        /// 8：向上连续移动
        /// 9：向下连续移动
        /// 10：向左连续跳动
        /// 11：向右连续跳动
        /// 12：向上连续跳动
        /// 13：向下连续跳动
        /// 14：闪烁
        /// 15：渐变
        /// 16：立即显示
        /// </summary>
        public int display_effects
        {
            // Passed straight to the SDK as the region's display effect. The default is 0.
            get { return display_effects_Data; }
            set { display_effects_Data = value; }
        }
        /// <summary>
        /// 初始播放速度
        /// </summary>
        public int display_speed
        {
            // Passed per region as the display speed. The dynamic sends always give the SDK a
            // separate fixed speed of 10 alongside it.
            get { return display_speed_Data; }
            set { display_speed_Data = value; }
        }
        /// <summary>
        /// 背景颜色代码
        /// 000000-ffffff
        /// </summary>
        public string bg_color
        {
            get { return bg_color_Data; }
            set { bg_color_Data = value; }
        }
        /// <summary>
        /// 字体大小
        /// </summary>
        public int font_size
        {
            get { return font_size_Data; }
            set { font_size_Data = value; }
        }
        /// <summary>
        /// 字体名称
        /// </summary>
        public string font_name
        {
            get { return font_name_Data; }
            set { font_name_Data = value; }
        }

        /// <summary>
        /// 字体颜色代码
        /// 000000-ffffff
        /// </summary>
        public string font_color
        {
            // YBSend sets colour names such as "red", "yellow" and "aliceblue" here, not only hex
            // codes.
            get { return font_color_Data; }
            set { font_color_Data = value; }
        }
        /// <summary>
        /// 水平对齐方式
        /// left：水平左对齐
        /// right：水平右对齐
        /// center：水平居中对齐
        /// </summary>
        public string align_h
        {
            // YBSend uses only "left" and "center".
            get { return align_h_Data; }
            set { align_h_Data = value; }
        }
        /// <summary>
        /// 垂直对齐方式
        /// top: 垂直顶端对齐
        /// bottom: 垂直低端对齐
        /// center: 垂直居中对齐
        /// </summary>
        public string align_v
        {
            get { return align_v_Data; }
            set { align_v_Data = value; }
        }
        /// <summary>
        /// X坐标
        /// </summary>
        public int Left
        {
            // Pixel offset of the region from the board's left edge. YBSend uses 0 for full rows,
            // 96 for right-half boxes and 48 for vehicle boxes.
            get { return x_Data; }
            set { x_Data = value; }
        }
        /// <summary>
        /// Y坐标
        /// </summary>
        public int Top
        {
            // Pixel offset from the top edge. YBSend rows step by 16, from 0 to 112.
            get { return y_Data; }
            set { y_Data = value; }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        public int BoxWidth
        {
            // YBSend uses 192 for a full row and 96 for a half box.
            get { return w_Data; }
            set { w_Data = value; }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public int BoxHeight
        {
            get { return h_Data; }
            set { h_Data = value; }
        }

        /// <summary>
        /// 字符间隔数
        /// 设置字符间隔个数
        /// </summary>
        public int volumn
        {
            // Passed to the SDK in the dynamic unit call. YBSend never sets it, so it stays 0.
            get { return volumn_Data; }
            set { volumn_Data = value; }
        }
    }
}
