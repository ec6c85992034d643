// Stands in for Sunny.UI (not served by any registry): the style enums that the designer code sets.
using System;

namespace Sunny.UI
{
    public enum UIStyle
    {
        Custom
    }

    public enum UIMenuStyle
    {
        Custom
    }

    [Flags]
    public enum UICornerRadiusSides
    {
        None = 0,
        LeftTop = 1,
        RightTop = 2,
        RightBottom = 4,
        LeftBottom = 8
    }
}
