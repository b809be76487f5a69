/*
 * Checks DateConverter's Persian–Gregorian conversions, format-string presentation, month lengths
 * and rejection of impossible dates.
 */
using System;
using Xunit;
using ZalsaRix.Library;

namespace ZalsaRix.Tests
{
    /// <summary>
    /// Calls DateConverter as WindowPersianDate does.
    /// </summary>
    public class DateConverterTests
    {
        /// <summary>
        /// xUnit constructs the class anew for every test, so no converter state carries between
        /// facts.
        /// </summary>
        private readonly DateConverter dateconverter = new DateConverter();

        [Fact]
        public void PersianToGregorian_PresentedWithPersianSidePresets()
        {
            DateTime date = dateconverter.PersianToGregorian(1403, 1, 1);

            Assert.Equal("Wednesday, March 20, 2024", dateconverter.GregorainPresent(date, "dddd, MMMM dd, yyyy"));
            Assert.Equal("2024-03-20", dateconverter.GregorainPresent(date, "yyyy-MM-dd"));
        }

        [Fact]
        public void GregorianToPersian_PresentedWithGregorianSidePresetAndHeaderFormat()
        {
            PersianDateTime date = dateconverter.GregorianToPersian(2024, 3, 20);

            Assert.Equal("چهارشنبه، 01 فروردین، 1403", dateconverter.PersianPresent(date, "dddd، dd MMMM، yyyy"));
            Assert.Equal("1403/01/01 ,چهارشنبه", dateconverter.PersianPresent(date, "yyyy/MM/dd ,dddd"));
            // Single-letter tokens are unpadded and yy keeps the year's last two digits: 1403
            // gives 03, and month 1 gives 1.
            Assert.Equal("03/1/1", dateconverter.PersianPresent(date, "yy/M/d"));
        }

        [Fact]
        public void PersianPresent_ReplacesLongTimeTokensBeforeShortOnes()
        {
            PersianDateTime date = dateconverter.GregorianToPersian(2024, 3, 20, 14, 5, 9);

            // HH gives 14 and h gives 2, and mm yields 05 rather than being read as two m tokens
            // giving 55, so longer tokens must be matched first.
            Assert.Equal("14:05:09 ب ظ / 2:5:9", dateconverter.PersianPresent(date, "HH:mm:ss tt / h:m:s"));
        }

        [Fact]
        public void DaysInMonth_FollowLeapYears()
        {
            Assert.Equal(30, dateconverter.GetPersianDaysInMonth(1403, 12));
            // 1403 is a leap year with a 30-day twelfth month; 1402 is not.
            Assert.Equal(29, dateconverter.GetPersianDaysInMonth(1402, 12));
            Assert.Equal(29, dateconverter.GetGregorianDaysInMonth(2024, 2));
            Assert.Equal(28, dateconverter.GetGregorianDaysInMonth(2023, 2));
        }

        [Fact]
        public void ImpossibleDate_Throws()
        {
            // 1402's twelfth month has 29 days, as asserted above, and 2023 has no February 29.
            Assert.Throws<ArgumentOutOfRangeException>(() => dateconverter.PersianToGregorian(1402, 12, 30));
            Assert.Throws<ArgumentOutOfRangeException>(() => dateconverter.GregorianToPersian(2023, 2, 29));
        }
    }
}
