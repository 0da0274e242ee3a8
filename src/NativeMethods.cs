/*
 * Declares platform-invoke entry points into comctl32, uxtheme, user32, ntdll and kernel32 for
 * querying the common-controls version, whether visual styles are in use, the Windows version,
 * product type and native processor details, and for sending a hit-test message to a tree view.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;

#endregion

namespace AntiMalwareToolkit.Helpers.Windows
{
    /// <summary>
    /// Class NativeMethods. Contains methods for interoperating with the native platform.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("comctl32.dll", CharSet = CharSet.Auto, EntryPoint = "DllGetVersion")]
        internal static extern int DllGetVersion(ref DllVersionInfo pdvi);

        [DllImport("uxtheme.dll", CharSet = CharSet.Auto, EntryPoint = "IsAppThemed")]
        internal static extern bool IsAppThemed();

        [DllImport("uxtheme.dll", CharSet = CharSet.Auto, EntryPoint = "IsThemeActive")]
        internal static extern bool IsThemeActive();

        /// <summary>
        /// The hit-test structure goes by reference so the tree view can write its results back
        /// into it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage", SetLastError = true)]
        internal static extern int SendMessage(IntPtr hWnd, TreeViewMessage msg, int wParam, ref HitTestInfo lParam);

        /// <summary>
        /// Returns an NTSTATUS, zero on success, and fills the passed structure.
        /// </summary>
        [DllImport("ntdll.dll", EntryPoint = "RtlGetVersion")]
        internal static extern int RtlGetVersion(ref OSVersionInfo lpVersionInformation);

        /// <summary>
        /// The product type is written into the last argument.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProductInfo")]
        internal static extern bool GetProductInfo(
            uint dwOSMajorVersion,
            uint dwOSMinorVersion,
            uint dwSpMajorVersion,
            uint dwSpMinorVersion,
            ref uint pdwReturnedProductType);

        /// <summary>
        /// Reports the native architecture even when called from a 32-bit process on 64-bit
        /// Windows.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetNativeSystemInfo")]
        internal static extern void GetNativeSystemInfo(ref SystemInfo lpSystemInfo);
    }
}
