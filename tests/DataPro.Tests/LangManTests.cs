using Xunit;
namespace DataPro.Tests
{
    public class SmokeTests { [Fact] public void Builds() => Assert.True(true); }
}
