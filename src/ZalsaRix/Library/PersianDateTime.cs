/*
 * Plain data types that DateConverter fills and reads: a Saturday-first weekday enum, a mutable
 * Persian date-time with no range checks, and an extended variant that adds display names and an
 * optional leap-year flag. PersianExDateTime copies every field from a PersianDateTime and looks
 * up names through DateConverter's static methods.
 */
using System;

namespace ZalsaRix.Library
{
    /// <summary>
    /// Numbering starts at Saturday, whereas System.DayOfWeek starts at Sunday, so a cast between
    /// them gives the wrong day; use DateConverter's mapping.
    /// </summary>
    public enum PersianDayOfWeek
    {
        Shanbeh = 0,
        Yekshanbeh = 1,
        Doshanbeh = 2,
        Seshanbeh = 3,
        Cheharshanbeh = 4,
        Panejshanbeh = 5,
        Jome = 6,
    }

    public class PersianDateTime
    {
        public int Year
        {
            get;
            set;
        }
        public int Month
        {
            get;
            set;
        }
        public int Day
        {
            get;
            set;
        }
        public PersianDayOfWeek DayOfWeek
        {
            get;
            set;
        }
        public int Hour
        {
            get;
            set;
        }
        public int Minute
        {
            get;
            set;
        }
        public int Second
        {
            get;
            set;
        }
    }

    public class PersianExDateTime : PersianDateTime
    {
        public PersianExDateTime(PersianDateTime datetime)
        {
            Hour = datetime.Hour;
            Minute = datetime.Minute;
            Second = datetime.Second;
            Year = datetime.Year;
            Month = datetime.Month;
            Day = datetime.Day;
            DayOfWeek = datetime.DayOfWeek;
            DayOfWeekName = DateConverter.GetPersianDayOfWeekName(datetime.DayOfWeek);
            MonthName = DateConverter.GetPersianMonthName(datetime.Month);
            
            // Null means the flag was not computed; the two-argument constructor fills it from the
            // given converter.
            IsLeapYear = null;
        }

        public PersianExDateTime(PersianDateTime datetime, DateConverter dateconverter) : this(datetime)
        {
            IsLeapYear = dateconverter.IsPersianLeapYear(Year);
        }

        public string DayOfWeekName
        {
            get;
            set;
        }
        public string MonthName
        {
            get;
            set;
        }
        public bool? IsLeapYear
        {
            get;
            set;
        }

    }
}
