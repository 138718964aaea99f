using CourseMakerLib;
using Xunit;

namespace CourseMakerTests
{
    public class AuthCodeTests
    {
        // None of these codes is valid for any language; no valid code is written anywhere.
        [Theory]
        [InlineData(0, "")]
        [InlineData(0, "1000-0000-0000-000")]     // 15 digits
        [InlineData(1, "1000-0000-0000-0000")]    // digits 6, 1, 4, 8 spell language 0
        [InlineData(0, "0000-0900-0000-0000")]    // first check digits: 90 is not the digit sum 0
        [InlineData(0, "1000-0000-0000-0000")]    // second check digits: 10 is not the XOR 0
        public void RefusesCodes(int language, string code)
        {
            Assert.False(AuthCode.Authenticate(language, code));
        }
    }
}
