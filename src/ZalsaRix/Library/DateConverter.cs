/*
 * Converts between Persian and Gregorian dates with the .NET PersianCalendar, using the library's
 * PersianDateTime as the Persian form. Conversions toward Gregorian pack the fields into a
 * PersianDateTime and hand it to PersianCalendar.ToDateTime; conversions toward Persian read each
 * field back out of a DateTime. PersianPresent renders a PersianDateTime by custom token
 * substitution, and static lookups supply Persian and English day and month names. Overloads
 * without a time of day take it from the current clock.
 */
using System;
using System.Text;
using System.Globalization;

namespace ZalsaRix.Library
{
    public class DateConverter
    {
        /// <summary>
        /// Shared by every Persian conversion and the leap-year and month-length queries.
        /// </summary>
        private PersianCalendar calendarPersian;
        private GregorianCalendar calendarGregorian;

        public DateConverter()
        {
            calendarPersian = new PersianCalendar();
            // Used only by GetGregorianDaysInMonth.
            calendarGregorian = new GregorianCalendar(GregorianCalendarTypes.USEnglish);
        }

        /// <summary>
        /// Time of day comes from DateTime.Now, so two calls with the same date can return
        /// different instants.
        /// </summary>
        public DateTime PersianToGregorian(int year, int month, int day)
        {
            PersianDateTime datetime = new PersianDateTime();
            datetime.Year = year;
            datetime.Month = month;
            datetime.Day = day;
            datetime.Hour = DateTime.Now.Hour;
            datetime.Minute = DateTime.Now.Minute;
            datetime.Second = DateTime.Now.Second;
            return PersianToGregorian(datetime);
        }

        public DateTime PersianToGregorian(int year, int month, int day, int hour, int minute, int second)
        {
            PersianDateTime datetime = new PersianDateTime();
            datetime.Year = year;
            datetime.Month = month;
            datetime.Day = day;
            datetime.Hour = hour;
            datetime.Minute = minute;
            datetime.Second = second;
            return PersianToGregorian(datetime);
        }

        /// <summary>
        /// Milliseconds are zero and DayOfWeek is ignored; PersianCalendar.ToDateTime throws
        /// ArgumentOutOfRangeException for fields outside its valid ranges.
        /// </summary>
        public DateTime PersianToGregorian(PersianDateTime datetime)
        {
            return calendarPersian.ToDateTime(datetime.Year, datetime.Month, datetime.Day, datetime.Hour, datetime.Minute, datetime.Second, 0);
        }

        /// <summary>
        /// Builds a Gregorian DateTime with the current time of day; an invalid date throws from
        /// the DateTime constructor.
        /// </summary>
        public PersianDateTime GregorianToPersian(int year, int month, int day)
        {
            return GregorianToPersian(new DateTime(year, month, day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second));
        }

        public PersianDateTime GregorianToPersian(int year, int month, int day, int hour, int minute, int second)
        {
            return GregorianToPersian(new DateTime(year, month, day, hour, minute, second));
        }

        /// <summary>
        /// Every field, including DayOfWeek, is filled, so the result can go straight to
        /// PersianPresent or PersianExDateTime.
        /// </summary>
        public PersianDateTime GregorianToPersian(DateTime datetime)
        {
            return new PersianDateTime()
            {
                Year = calendarPersian.GetYear(datetime),
                Month = calendarPersian.GetMonth(datetime),
                Day = calendarPersian.GetDayOfMonth(datetime),
                Hour = calendarPersian.GetHour(datetime),
                Minute = calendarPersian.GetMinute(datetime),
                Second = calendarPersian.GetSecond(datetime),
                DayOfWeek = GetPersianDayOfWeek(calendarPersian.GetDayOfWeek(datetime)),
            };
        }

        /// <summary>
        /// The default pattern gives year, month name, two-digit day and weekday name; year 1402,
        /// month 1, day 5 yields "1402، &lt;name of month 1&gt; 05، &lt;weekday name&gt;".
        /// </summary>
        public string PersianPresent(PersianDateTime datetime)
        {
            return PersianPresent(datetime, "yyyy، MMMM dd، dddd");
        }

