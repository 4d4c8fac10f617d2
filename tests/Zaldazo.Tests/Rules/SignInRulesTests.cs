using Xunit;
using Zaldazo.Droid.Core;

namespace Zaldazo.Tests.Rules
{
    /// <summary>The app's own checks on a typed mobile number and email, which decide whether a sign-in call is made.</summary>
    public class SignInRulesTests
    {
        [Theory]
        [InlineData("501234567", true)]
        [InlineData("1234567", true)]          // 7 digits, the shortest taken
        [InlineData("123456", false)]          // too short
        [InlineData("1234567890123456", false)] // 16 digits, too long
        [InlineData("50123456a", false)]       // not only digits
        [InlineData("+966501234567", false)]   // the dial code is chosen apart, never typed
        [InlineData("", false)]
        public void Mobile_number_check(string typed, bool valid)
            => Assert.Equal(valid, ValidationHelper.isValidMobileNumber(typed));

        [Theory]
        [InlineData("nora.saleh@example.org", true)]
        [InlineData("nora.saleh@example.org.", false)] // a trailing dot, which MailAddress alone would take
        [InlineData("Nora <nora@example.org>", false)] // a display name is not an address
        [InlineData("nora.example.org", false)]
        [InlineData("", false)]
        public void Email_check(string typed, bool valid)
            => Assert.Equal(valid, ValidationHelper.checkIsEmailAddress(typed));
    }
}
