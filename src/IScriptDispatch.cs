/*
 * COM interface, bound by its GUID, that looks up an object by a BSTR name and returns it as
 * IDispatch.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[TypeIdentifier]
[Guid("41904400-BE18-11D3-A28B-00104BD35090")]
public interface IScriptDispatch : IDispatchBase
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1002)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object LookupByName([In][MarshalAs(UnmanagedType.BStr)] string p0);
}
