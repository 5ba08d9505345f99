/*
 * Blocks until the shared event is set, then prints ten counts one second apart, each prefixed
 * with the current thread's name.
 */
using System;
using System.Threading;
using System.Collections.Concurrent;
using System.IO.Ports;

namespace SerialPortListener
{
    class ThreadClass
    {
        /// <summary>
        /// Starts unset; once set it stays signaled and releases every waiter.
        /// </summary>
        public static ManualResetEvent mre = new ManualResetEvent(false);
        public static void trmain()

        {
            Thread th = Thread.CurrentThread;

            Console.WriteLine("thread: waiting for an event");
            mre.WaitOne();
            Console.WriteLine("thread: got an event");

            for (int i = 0; i < 10; i++)
            {
                Thread.Sleep(1000);
                Console.WriteLine(th.Name + ": " + i);
            }
        }
    }
}
