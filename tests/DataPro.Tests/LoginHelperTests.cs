/*
 * Calls LoginHelper.Login with a wrong password hash and expects state -1, no token and the
 * server's error message. The constructor only sets the language, because this test needs no
 * earlier login.
 */
using BrabeLia;
using GalmeDor;
using JaldeRix.Views;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>LoginHelper (the ribbon's auto-login) against the server stand-in.</summary>
    [Collection(ServerCollection.Name)]
    public class LoginHelperTests
    {
        public LoginHelperTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
        }

        [Fact]
        public void WrongPasswordGivesStateMinusOneAndTheServerMessage()
        {
            var info = LoginHelper.Login("demo", "wrong".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN);

            Assert.Equal(-1, info.loginState);
            Assert.True(string.IsNullOrEmpty(info.token));
            Assert.Equal("账号或密码错误", info.resMessage);
        }
    }
}
