/*
 * Runs a delegate on a single-threaded-apartment thread, which clipboard and other COM-based calls
 * require. On an STA caller the delegate runs directly. Otherwise a new STA thread is started and
 * joined, so each call blocks until the delegate finishes. The three variants differ only in
 * shape: an action taking a string, a function returning a string, and one returning a bool.
 */
using System;
using System.Threading;

namespace ZendeLia
{
    public static class ThreadEx
    {
        public static void STAVoid(Action<string> Fn, string s)
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                Thread thread = new Thread(
                    delegate ()
                    {
                        Fn(s);
                    }
                );
                // The apartment state must be set before Start; it cannot be changed once the
                // thread runs.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                // Join keeps the call synchronous. An exception thrown inside Fn happens on the
                // worker thread and is not passed back to this caller.
                thread.Join();
            }
            else Fn(s);
        }

        public static string STAString(Func<string> Fn)
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                string Return = null;

                Thread thread = new Thread(
                    delegate ()
                    {
                        // The worker writes the captured local, and reading it after Join sees
                        // that result.
                        Return = Fn();
                    }
                );
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();

                return Return;
            }
            else return Fn();
        }

        public static bool STABoolean(Func<bool> Fn)
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                // Starts false and stays false unless Fn returns true.
                bool Return = false;

                Thread thread = new Thread(
                    delegate ()
                    {
                        Return = Fn();
                    }
                );
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();

                return Return;
            }
            else return Fn();
        }
    }
}
