/*
 * Returns the local time through Now, which calls ThrottledGet: DateTime.Now is read only when
 * Environment.TickCount differs from the last reading, and otherwise the cached value is returned,
 * so calls within one tick return identical times.
 */
namespace NLog
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    // Implementation of static Now
    internal class CurrentTimeGetter
    {
        private delegate DateTime GetDelegate();
        static GetDelegate _getDelegate;
        /// <summary>
        /// Starting at -1 makes the first call read the clock unless TickCount itself is -1.
        /// </summary>
        static int _lastTicks = -1;
        static DateTime _lastDateTime = DateTime.MinValue;

        static CurrentTimeGetter()
        {
            _getDelegate = NonOptimizedGet;

            _getDelegate = ThrottledGet;
        }

        static public DateTime Now
        {
            get
            {
                return _getDelegate();
            }
        }

        static private DateTime NonOptimizedGet()
        {
            return DateTime.Now;
        }

        static private DateTime ThrottledGet()
        {
            int currentTicks = Environment.TickCount;

            if (currentTicks != _lastTicks)
            {
                DateTime currentDateTime = DateTime.Now;
                _lastTicks = currentTicks;
                _lastDateTime = currentDateTime;
                return currentDateTime;
            }
            else
            {
                return _lastDateTime;
            }
        }
    }
}
