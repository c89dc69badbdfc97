/*
 * Checks the Functions helpers in xUnit tests that each pass fixed inputs and compare the result
 * with a hand-worked expected value. The tests cover cyclic wrapping, whole and fraction splits,
 * adding decimal amounts to dates, degree and clock conversions, reading text between tags,
 * numerals, month lookup and line breaks. The tests share no state except the Precision constant,
 * so they can run in any order.
 */
using System;
using Xunit;

namespace HoroFunctions.Tests
{
    public class FunctionsTests
    {
        /// <summary>
        /// Passed to Assert.Equal as a count of decimal places, so doubles match when rounded to
        /// nine places; without it, results like Fract(2.7) could miss 0.7 by floating-point noise.
        /// </summary>
        private const int Precision = 9;

        [Fact]
        public void WrapsValuesIntoTheirCycle()
        {
            Assert.Equal(10, Functions.Expunger360(370), Precision);
            Assert.Equal(2, Functions.Expunger12(14), Precision);
            Assert.Equal(40, Functions.Expunger(400, 360), Precision);
            Assert.Equal(1, Functions.ExpungeCustom(25, 24), Precision);
        }

        [Fact]
        public void WrapKeepsTheTopOfTheCycleAndLiftsNegatives()
        {
            // The wrap range is (0, cycle], so 0 and 720 both give 360, and -30.5 is lifted to
            // -30.5 + 360 = 329.5.
            Assert.Equal(360, Functions.Expunger360(0), Precision);
            Assert.Equal(360, Functions.Expunger360(720), Precision);
            Assert.Equal(12, Functions.Expunger12(0), Precision);
            Assert.Equal(329.5, Functions.Expunger360(-30.5), Precision);
        }

        [Fact]
        public void SplitsWholeAndFractionalParts()
        {
            Assert.Equal(2, Functions.Fix(2.7));
            Assert.Equal(0.7, Functions.Fract(2.7), Precision);
        }

        [Fact]
        public void NegativePartsTruncateTowardZero()
        {
            // Fix truncates toward zero, so -2.7 gives -2, not -3, and Fract keeps the sign, so
            // Fix + Fract equals the input.
            Assert.Equal(-2, Functions.Fix(-2.7));
            Assert.Equal(-0.7, Functions.Fract(-2.7), Precision);
        }

        [Fact]
        public void AddsDecimalYearsDownToSeconds()
        {
            DateTime result = Functions.AddDecValToDate(new DateTime(2000, 1, 1), 1.5, Functions.DecDateTypes.DecDateYear);

            Assert.Equal(new DateTime(2001, 7, 2, 15, 4, 36), result);
        }

        [Fact]
        public void AddsDecimalHoursFromTheHourStep()
        {
            DateTime result = Functions.AddDecValToDate(new DateTime(2000, 1, 1), 2.75, Functions.DecDateTypes.DecDateHour);

            Assert.Equal(new DateTime(2000, 1, 1, 2, 45, 0), result);
        }

        [Fact]
        public void ConvertsDegrees()
        {
            // The fraction is read as minutes: 36.12 is 36 + 12/60 = 36.2, and 0.54 × 60 = 32.4
            // gives 5.324. Likewise, 0.125 × 60 = 7.5 minutes is 7:30.
            Assert.Equal(36.2, Functions.DegToDec(36.12), Precision);
            Assert.Equal(5.5, Functions.DegFractToDec(5.30), Precision);
            Assert.Equal(5.324, Functions.DecFractToDeg(5.54), Precision);
            Assert.Equal("100:7:30", Functions.DecToDeg(100.125));
        }

        [Fact]
        public void ConvertsClockTime()
        {
            Assert.Equal(new DateTime(1900, 1, 1, 7, 15, 0), Functions.DecToTime(7.25));
            Assert.Equal(13.5, Functions.TimeToDec(new DateTime(2000, 1, 1, 13, 30, 0)), Precision);
        }

        [Fact]
        public void ClockTimeDropsTheSignAndWrapsPastADay()
        {
            // The sign is dropped and 25.5 wraps past 24, so both give 01:30 on 1900-01-01.
            Assert.Equal(new DateTime(1900, 1, 1, 1, 30, 0), Functions.DecToTime(-1.5));
            Assert.Equal(new DateTime(1900, 1, 1, 1, 30, 0), Functions.DecToTime(25.5));
        }

        [Fact]
        public void ConvertsHoursAndMinutes()
        {
            // 2.30 means 2 h 30 min, which is 150 minutes. AddHourMins carries past 60 minutes:
            // 1.50 + 1.50 is 100 minutes, which gives 3.40.
            Assert.Equal(150, Functions.MinToDec(2.30), Precision);
            Assert.Equal(2.3, Functions.DecToMin(150), Precision);
            Assert.Equal(2.15, Functions.AddHourMins(1.45, 0.30), Precision);
            Assert.Equal(1.59, Functions.AddHourMins(1.59, 0), Precision);
            Assert.Equal(3.0, Functions.AddHourMins(0.01, 2.59), Precision);
            Assert.Equal(3.4, Functions.AddHourMins(1.50, 1.50), Precision);
        }

        [Fact]
        public void ReadsTextBetweenTags()
        {
            const string Content = "<a><HeliocentricLatitude>-3:30:3.3</HeliocentricLatitude></a>";

            Assert.Equal("-3:30:3.3", Functions.GetTextBetween(Content, "<HeliocentricLatitude>"));
            // A tag that is not found gives an empty string.
            Assert.Equal("", Functions.GetTextBetween(Content, "<Missing>"));
        }

        [Fact]
        public void GivesHouseNumerals()
        {
            Assert.Equal("IX", Functions.GetRomanNumeral(9));
            Assert.Equal("", Functions.GetRomanNumeral(13));
        }

        [Fact]
        public void GivesMonthNumbers()
        {
            Assert.Equal(9, Functions.GetMonthNumFromName("sep"));
            Assert.Equal(9, Functions.GetMonthNumFromName("September"));
            // An abbreviation and a full name both match, and an unknown name gives 0.
            Assert.Equal(0, Functions.GetMonthNumFromName("Smarch"));
        }

        [Fact]
        public void GivesLineBreaks()
        {
            Assert.Equal(Environment.NewLine + Environment.NewLine, Functions.GetEnter(2));
            Assert.Equal("", Functions.GetEnter(0));
        }
    }
}
