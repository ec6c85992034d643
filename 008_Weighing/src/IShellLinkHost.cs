using System.Runtime.InteropServices;

/// <summary>
/// The Windows Script Host shell object (WshShell, CLSID F935DC22-...) as BrandingForm uses it:
/// only CreateShortcut, called through IDispatch by its DispId, which returns the shortcut object
/// (IDocumentProperties).
/// </summary>
[Guid("41904400-BE18-11D3-A28B-00104BD35090")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[ComImport]
public interface IShellLinkHost
{
    [DispId(1002)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object __n7ca7822df38fed905be8c649([In][MarshalAs(UnmanagedType.BStr)] string pathLink);
}