        /// <summary>
        /// Time tokens come from the Gregorian equivalent of the same instant, so an invalid
        /// Persian date throws here. Date tokens come from a PersianExDateTime; its weekday name
        /// follows datetime.DayOfWeek as given rather than the date, so a hand-built value left at
        /// the default shows Shanbeh's name.
        /// </summary>
        public string PersianPresent(PersianDateTime datetime, string format)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            DateTime date = PersianToGregorian(datetime);
            PersianExDateTime pedt = new PersianExDateTime(datetime);

            // Within each token family the longest form is replaced first, so "ss" is not consumed
            // as two "s" tokens. Substituted values are digits or Persian text, which later passes
            // do not match. Because nothing is escaped, any of these letters in literal text is
            // also treated as a token.
            StringBuilder sb = new StringBuilder(format);
            sb.Replace("ss", date.ToString("ss", ci));
            sb.Replace("s", date.ToString("%s", ci));
            sb.Replace("mm", date.ToString("mm", ci));
            sb.Replace("m", date.ToString("%m", ci));
            sb.Replace("hh", date.ToString("hh", ci));
            sb.Replace("h", date.ToString("%h", ci));
            sb.Replace("HH", date.ToString("HH", ci));
            sb.Replace("H", date.ToString("%H", ci));
            // Three- and four-letter forms both give the full name; the same holds for MMM and
            // MMMM below.
            sb.Replace("dddd", pedt.DayOfWeekName);
            sb.Replace("ddd", pedt.DayOfWeekName);
            sb.Replace("dd", pedt.Day.ToString("00", ci));
            sb.Replace("d", pedt.Day.ToString(ci));
            sb.Replace("MMMM", pedt.MonthName);
            sb.Replace("MMM", pedt.MonthName);
            sb.Replace("MM", pedt.Month.ToString("00", ci));
            sb.Replace("M", pedt.Month.ToString(ci));
            sb.Replace("yyyy", pedt.Year.ToString("0000", ci));
            // The two-digit year is the year mod 100; for example, 1402 gives 02.
            sb.Replace("yy", (pedt.Year % 100).ToString("00", ci));
            // One of two fixed markers, chosen by Hour >= 12; a single "t" is not a token.
            sb.Replace("tt", pedt.Hour >= 12 ? "ب ظ" : "ق ظ");

            return sb.ToString();
        }

        public string GregorainPresent(DateTime datetime)
        {
            return GregorainPresent(datetime, "G");            
        }

        /// <summary>
        /// Invariant culture keeps the output independent of the machine's settings; the default
        /// "G" gives month/day/year followed by a 24-hour time.
        /// </summary>
        public string GregorainPresent(DateTime datetime, string format)
        {
            return datetime.ToString(format, CultureInfo.InvariantCulture);
        }

        public bool IsPersianLeapYear(int year)
        {
            return calendarPersian.IsLeapYear(year);
        }

        public bool IsPersianLeapMonth(int year, int month)
        {
            return calendarPersian.IsLeapMonth(year, month);
        }

        /// <summary>
        /// Delegates to PersianCalendar, which throws for a year or month outside its supported
        /// range.
        /// </summary>
        public Int32 GetPersianDaysInMonth(int year, int month)
        {
            return calendarPersian.GetDaysInMonth(year, month);
        }

        public bool IsGregorianLeapYear(int year)
        {
            return DateTime.IsLeapYear(year);
        }

        public Int32 GetGregorianDaysInMonth(int year, int month)
        {
            return calendarGregorian.GetDaysInMonth(year, month);
        }

