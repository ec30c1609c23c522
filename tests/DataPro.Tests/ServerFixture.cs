extern alias server;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;
using DataServer = server::DataProServer.DataServer;

namespace DataPro.Tests
{
    /// <summary>
    /// The data server stand-in, started once in this process on a free loopback port, with every host
    /// setting of the add-in pointed at it. Its data set and codec library are copied beside the tests.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        private readonly DataServer server;
        private readonly Dictionary<string, string> previous;

        public ServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new DataServer(AppDomain.CurrentDomain.BaseDirectory);
            server.Start(port);
            BaseAddress = "http://127.0.0.1:" + port;
            previous = TestConfig.PointHostsAt(BaseAddress);
        }

        public string BaseAddress { get; }

        /// <summary>The server's folder (feedback uploads land in Dir/feedback).</summary>
        public string Dir => server.Dir;

        public void Dispose()
        {
            server.Stop();
            TestConfig.SetAppSettings(previous);
        }
    }

    [CollectionDefinition(Name)]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
        public const string Name = "Data server stand-in";
    }
}
