/*
 * Three cdecl delegate signatures for native code to call back into managed code, each returning
 * an int. The record callback also receives seven RegionInfo structures by value.
 */
using System;
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate int NativeRecordCallback(nint num, uint num1, uint num2, uint num3, string str, string str1, ulong num4, RegionInfo nm, RegionInfo nm1, RegionInfo nm2, RegionInfo nm3, RegionInfo nm4, RegionInfo nm5, RegionInfo nm6);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate int NativeOpenCallback(nint num, string str, uint num1);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate int NativeExecuteCallback(nint num, string str, string str1, uint num1);
