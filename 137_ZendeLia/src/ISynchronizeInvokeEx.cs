using System.ComponentModel;

namespace ZendeLia
{
    public static class ISynchronizeInvokeEx
    {
        #region Public extension methods
        public static void InvokeEx<T>(this T @this, System.Action<T> action)
        where T :ISynchronizeInvoke
        {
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
