using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The Windows Script Host shortcut object (IWshRuntimeLibrary) that IWshShell3.CreateShortcut
/// returns, as BrandingForm uses it.
/// The default member attribute takes its name from a non-printable string.
/// </summary>
[DefaultMember("\u0002")]
[Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
[ComImport]
[TypeIdentifier]
public interface IWshShortcut
{
    /// <summary>
    /// DispId 0 makes FullName the COM default value of the object.
    /// </summary>
    [DispId(0)]
    string FullName
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }

    /// <summary>
    /// Description, IconLocation, TargetPath and WorkingDirectory are read-write BSTR properties whose setters take input-only
    /// arguments.
    /// </summary>
    [DispId(1001)]
    string Description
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
    string IconLocation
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
    string TargetPath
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
    /// WindowStyle is an int and needs no BSTR marshalling.
    /// </summary>
    [DispId(1006)]
    int WindowStyle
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
    string WorkingDirectory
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
    /// Save takes no arguments and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2001)]
    void Save();
}
