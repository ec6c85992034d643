using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The default member attribute takes its name from a non-printable string.
/// </summary>
[DefaultMember("\u0002")]
[Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
[ComImport]
[TypeIdentifier]
public interface IDocumentProperties
{
    /// <summary>
    /// DispId 0 makes DefaultText the COM default value of the object.
    /// </summary>
    [DispId(0)]
    string DefaultText
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }

    /// <summary>
    /// Title, Caption, Label and Name are read-write BSTR properties whose setters take input-only
    /// arguments.
    /// </summary>
    [DispId(1001)]
    string Title
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1001)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// The DispIds are used for late-bound calls and have to match the COM type exactly, so they
    /// must not be renumbered.
    /// </summary>
    [DispId(1003)]
    string Caption
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1003)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [DispId(1005)]
    string Label
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1005)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// Mode is an int and needs no BSTR marshalling.
    /// </summary>
    [DispId(1006)]
    int Mode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1006)]
        get;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1006)]
        [param: In]
        set;
    }

    [DispId(1007)]
    string Name
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1007)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1007)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// Refresh takes no arguments and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2001)]
    void Refresh();
}
