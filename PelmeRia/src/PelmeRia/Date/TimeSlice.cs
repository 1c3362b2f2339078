/*
 * Holds the start and end DateTime of a span of time. Day, Week, Month and Year add nothing but
 * their type, so callers can tell what kind of span they have from its class while reading the
 * same two properties.
 */
using System;

namespace PelmeRia.Date
{
    /// <summary>
    /// 时间段：起始时间和结束时间
    /// </summary>
    public class TimeSlice
    {
        /// <summary>
        /// Neither time is checked, so end may come before start.
        /// </summary>
        public TimeSlice(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; private set; }

        public DateTime End { get; private set; }
    }

    /// <summary>
    /// 日（也用于一天之内的时间段）
    /// </summary>
    public class Day : TimeSlice
    {
        public Day(DateTime start, DateTime end) : base(start, end) { }
    }

    /// <summary>
    /// 星期
    /// </summary>
    public class Week : TimeSlice
    {
        public Week(DateTime start, DateTime end) : base(start, end) { }
    }

    /// <summary>
    /// 月
    /// </summary>
    public class Month : TimeSlice
    {
        public Month(DateTime start, DateTime end) : base(start, end) { }
    }

    /// <summary>
    /// 年
    /// </summary>
    public class Year : TimeSlice
    {
        public Year(DateTime start, DateTime end) : base(start, end) { }
    }
}
