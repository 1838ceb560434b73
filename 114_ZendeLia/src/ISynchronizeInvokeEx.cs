/*
 * Runs an action on a synchronizing object, sending it through Invoke when the caller is on
 * another thread and calling it directly otherwise.
 */
using System;
using System.ComponentModel;

namespace ZendeLia
{
    public static class ISynchronizeInvokeEx
    {
        public static void InvokeEx<T>(this T @this, Action<T> action) where T : ISynchronizeInvoke
        {
            if (@this.InvokeRequired)
            {
                @this.Invoke(action, new object[] { @this });
            }
            else
            {
                action(@this);
            }
        }
    }
}
