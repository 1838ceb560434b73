/*
 * Event data carrying one settable success flag, which stays false until someone sets it.
 */
using System;

namespace ZendeLia
{
    public class ZendeLiaReorderSaveEventArgs : EventArgs
    {
        private bool _success = false;

        public bool SaveSuccessful
        {
            get
            {
                return this._success;
            }
            set
            {
                this._success = value;
            }
        }

        public ZendeLiaReorderSaveEventArgs() : base()
        {
        }

    }
}
