using System.Drawing;

namespace Weighing.Properties
{
    /// <summary>
    /// The pictures of the self-service kiosk pages and their user controls, embedded beside this
    /// file as PNGs (plain placeholders of the size the controls use: the original pictures are not
    /// in the repository).
    /// </summary>
    internal static partial class Resources
    {
        internal static Bitmap StepImage => Load("StepImage");
        internal static Bitmap btnDelete => Load("btnDelete");
        internal static Bitmap btnModify => Load("btnModify");
        internal static Bitmap btnInsert => Load("btnInsert");
        internal static Bitmap btnConfirm => Load("btnConfirm");
        internal static Bitmap itemBackground => Load("itemBackground");
        internal static Bitmap QRCode => Load("QRCode");
        internal static Bitmap Edit => Load("Edit");
        internal static Bitmap PrintBackground => Load("PrintBackground");
        internal static Bitmap sign => Load("sign");
        internal static Bitmap step6 => Load("step6");
        internal static Bitmap Button_Print => Load("Button_Print");
        internal static Bitmap Button_Print_bg => Load("Button_Print_bg");
        internal static Bitmap bg_pint => Load("bg_pint");
        internal static Bitmap button_bg => Load("button_bg");
        internal static Bitmap ewm => Load("ewm");
        internal static Bitmap header_bg => Load("header_bg");
        internal static Bitmap hour24 => Load("hour24");
        internal static Bitmap jiantou => Load("jiantou");
        internal static Bitmap logo => Load("logo");
        internal static Bitmap 再次打印 => Load("再次打印");
        internal static Bitmap 小票截图 => Load("小票截图");
        internal static Bitmap 打印模板模拟 => Load("打印模板模拟");
        internal static Bitmap 称重完成按钮 => Load("称重完成按钮");
        internal static Bitmap FirstStep => Load("FirstStep");
        internal static Bitmap FourStep => Load("FourStep");
        internal static Bitmap Img_Step_3 => Load("Img_Step_3");
        internal static Bitmap PrintPayImage => Load("PrintPayImage");
        internal static Bitmap Step4 => Load("Step4");
        internal static Bitmap step05 => Load("step05");
        internal static Bitmap 右箭头 => Load("右箭头");
        internal static Bitmap 左箭头 => Load("左箭头");
        internal static Bitmap 称重3 => Load("称重3");
        internal static Bitmap 第二步_绿 => Load("第二步_绿");
        internal static Bitmap viewer => Load("viewer");
        internal static Bitmap 背景3 => Load("背景3");
    }
}
