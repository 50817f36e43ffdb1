/*
 * Checks percent formatting: 0.125 shows as 12%, signed values carry + or -, and zero shows as a
 * bare 0 with no sign or percent.
 */
using Xunit;

namespace Security.Tests
{
    public class TextTests
    {
        [Fact]
        public void PercentagesShowTheirNumberAndSign()
        {
            GameDriver.AtTitleMenu();

            Assert.Equal("12%", TextHelper.FormatPercent(0.125f));
            Assert.Equal("+25%", TextHelper.FormatPercentSigned(0.25f));
            Assert.Equal("-10%", TextHelper.FormatPercentSigned(-0.1f));
            Assert.Equal("0", TextHelper.FormatPercentSigned(0f));
        }
    }
}
