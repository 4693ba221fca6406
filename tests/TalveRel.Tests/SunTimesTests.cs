/*
 * Asks the sun-times calculation for a far-northern point at the winter solstice and expects it to
 * succeed while reporting neither a sunrise nor a sunset.
 */
using System;
using LorsaRix.BbCsStandardLib;
using Xunit;

namespace TalveRel.Tests
{
    public class SunTimesTests
    {
        [Fact]
        public void PolarNightHasNeitherSunriseNorSunset()
        {
            // Both flags start true and the rise time at MinValue, so the assertions can show that
            // the call cleared the flags and left the rise time as it was.
            DateTime rise = DateTime.MinValue, set = DateTime.MinValue;
            bool isRise = true, isSet = true;
            Assert.True(SunTimes.Instance.CalculateSunRiseSetTimes(69.6496, 18.956, 1, new DateTime(2024, 12, 21), ref rise, ref set, ref isRise, ref isSet));
            Assert.False(isRise);
            Assert.False(isSet);
            Assert.Equal(DateTime.MinValue, rise);
        }
    }
}
