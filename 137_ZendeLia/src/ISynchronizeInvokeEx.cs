using System.ComponentModel;

namespace ZendeLia
{
    public static class ISynchronizeInvokeEx
    {
        #region Public extension methods
        public static void InvokeEx<T>(this T @this, System.Action<T> action)
        where T :ISynchronizeInvoke
        {
          // Under Mono a window's thread is recorded only after its Load, and until then InvokeRequired is false and
          // Invoke runs on the caller: a worker posts to the form's window (made) and waits, as Invoke does.
          System.Windows.Forms.Form form = System.Threading.Thread.CurrentThread.IsThreadPoolThread ? (@this as System.Windows.Forms.Control)?.FindForm() : null;
          // A dialog about to open (a pick list starts its refresh just before it is shown) is waited for a moment, so its
          // controls are not changed from the worker while the window makes them.
          for (int i = 0; i < 100 && form != null && !form.IsHandleCreated && !form.IsDisposed && !@this.InvokeRequired; i++)
            System.Threading.Thread.Sleep(10);
          if (form != null && form.IsHandleCreated && !form.IsDisposed && !@this.InvokeRequired)
          {
            form.EndInvoke(form.BeginInvoke(action, new object[] {@this}));
            return;
          }
          if (@this.InvokeRequired)
          {
            @this.Invoke(action, new object[] {@this});
          }
          else
          {
            action(@this);
          }
        }
        #endregion
    }
}
