/*
 * Checks the date extensions that give the day, week, month and year around a moment. Each one
 * runs from its first instant to its last whole second. A final check covers rounding to the
 * nearest day.
 */
using System;
using PelmeRia.Date;
using Xunit;

namespace PelmeRia.Tests
{
    public class DateTimeHelperTests
    {
        [Fact]
        public void GivesTheDayWeekMonthAndYearAround()
        {
            var date = new DateTime(2024, 5, 15, 10, 30, 0);
            // 15 May 2024 is a Wednesday, so its week runs from Monday the 13th to Sunday the 19th
            // at 23:59:59.
            TimeSlice week = date.GetThisWeek();
            Assert.Equal(new DateTime(2024, 5, 13), week.Start);
            Assert.Equal(new DateTime(2024, 5, 19, 23, 59, 59), week.End);
            // A Sunday closes its week rather than opening the next one.
            Assert.Equal(new DateTime(2024, 5, 13), new DateTime(2024, 5, 19, 8, 0, 0).GetThisWeek().Start);

            Day day = date.GetThisDay();
            Assert.Equal(new DateTime(2024, 5, 15), day.Start);
            Assert.Equal(new DateTime(2024, 5, 15, 23, 59, 59), day.End);
            Month february = new DateTime(2024, 2, 10).GetThisMonth();
            // 2024 is a leap year, so February ends on the 29th.
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), february.End);
            Year year = date.GetThisYear();
            Assert.Equal(new DateTime(2024, 1, 1), year.Start);
            Assert.Equal(new DateTime(2024, 12, 31, 23, 59, 59), year.End);

            // 11:59 rounds down to the same midnight, while noon already rounds up to the next
            // day.
            Assert.Equal(new DateTime(2024, 5, 15), new DateTime(2024, 5, 15, 11, 59, 0).Round());
            Assert.Equal(new DateTime(2024, 5, 16), new DateTime(2024, 5, 15, 12, 0, 0).Round());
        }
    }
}
