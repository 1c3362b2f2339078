using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace PelmeRia.Tests
{
    /// <summary>
    /// Pumps this thread's messages until a condition holds, at most ms milliseconds.
    /// </summary>
    static class Ui
    {
        public static bool Wait(Func<bool> done, int ms = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > ms)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }
    }
}
