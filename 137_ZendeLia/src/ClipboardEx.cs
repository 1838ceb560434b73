/*
 * Routes Windows Forms clipboard text calls through ThreadEx, so each one runs on a
 * single-threaded-apartment thread even when the caller is on some other thread.
 */
using ZendeLia;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class ClipboardEx
    {
        public static void SetTextThreadSafe(string s)
        {
            ThreadEx.STAVoid(Clipboard.SetText, s);
        }

        public static string GetTextThreadSafe()
        {
            return ThreadEx.STAString(Clipboard.GetText);
        }

        public static bool ContainsTextThreadSafe()
        {
            return ThreadEx.STABoolean(Clipboard.ContainsText);
        }
    }
}
