/*
 * Extension methods that turn a moment into the enclosing day, minute, week, month or year as a
 * start and end pair, with each end set to the last whole second of the period. The file also
 * formats a date, numbers weeks within a year and rounds to the nearest midnight. RemoveTime is
 * the shared step that drops the time of day, and the day, today-so-far and rounding calculations
 * all build on it.
 */
using System;
using System.Globalization;
namespace PelmeRia.Date
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// 查找当天的起始日期和结束日期
        /// </summary>
        /// <param name="date">当天时刻</param>
        /// <returns>当天的起始日期和结束日期</returns>
        public static Day GetThisDay(this DateTime date)
        {
            DateTime startTime = RemoveTime(date);
            // The end stops at 23:59:59 with no fraction, so moments later than 23:59:59.000 lie
            // past the end of the range.
            DateTime endTime = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);

            return new Day(startTime, endTime);
        }


        /// <summary>
        /// 查找当前分钟的起始时间和结束时间
        /// </summary>
        /// <param name="date">当前时刻</param>
        /// <returns>当前分钟的起始时间和结束时间</returns>
        public static Day GetThisMinute(this DateTime date)
        {
            DateTime startTime = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0);
            // Seconds are set to 0 and 59 and milliseconds are dropped, giving a range such as
            // 14:05:00 to 14:05:59.
            DateTime endTime = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 59);

            return new Day(startTime, endTime);
        }

        /// <summary>
        /// 从今天凌晨到此刻时间
        /// </summary>
        /// <param name="date">当天时刻</param>
        /// <returns>今天时间到此刻</returns>
        public static TimeSlice GetTodayNow(this DateTime date)
        {
            DateTime startTime = RemoveTime(date);
            // The end is the current clock time, not the date argument, so for a past date the
            // range runs from that day's midnight up to now and spans several days.
            DateTime endTime = DateTime.Now;

            return new Day(startTime, endTime);
        }

        /// <summary>
        /// 查找当周的起始日期和结束日期
        /// </summary>
        /// <param name="date">查询日期</param>
        /// <returns>包括查询日期的本星期的起始日期和结束日期</returns>
        public static Week GetThisWeek(this DateTime date)
        {
            DateTime ndt = new DateTime(date.Year, date.Month, date.Day);
            // Format "d" yields the enum's number, from Sunday 0 to Saturday 6; Sunday is remapped
            // to 7 so weeks run Monday to Sunday. For a Wednesday i is 3 and the start is two days
            // earlier; for a Sunday the start is six days earlier.
            int i = Convert.ToInt32(date.DayOfWeek.ToString("d"));
            if (i == 0) i = 7;
            DateTime startTime = ndt.AddDays(1 - i);
            // Six days plus 23:59:59 lands on the last second of the Sunday.
            DateTime endTime = startTime.AddDays(6).AddHours(23).AddMinutes(59).AddSeconds(59);

            return new Week(startTime, endTime);
        }

        /// <summary>
        /// 查找当月的起始日期和结束日期
        /// </summary>
        /// <param name="date">当月日期</param>
        /// <returns>当月的起始日和结束日</returns>
        public static Month GetThisMonth(this DateTime date)
        {
            DateTime startTime = new DateTime(date.Year, date.Month, 1);

            // DaysInMonth accounts for leap years, so February ends on the 28th or the 29th.
            int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);

            DateTime endTime = new DateTime(date.Year, date.Month, daysInMonth, 23, 59, 59);

            return new Month(startTime, endTime);
        }

        /// <summary>
        /// 查找当年的起始日期和结束日期
        /// </summary>
        /// <param name="date">当年日期</param>
        /// <returns>当年的起始日和结束日</returns>
        public static Year GetThisYear(this DateTime date)
        {
            DateTime startTime = new DateTime(date.Year, 1, 1);
            DateTime endTime = new DateTime(date.Year, 12, 31, 23, 59, 59);

            return new Year(startTime, endTime);
        }

        public static DateTime RemoveTime(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
        }

        /// <summary>
        /// 格式化为中文字符串
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToFormatString(this DateTime date)
        {
            return date.ToString("yyyy年MM月dd日HH:mm");
        }

        /// <summary>
        /// 获取一年中的周数
        /// </summary>
        /// <returns></returns>
        public static int WeekOfYear(this DateTime date)
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            Calendar cal = ci.Calendar;
            CalendarWeekRule cwr = ci.DateTimeFormat.CalendarWeekRule;
            // The week rule comes from the current culture while the first day of the week is
            // always Monday.
            return cal.GetWeekOfYear(date, cwr, DayOfWeek.Monday);
        }

        /// <summary>
        /// 获取基础时间单位
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime Round(this DateTime date)
        {
            // Rounds to the nearer midnight: 11:59 gives the same day's midnight, while exactly
            // 12:00 gives the next day's, because a tie falls to the else branch.
            DateTime basis = RemoveTime(date);

            DateTime end = basis.AddDays(1);

            TimeSpan s = date - basis;
            TimeSpan e = end - date;
            if (e > s)
            {
                return basis;
            }
            else
            {
                return end;
            }
        }

    }
}
