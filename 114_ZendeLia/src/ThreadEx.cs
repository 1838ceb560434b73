/*
 * Runs a delegate on a single-threaded apartment thread. If the caller is already STA, it runs
 * directly; otherwise a new STA thread runs it and the caller waits on Join. The three variants
 * cover an action that takes a string and functions returning a string or a Boolean.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace ZendeLia
{
    public static class ThreadEx
    {
        public static void STAVoid(Action<String> Fn, String s)
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                Thread t = new Thread(() => Fn(s));
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                t.Join();

                return;
            }
            Fn(s);
        }

        public static String STAString(Func<String> Fn)
        {
            String Return;

            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                Return = null;
                // The lambda assigns the captured local, and Join blocks until the thread ends, so
                // Return holds Fn's result when it is read.
                Thread t = new Thread(() => Return = Fn());
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                t.Join();

                return Return;
            }
            return Fn();
        }

        public static Boolean STABoolean(Func<Boolean> Fn)
        {
            Boolean Return;

            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                Return = false;
                Thread t = new Thread(() => Return = Fn());
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                t.Join();

                return Return;
            }
            return Fn();
        }
    }
}
