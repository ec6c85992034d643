using System;

namespace SydaDor.Common
{
    /// <summary>
    /// 控件点击事件 (the kiosk controls' PrevClick, HomeClick, PicClick)
    /// </summary>
    public delegate void ClickHandle(object sender, EventArgs e);
}
