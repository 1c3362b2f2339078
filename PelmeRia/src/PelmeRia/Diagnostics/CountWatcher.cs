/*
 * Measures throughput in counts per second from running totals supplied by the caller. watch1 and
 * startCount give the average rate since Start. watch2 and curRateCount give the rate since the
 * previous current-rate reading and are reset by each such reading. Start must run first, because
 * until then the watches hold no elapsed time and the rates divide by zero milliseconds.
 */
using PelmeRia.Util;

namespace PelmeRia.Diagnostics
{
    public class CountWatcher
    {
        System.Diagnostics.Stopwatch watch1;
        System.Diagnostics.Stopwatch watch2;
        System.Diagnostics.Stopwatch watch3;

        public CountWatcher()
        {
            watch1 = new System.Diagnostics.Stopwatch();
            watch2 = new System.Diagnostics.Stopwatch();
            watch3 = new System.Diagnostics.Stopwatch();
        }

        double startCount = 0;
        double curRateCount = 0;
        

        /// <summary>
        /// Running total that callers update; WriteCountInfo reports rates from it.
        /// </summary>
        public double Count;

        int tick;

        /// <summary>
        /// 开始计时
        /// </summary>
        public void Start(double count=0)
        {
            watch1.Stop();
            watch1.Reset();
            watch1.Start();

            watch2.Stop();
            watch2.Reset();
            watch2.Start();

            // The starting count becomes the baseline for both rates, so counting can resume from
            // a nonzero total.
            startCount = count;
            curRateCount = count;

        }

        /// <summary>
        /// 计算整个的平均速度
        /// </summary>
        /// <param name="curCount"></param>
        /// <returns></returns>
        public double GetAveRate(double curCount)
        {
            var deltaCount = curCount - startCount;
            // Counts per millisecond scaled to per second: 500 counts in 250 ms gives 2000. At
            // zero elapsed milliseconds the double division gives infinity, or NaN when the delta
            // is also zero.
            return deltaCount / watch1.ElapsedMilliseconds * 1000;
        }

        /// <summary>
        /// 瞬时速度
        /// </summary>
        /// <param name="curCount"></param>
        /// <returns></returns>
        public double GetCurRate(double curCount)
        {
            var deltaCount = curCount - curRateCount;
            var rate = deltaCount / watch2.ElapsedMilliseconds * 1000;

            // Resetting here makes the next call measure only the interval since this one, so
            // calling it, directly or through ToString, changes the watcher's state.
            watch2.Stop();
            watch2.Reset();
            watch2.Start();
            curRateCount = curCount;

            return rate;
        }

        /// <summary>
        /// 手动更新速度
        /// </summary>
        /// <param name="top"></param>
        public void WriteCountInfo(int top=-1)
        {
            // Passes tick by reference and 1000 to ThreadHelper.TickMoreThen and writes only when
            // that returns true; top is the console row handed to ConsoleHelper.
            if (ThreadHelper.TickMoreThen(ref tick, 1000))
                ConsoleHelper.WriteLine(ToString(Count), 0, top);
        }

        /// <summary>
        /// 停止计时
        /// </summary>
        public void Stop()
        {
            watch1.Stop();
            watch2.Stop();
        }

        /// <summary>
        /// 计时过去多少毫秒
        /// </summary>
        public long ElapsedMilliseconds
        {
            get
            {
                return watch1.ElapsedMilliseconds;
            }
        }


        /// <summary>
        /// 计时过去多少毫秒
        /// </summary>
        public long CurElapsedMilliseconds
        {
            get
            {
                return watch2.ElapsedMilliseconds;
            }
        }

        public string ToString(double curCount)
        {
            return string.Format("平均速度{0:F1},当前速度{1:F1}", this.GetAveRate(curCount), this.GetCurRate(curCount));
        }
    }
}
