/*
 * Drives a TCPClientManager named LCD1 against a loopback listener on a free port and checks what
 * it reports through its events. The constructor starts the listener and turns every manager event
 * into a short text in one blocking queue, so each test reads events in arrival order with next().
 * The message handler also keeps the last message arguments. connect() has the manager dial the
 * listener, accepts the socket and consumes the connected event before handing the peer back.
 * Dispose stops reconnecting, closes the link and stops the listener after each test, since xUnit
 * builds a fresh instance per test.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NetWork.TCP;
using Xunit;

namespace Tests.NetDevices
{
    /// <summary>
    /// TCPClientManager against a server listening on 127.0.0.1.
    /// </summary>
    public class TCPClientManagerTests : IDisposable
    {
        private readonly TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// The id LCD1 comes back in every event, and each queued text carries it, so the tests can
        /// assert it.
        /// </summary>
        private readonly TCPClientManager manager = new TCPClientManager("LCD1");
        /// <summary>
        /// A single queue for all event kinds, so the tests can assert the order between them, for
        /// example lost before disconnected.
        /// </summary>
        private readonly BlockingCollection<string> events = new BlockingCollection<string>();
        /// <summary>
        /// The handler sets this before it queues its event, so the field is read only after next()
        /// has returned that message event.
        /// </summary>
        private TCPMessageReceivedEventArgs received;

        public TCPClientManagerTests()
        {
            this.server.Start();
            this.manager.TCPClientConnected += (id, e) => this.events.Add("connected " + id);
            this.manager.TCPClientDisConnected += (id, e) => this.events.Add("disconnected " + id);
            // The heartbeat loss event is queued as lost; when a link drops, the tests expect it
            // ahead of the disconnected event.
            this.manager.TCPClientDisConnected4Pulse += (id, uid) => this.events.Add("lost " + id);
            this.manager.TCPMessageReceived += (id, e) => { this.received = e; this.events.Add("message " + id); };
        }

        public void Dispose()
        {
            // Cancels any pending reconnect, closes the link and stops the listener, so the next
            // test instance can start clean.
            this.manager.CancelConnect();
            this.manager.DisConnect();
            this.server.Stop();
        }

        private string next()
        {
            string e;
            // Waits up to 8 seconds, so a missing event fails the test with a message instead of
            // hanging it.
            Assert.True(this.events.TryTake(out e, 8000), "no event");
            return e;
        }

        private Socket accept()
        {
            // Poll takes microseconds, so this waits up to 8 seconds for a pending connection
            // before AcceptSocket, which would otherwise block.
            Assert.True(this.server.Server.Poll(8000000, SelectMode.SelectRead), "no connection");
            return this.server.AcceptSocket();
        }

        private Socket connect()
        {
            // Connect gets the port that the OS chose for the listener, because the listener was
            // started on port 0.
            this.manager.Connect("127.0.0.1", ((IPEndPoint)this.server.LocalEndpoint).Port);
            Socket peer = this.accept();
            Assert.Equal("connected LCD1", this.next());
            return peer;
        }

        [Fact]
        public void TheServersBytesArriveAsTheyWereSentAndSendsReachTheServer()
        {
            using (Socket peer = this.connect())
            {
                Assert.True(this.manager.Connected);
                peer.Send(new byte[] { 0xAA, 1, 2, 3 });
                Assert.Equal("message LCD1", this.next());
                Assert.Equal(new byte[] { 0xAA, 1, 2, 3 }, this.received.Data);
                // End.RemoteIP is the address of the server side, here the loopback.
                Assert.Equal(IPAddress.Loopback, this.received.End.RemoteIP);

                // The test expects SendReturn to give the number of bytes sent: 5 for the ASCII
                // bytes of hello.
                Assert.Equal(5, this.manager.SendReturn(Encoding.ASCII.GetBytes("hello"), default(TCPClient.CommandType)));
                byte[] buf = new byte[16];
                peer.ReceiveTimeout = 5000;
                Assert.Equal("hello", Encoding.ASCII.GetString(buf, 0, peer.Receive(buf)));
            }
        }

        [Fact]
        public void ALinkTheServerClosesIsReportedLostAndConnectedAgain()
        {
            // Closing the server side must make the manager report the link lost, then
            // disconnected, and then dial again, which accept() picks up.
            this.connect().Close();
            Assert.Equal("lost LCD1", this.next());
            Assert.Equal("disconnected LCD1", this.next());
            using (Socket again = this.accept())
            {
                Assert.Equal("connected LCD1", this.next());
            }
        }

        [Fact]
        public void NoHeartbeatWithinPulseDropsTheLink()
        {
            // A pulse of 1 with a peer that sends nothing; the loss must come no sooner than about
            // 0.9 seconds after connecting.
            this.manager.Pulse = 1;
            using (Socket peer = this.connect())
            {
                DateTime start = DateTime.Now;
                Assert.Equal("lost LCD1", this.next());
                Assert.True((DateTime.Now - start).TotalSeconds >= 0.9);
                Assert.False(this.manager.Connected);
            }
        }

        [Fact]
        public void DisConnectClosesTheLinkWithoutConnectingAgain()
        {
            using (Socket peer = this.connect())
            {
                this.manager.DisConnect();
                Assert.Equal("disconnected LCD1", this.next());
                Assert.False(this.manager.Connected);
                // After DisConnect, a send writes 0 bytes.
                Assert.Equal(0, this.manager.SendReturn(new byte[] { 1 }, default(TCPClient.CommandType)));
                // A 4-second poll that finds no pending connection shows that the manager did not
                // dial again after DisConnect.
                Assert.False(this.server.Server.Poll(4000000, SelectMode.SelectRead));
            }
        }
    }
}
