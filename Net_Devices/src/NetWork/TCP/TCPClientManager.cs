using System;
using System.Net.Sockets;
using System.Threading;

namespace NetWork.TCP
{
    /// <summary>
    /// Keeps one TCP link to a server, named by csID in every event. Connect starts a background
    /// thread that connects, raises TCPClientConnected, passes each block of received bytes to
    /// TCPMessageReceived, and after the link is lost connects again until CancelConnect or
    /// DisConnect. The server's heartbeat is seen by the caller, who calls UpdateHeart; once Pulse
    /// is set, a link that goes Pulse seconds without one counts as lost. A link lost to the
    /// heartbeat or to the network raises TCPClientDisConnected4Pulse and then
    /// TCPClientDisConnected; a link closed by DisConnect raises only TCPClientDisConnected.
    /// </summary>
    public class TCPClientManager
    {
        /// <summary>
        /// Returned by SendReturn when the send timed out.
        /// </summary>
        public const int SendTimeout = -902;
        private const int ReconnectDelay = 3000;

        private readonly string csID;
        private readonly object sync = new object();
        private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
        private string host;
        private int port;
        private Socket connecting;
        private TCPClient client;
        private DateTime lastHeart;

        public TCPClientManager(string csID)
        {
            this.csID = csID;
        }

        public event TCPClientConnectedEventHandler TCPClientConnected;
        public event TCPMessageReceivedEventHandler TCPMessageReceived;
        public event TCPClientDisConnectedEventHandler TCPClientDisConnected;
        public event TCPClientDisConnected4PulseEventHandler TCPClientDisConnected4Pulse;

        /// <summary>
        /// Seconds allowed between two heartbeats; 0, the default, turns the check off.
        /// </summary>
        public int Pulse { get; set; }

        public bool Connected
        {
            get { return this.client != null; }
        }

        public void Connect(string ip, int port)
        {
            this.host = ip;
            this.port = port;
            this.stopEvent.Reset();
            Thread thread = new Thread(this.run);
            thread.IsBackground = true;
            thread.Name = "TCPClient " + this.csID;
            thread.Start();
        }

        /// <summary>
        /// Stops connecting: a connect under way is dropped and no new one starts.
        /// </summary>
        public void CancelConnect()
        {
            lock (this.sync)
            {
                this.stopEvent.Set();
                if (this.connecting != null)
                {
                    this.connecting.Close();
                }
            }
        }

        /// <summary>
        /// Closes the link and stops connecting again.
        /// </summary>
        public void DisConnect()
        {
            TCPClient end;
            lock (this.sync)
            {
                this.stopEvent.Set();
                end = this.client;
            }
            if (end != null)
            {
                end.Close();
            }
        }

        public void UpdateHeart()
        {
            this.lastHeart = DateTime.Now;
        }

        public void Send(byte[] data)
        {
            this.SendReturn(data, default(TCPClient.CommandType));
        }

        /// <summary>
        /// The number of bytes sent; SendTimeout when the send timed out, 0 when there is no link
        /// or it failed (a failed link is closed, and is connected again).
        /// </summary>
        public int SendReturn(byte[] data, TCPClient.CommandType comm)
        {
            TCPClient end = this.client;
            if (end == null)
            {
                return 0;
            }
            try
            {
                return end.Send(data);
            }
            catch (SocketException ex)
            {
                if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
                {
                    return SendTimeout;
                }
                end.Close();
            }
            catch (ObjectDisposedException)
            {
            }
            return 0;
        }

        public void SendAsync(byte[] data, AsyncCallback callback)
        {
            TCPClient end = this.client;
            if (end == null)
            {
                return;
            }
            try
            {
                end.SendAsync(data, callback);
            }
            catch (SocketException)
            {
                end.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private bool stopped
        {
            get { return this.stopEvent.WaitOne(0); }
        }

        private void run()
        {
            while (!this.stopped)
            {
                TCPClient end = this.open();
                if (end != null)
                {
                    bool lost = this.receive(end);
                    lock (this.sync)
                    {
                        this.client = null;
                    }
                    end.Close();
                    if (lost && !this.stopped && this.TCPClientDisConnected4Pulse != null)
                    {
                        this.TCPClientDisConnected4Pulse(this.csID, end.Uid);
                    }
                    if (this.TCPClientDisConnected != null)
                    {
                        this.TCPClientDisConnected(this.csID, new TCPClientDisConnectedEventArgs());
                    }
                }
                this.stopEvent.WaitOne(ReconnectDelay);
            }
        }

        /// <summary>
        /// One connect attempt; null when it failed or was cancelled.
        /// </summary>
        private TCPClient open()
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            lock (this.sync)
            {
                if (this.stopped)
                {
                    socket.Close();
                    return null;
                }
                this.connecting = socket;
            }
            TCPClient end = null;
            try
            {
                socket.Connect(this.host, this.port);
                end = new TCPClient(socket);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (this.sync)
            {
                this.connecting = null;
                if (end == null || this.stopped)
                {
                    if (end != null)
                    {
                        end.Close();
                    }
                    socket.Close();
                    return null;
                }
                this.lastHeart = DateTime.Now;
                this.client = end;
            }
            if (this.TCPClientConnected != null)
            {
                this.TCPClientConnected(this.csID, new TCPClientConnectedEventArgs());
            }
            return end;
        }

        /// <summary>
        /// Reads until the link closes; true when it was lost rather than closed by DisConnect.
        /// </summary>
        private bool receive(TCPClient end)
        {
            try
            {
                while (!this.stopped)
                {
                    if (this.Pulse > 0 && (DateTime.Now - this.lastHeart).TotalSeconds > this.Pulse)
                    {
                        return true;
                    }
                    if (!end.Poll(200000))
                    {
                        continue;
                    }
                    byte[] data = end.Receive();
                    if (data == null)
                    {
                        return true;
                    }
                    if (this.TCPMessageReceived != null)
                    {
                        this.TCPMessageReceived(this.csID, new TCPMessageReceivedEventArgs(data, end));
                    }
                }
            }
            catch (SocketException)
            {
                return true;
            }
            catch (ObjectDisposedException)
            {
                return !this.stopped;
            }
            return false;
        }
    }
}
