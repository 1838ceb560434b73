/*
 * Event data carrying the new read-only state, set once through the constructor.
 */
using System;
namespace ZendeLia
{
    public class ZendeLiaReadOnlyChangedEventArgs : EventArgs
    {
        public bool ReadOnly { get; private set; }
        public ZendeLiaReadOnlyChangedEventArgs(bool Value)
        {
            ReadOnly = Value;
        }
    }
}
