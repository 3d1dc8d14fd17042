/*
 * Checks the long and short duration text of the TimeSpan extensions for given days, hours and
 * minutes.
 */
using System;
using Xunit;

namespace App.Tests
{
    public class DurationTests
    {
        [Theory]
        [InlineData(3, 5, 10, "3d 5h 10m")]
        [InlineData(1, 6, 30, "6h 30m")]
        [InlineData(0, 1, 30, "30m")]
        [InlineData(0, 0, 2, "")]
        public void LongFormShowsTheLargestUnitOverItsThresholdAndWhatFollows(int days, int hours, int minutes, string expected)
        {
            Assert.Equal(expected, new TimeSpan(days, hours, minutes, 0).FormatLongDuration());
        }

        /// <summary>
        /// The expected strings show each unit kept or dropped on its own: 3d 2h 1m keeps only the
        /// days, 1d 3h 30m only the minutes.
        /// </summary>
        [Theory]
        [InlineData(3, 5, 10, "3d5h10m")]
        [InlineData(3, 2, 1, "3d")]
        [InlineData(1, 3, 30, "30m")]
        public void ShortFormTestsEachUnitOnItsOwn(int days, int hours, int minutes, string expected)
        {
            Assert.Equal(expected, new TimeSpan(days, hours, minutes, 0).FormatShortDuration());
        }
    }
}
