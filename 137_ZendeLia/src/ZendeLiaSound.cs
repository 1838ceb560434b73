/*
 * Plays a sound file on disk through the Windows PlaySound function, starting playback without
 * waiting for it to finish.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ZendeLia {
	public static class ZendeLiaSound {

        [Flags]
        public enum PlaySoundFlags : int {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004
        }

		[DllImport("winmm.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		static extern bool PlaySound(
			[MarshalAs(UnmanagedType.LPWStr)] string pszSound,
			IntPtr hmod, PlaySoundFlags fdwSound);


		public static void PlayFromFile(string strFileName) {
            // A path that does not exist does nothing and shows no message.
            if (File.Exists(strFileName)) {
                PlaySound(strFileName, (IntPtr)0, (PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME));
                // SetLastError = true on the import lets GetLastWin32Error read the code PlaySound
                // left behind. Any positive code is shown through ErrorHandler.
                int iSoundErr = Marshal.GetLastWin32Error();
                if (iSoundErr > 0) {
                    ErrorHandler.Show("PlaySound returned error code " + iSoundErr.ToString());
                }
            }
        }
	}
}
