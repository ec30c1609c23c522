using System.Threading;
using DataProService;
using GalmeDor;
using Xunit;

namespace DataPro.Tests
{
    // Mono keeps named memory maps inside one process, so the add-in side (Basis) and the
    // service side (SharedMemoryManager) meet here within the test process.
    public class SharedLoginStateTests
    {
        [Fact]
        public void ServiceReadsWhatTheAddinWrote()
        {
            Assert.True(SharedMemoryManager.Instance.EnsureReady());
            Basis.EVRIVOBaseUsername = "alice";
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.en_US);
            Basis.EVRIVOBaseToken = "token-alice";

            Assert.Equal("alice", SharedMemoryManager.Instance.ReadUsername());
            Assert.Equal("en-US", SharedMemoryManager.Instance.ReadLang());
            Assert.Equal("token-alice", SharedMemoryManager.Instance.ReadToken());
        }

        [Fact]
        public void ClearTokenAndUsernameLogsTheAddinOut()
        {
            Assert.True(SharedMemoryManager.Instance.EnsureReady());
            Basis.EVRIVOBaseUsername = "bob";
            Basis.EVRIVOBaseToken = "token-bob";
            Thread.Sleep(500); // Basis writes each value a second time from the thread pool

            SharedMemoryManager.Instance.ClearTokenAndUsername();

            Assert.Equal("", Basis.EVRIVOBaseUsername);
            Assert.Equal("", Basis.EVRIVOBaseToken);
            Assert.Equal("", SharedMemoryManager.Instance.ReadToken());
        }
    }
}