        /// <summary>
        /// Maps System.DayOfWeek onto the Saturday-first enum; any value outside the seven named
        /// days falls to Seshanbeh.
        /// </summary>
        private PersianDayOfWeek GetPersianDayOfWeek(DayOfWeek weekDay)
        {
            switch (weekDay)
            {
                case DayOfWeek.Saturday: return PersianDayOfWeek.Shanbeh;
                case DayOfWeek.Sunday: return PersianDayOfWeek.Yekshanbeh;
                case DayOfWeek.Monday: return PersianDayOfWeek.Doshanbeh;
                case DayOfWeek.Tuesday: return PersianDayOfWeek.Seshanbeh;
                case DayOfWeek.Wednesday: return PersianDayOfWeek.Cheharshanbeh;
                case DayOfWeek.Thursday: return PersianDayOfWeek.Panejshanbeh;
                case DayOfWeek.Friday: return PersianDayOfWeek.Jome;
                default: return PersianDayOfWeek.Seshanbeh;
            }
        }

        /// <summary>
        /// An undefined enum value gives an empty string.
        /// </summary>
        public static string GetPersianDayOfWeekName(PersianDayOfWeek weekDay)
        {
            string result = "";
            switch (weekDay)
            {
                case PersianDayOfWeek.Shanbeh: result = "شنبه"; break;
                case PersianDayOfWeek.Yekshanbeh: result = "یکشنبه"; break;
                case PersianDayOfWeek.Doshanbeh: result = "دوشنبه"; break;
                case PersianDayOfWeek.Seshanbeh: result = "سه شنبه"; break;
                case PersianDayOfWeek.Cheharshanbeh: result = "چهارشنبه"; break;
                case PersianDayOfWeek.Panejshanbeh: result = "پنج شنبه"; break;
                case PersianDayOfWeek.Jome: result = "جمعه"; break;
            }
            return result;
        }

        /// <summary>
        /// Months 1–12 map to Persian month names; any other number gives an empty string.
        /// </summary>
        public static string GetPersianMonthName(int monthNumber)
        {
            string result = "";

            switch (monthNumber)
            {
                case 1: result = "فروردین"; break;
                case 2: result = "اردیبهشت"; break;
                case 3: result = "خرداد"; break;
                case 4: result = "تیر"; break;
                case 5: result = "مرداد"; break;
                case 6: result = "شهریور"; break;
                case 7: result = "مهر"; break;
                case 8: result = "آبان"; break;
                case 9: result = "آذر"; break;
                case 10: result = "دی"; break;
                case 11: result = "بهمن"; break;
                case 12: result = "اسفند"; break;
                default: result = ""; break;
            }
            return result;
        }

        /// <summary>
        /// With summary set, the first three letters are returned, so Wednesday gives "Wed"; an
        /// undefined value leaves an empty string, which Substring(0, 3) rejects with
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetGregorianDayOfWeekName(DayOfWeek weekDay, bool summary = false)
        {
            string result = "";
            switch (weekDay)
            {
                case DayOfWeek.Friday: result = "Friday"; break;
                case DayOfWeek.Monday: result = "Monday"; break;
                case DayOfWeek.Saturday: result = "Saturday"; break;
                case DayOfWeek.Sunday: result = "Sunday"; break;
                case DayOfWeek.Thursday: result = "Thursday"; break;
                case DayOfWeek.Tuesday: result = "Tuesday"; break;
                case DayOfWeek.Wednesday: result = "Wednesday"; break;
            }
            if(summary)
            {
                return result.Substring(0, 3);
            }
            return result;
        }

        /// <summary>
        /// Months outside 1–12 give an empty string, and with summary set Substring(0, 3) then
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetGregorianMonthName(int monthNumber, bool summary = false)
        {
            string result = "";
            switch (monthNumber)
            {
                case 1: result="January"; break;
                case 2: result = "February"; break;
                case 3: result = "March"; break;
                case 4: result = "April"; break;
                case 5: result = "May"; break;
                case 6: result = "June"; break;
                case 7: result = "July"; break;
                case 8: result = "August"; break;
                case 9: result = "September"; break;
                case 10: result = "October"; break;
                case 11: result = "November"; break;
                case 12: result = "December"; break;
            }
            if(summary)
            {
                return result.Substring(0, 3);
            }
            return result;
        }
    }
}
