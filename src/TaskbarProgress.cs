/*
 * Shows progress on a window's taskbar button through a COM taskbar object, created on first use
 * and kept in a static field for all later calls. SetState and SetValue both check the platform
 * flag first. On Windows NT older than 6.1, or on any non-NT platform, they return without
 * creating the object.
 */
using System;
using System.Runtime.InteropServices;

namespace AntiMalwareToolkit
{
    /// <summary>
    /// Shows download progress on the window's taskbar button through the Windows 7+ taskbar
    /// (ITaskbarList3). Elsewhere, where that taskbar does not exist, it does nothing.
    /// </summary>
    public static class TaskbarProgress
    {
        public enum TaskbarStates
        {
            NoProgress = 0,
            Indeterminate = 0x1,
            Normal = 0x2,
            Error = 0x4,
            Paused = 0x8
        }

        /// <summary>
        /// The methods are declared in COM vtable order, including the inherited ITaskbarList and
        /// ITaskbarList2 ones, because COM calls are bound by slot position. Removing or reordering
        /// any of them would send SetProgressValue and SetProgressState to the wrong slots.
        /// </summary>
        [ComImport]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            // ITaskbarList
            [PreserveSig] void HrInit();
            [PreserveSig] void AddTab(IntPtr hwnd);
            [PreserveSig] void DeleteTab(IntPtr hwnd);
            [PreserveSig] void ActivateTab(IntPtr hwnd);
            [PreserveSig] void SetActiveAlt(IntPtr hwnd);

            // ITaskbarList2
            [PreserveSig] void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);

            // ITaskbarList3
            [PreserveSig] void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);
            [PreserveSig] void SetProgressState(IntPtr hwnd, TaskbarStates state);
        }

        [ComImport]
        [Guid("56fdf344-fd6d-11d0-958a-006097c9a090")]
        [ClassInterface(ClassInterfaceType.None)]
        private class TaskbarInstance
        {
        }

        private static readonly bool supported = Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(6, 1);

        private static ITaskbarList3 taskbar;

        /// <summary>
        /// The COM class is created only on the first call that reports progress on a supported
        /// system, and the same object serves every later call.
        /// </summary>
        private static ITaskbarList3 Taskbar => taskbar ??= (ITaskbarList3)new TaskbarInstance();

        public static void SetState(IntPtr windowHandle, TaskbarStates taskbarState)
        {
            if (supported)
            {
                Taskbar.SetProgressState(windowHandle, taskbarState);
            }
        }

        public static void SetValue(IntPtr windowHandle, double progressValue, double progressMax)
        {
            if (supported)
            {
                // The doubles are cast to ulong, which drops any fraction: 1234.9 of 5000.7 is
                // shown as 1234 of 5000.
                Taskbar.SetProgressValue(windowHandle, (ulong)progressValue, (ulong)progressMax);
            }
        }
    }
}
