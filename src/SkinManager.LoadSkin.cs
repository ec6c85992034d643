using Weighing;

public sealed partial class SkinManager
{
    /// <summary>
    /// The skin named name: the system colours for the default skin "默认", otherwise the colours
    /// of that skin's file (skin\&lt;name&gt;.ini, read by KDSkin.SetColorByFile).
    /// </summary>
    private KDSkin LoadSkin(string name)
    {
        KDSkin skin = new KDSkin();
        if (name == "默认")
        {
            skin.SetSystemColor();
        }
        else
        {
            skin.SetColorByFile(name);
        }
        return skin;
    }
}
