/*
 * Event data with a free-form object array and a Response flag that starts true.
 */
using System;


namespace ZendeLia
{
    public class DataGridEventArgs : EventArgs
    {
        public bool Response = true;
        public object[] MethodData;

        public DataGridEventArgs()
        {
        }
        /// <summary>
        /// Calling this with no arguments gives an empty MethodData array, while the parameterless
        /// constructor leaves it null.
        /// </summary>
        public DataGridEventArgs(params object[] Data)
        {
            MethodData = Data;
        }
    }
}
