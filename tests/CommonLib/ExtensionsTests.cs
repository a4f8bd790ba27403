using CommonLib;
using Xunit;

namespace CommonLibTests
{
    public class ExtensionsTests
    {
        [Fact]
        public void ArabicYehAndKafBecomePersian()
        {
            Assert.Equal("علی کتاب", "علي كتاب".CorrectArabicAlphabetic());
        }
    }
}
