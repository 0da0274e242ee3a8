using AntiMalwareToolkit.Helpers.Windows;
using System;
using System.Runtime.InteropServices;

namespace AntiMalwareToolkit
{
    /// <summary>
    /// Names the running operating system for the status bar and the platform list.
    /// </summary>
    internal static class OperatingSystem
    {
        /// <summary>
        /// Edition, architecture and build, e.g. "Windows 11 Pro x64 (build 22631)".
        /// </summary>
        public static string FullName { get; }

        /// <summary>
        /// "Windows 11", "Windows 10", "Windows 8" (8 and 8.1) or "Windows 7"; any other system gets a
        /// name that matches none of the platform list's entries.
        /// </summary>
        public static string ShortName { get; }

        static OperatingSystem()
        {
            // The Windows libraries exist only on Windows (not under Mono on Linux or macOS).
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                ShortName = Environment.OSVersion.Platform.ToString();
                FullName = Environment.OSVersion.VersionString;
                return;
            }

            var version = new OSVersionInfo { dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVersionInfo)) };
            NativeMethods.RtlGetVersion(ref version);

            uint productType = 0;
            NativeMethods.GetProductInfo(version.dwMajorVersion, version.dwMinorVersion, version.wServicePackMajor, version.wServicePackMinor, ref productType);

            var systemInfo = new SystemInfo();
            NativeMethods.GetNativeSystemInfo(ref systemInfo);

            ShortName = GetShortName(version.dwMajorVersion, version.dwMinorVersion, version.dwBuildNumber);
            FullName = $"{ShortName} {GetEdition(productType)} {GetArchitecture(systemInfo.wProcessorArchitecture)} (build {version.dwBuildNumber})";
        }

        // Windows 11 still reports version 10.0 and is told apart by its build number.
        internal static string GetShortName(uint major, uint minor, uint build) => (major, minor) switch
        {
            (10, _) when build >= 22000 => "Windows 11",
            (10, _) => "Windows 10",
            (6, 2) or (6, 3) => "Windows 8",
            (6, 1) => "Windows 7",
            _ => $"Windows {major}.{minor}"
        };

        // Product types returned by GetProductInfo
        private static string GetEdition(uint productType) => productType switch
        {
            0x01 => "Ultimate",
            0x02 => "Home Basic",
            0x03 => "Home Premium",
            0x04 => "Enterprise",
            0x06 => "Business",
            0x30 => "Pro",
            0x65 => "Home",
            0x79 => "Education",
            0xA1 => "Pro for Workstations",
            _ => ""
        };

        // Processor architectures reported by GetNativeSystemInfo
        private static string GetArchitecture(ushort architecture) => architecture switch
        {
            0 => "x86",
            5 => "ARM",
            9 => "x64",
            12 => "ARM64",
            _ => ""
        };
    }
}
