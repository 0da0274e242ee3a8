using System;
using System.Runtime.InteropServices;

namespace AntiMalwareToolkit.Helpers.Windows
{
    /// <summary>
    /// DLLVERSIONINFO, filled by DllGetVersion. cbSize must be set by the caller.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct DllVersionInfo
    {
        public int cbSize;
        public int dwMajorVersion;
        public int dwMinorVersion;
        public int dwBuildNumber;
        public int dwPlatformID;
    }

    /// <summary>
    /// RTL_OSVERSIONINFOEXW, filled by RtlGetVersion. dwOSVersionInfoSize must be set by the caller.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct OSVersionInfo
    {
        public int dwOSVersionInfoSize;
        public uint dwMajorVersion;
        public uint dwMinorVersion;
        public uint dwBuildNumber;
        public uint dwPlatformId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szCSDVersion;
        public ushort wServicePackMajor;
        public ushort wServicePackMinor;
        public ushort wSuiteMask;
        public byte wProductType;
        public byte wReserved;
    }

    /// <summary>
    /// SYSTEM_INFO, filled by GetNativeSystemInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SystemInfo
    {
        public ushort wProcessorArchitecture;
        public ushort wReserved;
        public uint dwPageSize;
        public IntPtr lpMinimumApplicationAddress;
        public IntPtr lpMaximumApplicationAddress;
        public UIntPtr dwActiveProcessorMask;
        public uint dwNumberOfProcessors;
        public uint dwProcessorType;
        public uint dwAllocationGranularity;
        public ushort wProcessorLevel;
        public ushort wProcessorRevision;
    }

    /// <summary>
    /// TVHITTESTINFO, sent with TreeViewMessage.HitTest: pt in client coordinates, flags and
    /// hItem filled by the tree view.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct HitTestInfo
    {
        public int X;
        public int Y;
        public TreeViewHit Flags;
        public IntPtr Item;
    }
}
