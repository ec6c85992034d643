/*
 * Value passed to the native record callback. Structs default to sequential layout, so field order
 * must match the native one; Handle is pointer-sized and Token eight bytes.
 */
using System.Runtime.InteropServices;

public struct RegionInfo
{
    [MarshalAs(UnmanagedType.U4)]
    public uint Flags;

    [MarshalAs(UnmanagedType.U4)]
    public uint Width;

    [MarshalAs(UnmanagedType.U4)]
    public uint Height;

    [MarshalAs(UnmanagedType.U4)]
    public uint Depth;

    public nint Handle;

    [MarshalAs(UnmanagedType.U4)]
    public uint Length;

    [MarshalAs(UnmanagedType.U8)]
    public ulong Token;

    [MarshalAs(UnmanagedType.U4)]
    public uint Status;
}
