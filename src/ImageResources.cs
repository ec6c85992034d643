using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class ImageResources
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    internal ImageResources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (resourceManager == null)
        {
            resourceManager = new ResourceManager(StringResources.GetString(1031546135), typeof(ImageResources).Assembly);
        }
        return resourceManager;
    }

    internal static CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }

    private static Bitmap LoadBitmap(int key)
    {
        return (Bitmap)GetResourceManager().GetObject(StringResources.GetString(key), resourceCulture);
    }

    internal static Bitmap GetBitmap01()
    {
        return LoadBitmap(1031546112);
    }

    internal static Bitmap GetBitmap02()
    {
        return LoadBitmap(1031546362);
    }

    internal static Bitmap GetBitmap03()
    {
        return LoadBitmap(1031546347);
    }

    internal static Bitmap GetBitmap04()
    {
        return LoadBitmap(1031744409);
    }

    internal static Bitmap GetBitmap05()
    {
        return LoadBitmap(1031546330);
    }

    internal static Bitmap GetBitmap06()
    {
        return LoadBitmap(1031546312);
    }

    internal static Bitmap GetBitmap07()
    {
        return LoadBitmap(1031546297);
    }

    internal static Bitmap GetBitmap08()
    {
        return LoadBitmap(1031546295);
    }

    internal static Bitmap GetBitmap09()
    {
        return LoadBitmap(1031546276);
    }

    internal static Bitmap GetBitmap10()
    {
        return LoadBitmap(1031546261);
    }

    internal static Icon GetIcon()
    {
        return (Icon)GetResourceManager().GetObject(StringResources.GetString(1031546245), resourceCulture);
    }

    internal static Bitmap GetBitmap11()
    {
        return LoadBitmap(1031545968);
    }

    internal static Bitmap GetBitmap12()
    {
        return LoadBitmap(1031545952);
    }

    internal static Bitmap GetBitmap13()
    {
        return LoadBitmap(1031545939);
    }

    internal static Bitmap GetBitmap14()
    {
        return LoadBitmap(1031545932);
    }

    internal static Bitmap GetBitmap15()
    {
        return LoadBitmap(1031545914);
    }

    internal static Bitmap GetBitmap16()
    {
        return LoadBitmap(1031545889);
    }

    internal static Bitmap GetBitmap17()
    {
        return LoadBitmap(1031744394);
    }

    internal static Bitmap GetBitmap18()
    {
        return LoadBitmap(1031545887);
    }

    internal static string GetText01()
    {
        return GetResourceManager().GetString(StringResources.GetString(1031545856), resourceCulture);
    }

    internal static string GetText02()
    {
        return GetResourceManager().GetString(StringResources.GetString(1031546097), resourceCulture);
    }

    internal static Bitmap GetBitmap19()
    {
        return LoadBitmap(1031546081);
    }

    internal static Bitmap GetBitmap20()
    {
        return LoadBitmap(1031546078);
    }

    internal static Bitmap GetBitmap21()
    {
        return LoadBitmap(1031546062);
    }

    internal static Bitmap GetBitmap22()
    {
        return LoadBitmap(1031546046);
    }

    internal static Bitmap GetBitmap23()
    {
        return LoadBitmap(1031744432);
    }
}
