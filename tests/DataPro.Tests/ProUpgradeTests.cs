using ElveMex;
using GalmeDor;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>ProUpgrade: the ribbon's upgrade check against the server stand-in (its package is 1910).</summary>
    [Collection(ServerCollection.Name)]
    public class ProUpgradeTests
    {
        public ProUpgradeTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
        }

        [Fact]
        public void OlderVersionNeedsTheUpgradeAndTheCurrentOneDoesNot()
        {
            var upgrade = new ProUpgrade(LANG_TYPE.zh_CN);
            Assert.True(upgrade.CheckUpgradeAndResponse(1900));
            Assert.False(upgrade.CheckUpgradeAndResponse(1910));
        }
    }
}
