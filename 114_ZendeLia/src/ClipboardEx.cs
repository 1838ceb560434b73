/*
 * Wraps the clipboard's text calls in ThreadEx so they run on an STA thread, starting a temporary
 * one when the caller's thread is not STA.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class ClipboardEx
    {
        public static void SetTextThreadSafe(String s)
        {
            ThreadEx.STAVoid(Clipboard.SetText, s);
        }

        public static String GetTextThreadSafe()
        {
            return ThreadEx.STAString(Clipboard.GetText);
        }

        public static Boolean ContainsTextThreadSafe()
        {
            return ThreadEx.STABoolean(Clipboard.ContainsText);
        }
    }
}
