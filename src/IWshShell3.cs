using System.Runtime.InteropServices;

/// <summary>
/// The Windows Script Host shell object's interface IWshShell3 (IWshRuntimeLibrary; WshShell, CLSID
/// F935DC22-...) as BrandingForm uses it: only CreateShortcut, called through IDispatch by its DispId,
/// which returns the shortcut object (IWshShortcut).
/// </summary>
[Guid("41904400-BE18-11D3-A28B-00104BD35090")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[ComImport]
public interface IWshShell3
{
    [DispId(1002)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object CreateShortcut([In][MarshalAs(UnmanagedType.BStr)] string pathLink);
}
