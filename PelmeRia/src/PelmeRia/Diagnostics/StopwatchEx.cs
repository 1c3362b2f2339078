/*
 * Extends Stopwatch with two public counters and a Message call that prints a formatted line, then
 * restarts timing from zero and clears Count.
 */
using System;
using System.Diagnostics;

namespace PelmeRia.Diagnostics
{
    public class StopwatchEx:Stopwatch
    {
        public int Count;
        public int TotalCount;
        public void Message(string format,bool reset,params object[]formatArg)
        {
            // The flag only decides whether to stop first; Reset and Start below always run, and
            // TotalCount is never touched here.
            if(reset)Stop();
            Console.WriteLine(format, formatArg);
            Reset();
            Count = 0;
            Start();
        }
    }
}
