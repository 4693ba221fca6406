using System;
using LorsaRix.BbCsStandardLib;
using Xunit;

namespace TalveRel.Tests
{
    public class SunTimesTests
    {
        [Fact]
        public void LondonAtMidsummerInGmt()
        {
            DateTime rise = DateTime.MinValue, set = DateTime.MinValue;
            bool isRise = false, isSet = false;
            Assert.True(SunTimes.Instance.CalculateSunRiseSetTimes(51.5085, -0.1257, 0, new DateTime(2024, 6, 21), ref rise, ref set, ref isRise, ref isSet));
            Assert.True(isRise && isSet);
            Assert.InRange((rise - new DateTime(2024, 6, 21, 3, 43, 0)).TotalMinutes, -3, 3);
            Assert.InRange((set - new DateTime(2024, 6, 21, 20, 21, 0)).TotalMinutes, -3, 3);
        }

        [Fact]
        public void PolarNightHasNeitherSunriseNorSunset()
        {
            DateTime rise = DateTime.MinValue, set = DateTime.MinValue;
            bool isRise = true, isSet = true;
            Assert.True(SunTimes.Instance.CalculateSunRiseSetTimes(69.6496, 18.956, 1, new DateTime(2024, 12, 21), ref rise, ref set, ref isRise, ref isSet));
            Assert.False(isRise);
            Assert.False(isSet);
            Assert.Equal(DateTime.MinValue, rise);
        }
    }
}
