// Stand-in for Microsoft.WindowsAPICodePack.Shell (Taskbar: TaskbarManager, TaskbarProgressBarState): the Windows 7
// taskbar progress API has no counterpart here, so IsPlatformSupported is false and no manager can be had; only the
// members this project calls.
using System;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState
    {
        NoProgress = 0,
        Normal = 2,
        Paused = 8
    }

    public sealed class TaskbarManager
    {
        private TaskbarManager()
        {
        }

        public static bool IsPlatformSupported
        {
            get { return false; }
        }

        public static TaskbarManager Instance
        {
            get { throw new PlatformNotSupportedException("The taskbar progress API is not available on this platform."); }
        }

        public void SetProgressState(TaskbarProgressBarState state, IntPtr windowHandle)
        {
            throw new PlatformNotSupportedException();
        }

        public void SetProgressValue(int currentValue, int maximumValue, IntPtr windowHandle)
        {
            throw new PlatformNotSupportedException();
        }
    }
}
