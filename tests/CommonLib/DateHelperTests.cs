using System;
using CommonLib;
using Xunit;

namespace CommonLibTests
{
    public class DateHelperTests
    {
        [Fact]
        public void ShamsiAndMiladiConvertBothWaysAndAnInvalidDateGivesNull()
        {
            Assert.Equal(new DateTime(2023, 3, 21), DateHelper.ShamsiToMiladi("1402/1/1", out string normalized));
            Assert.Equal("1402/01/01", normalized);
            Assert.Equal("1403/12/30", DateHelper.MiladiToShamsi(new DateTime(2025, 3, 20)));

            // 1402 is not a leap year, so Esfand has 29 days.
            Assert.Null(DateHelper.ShamsiToMiladi("1402/12/30", out string error));
            Assert.False(string.IsNullOrEmpty(error));
            Assert.False("1402/12/30".IsValidShamsiDate());
            Assert.Equal("1402/12/30", DateHelper.CorrectShamsiDateFormat("1402/12/30"));
        }

        [Fact]
        public void DayArithmeticCrossesTheYearEnd()
        {
            Assert.Equal("1403/01/01", "1402/12/29".AddDaysToDate(1));
            Assert.Equal(2, "1403/01/02".DateDiffInDayNumber("1402/12/29"));
            Assert.Equal(-2, "1402/12/29".DateDiffInDayNumber("1403/01/02"));
        }
    }
}
