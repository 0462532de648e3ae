using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace NetWork.TCP
{
    /// <summary>
    /// One open TCP connection of a TCPClientManager. The bytes each read returns go through a
    /// ZMessageStream unframed, so a handler sees them as the server sent them. Every open
    /// connection is listed in TCPClients until it is closed.
    /// </summary>
    public class TCPClient
    {
        /// <summary>
        /// Command byte of the frame being sent; callers cast their own protocol's command bytes.
        /// </summary>
        public enum CommandType : byte
        {
        }

        public static string workstationid = "";
        public static List<TCPClient> TCPClients = new List<TCPClient>();
        private static int lastUid = 0;

        private readonly Socket socket;
        private readonly ZMessageStream stream = new ZMessageStream();
        private readonly byte[] buffer = new byte[8192];

        internal TCPClient(Socket socket)
        {
            this.socket = socket;
            this.socket.SendTimeout = 3000;
            this.Uid = System.Threading.Interlocked.Increment(ref lastUid);
            this.RemoteIP = ((IPEndPoint)socket.RemoteEndPoint).Address;
            lock (TCPClients)
            {
                TCPClients.Add(this);
            }
        }

        public int Uid { get; private set; }
        public IPAddress RemoteIP { get; private set; }

        /// <summary>
        /// True when data or the close of the connection is waiting to be read.
        /// </summary>
        internal bool Poll(int microSeconds)
        {
            return this.socket.Poll(microSeconds, SelectMode.SelectRead);
        }

        /// <summary>
        /// The bytes that one read returns, or null once the server has closed the connection.
        /// </summary>
        internal byte[] Receive()
        {
            int count = this.socket.Receive(this.buffer);
            if (count <= 0)
            {
                return null;
            }
            ZMessage msg;
            this.stream.Write(this.buffer, 0, count);
            this.stream.ReadNoHeadMessage(count, out msg);
            return msg.content;
        }

        internal int Send(byte[] data)
        {
            return this.socket.Send(data);
        }

        internal void SendAsync(byte[] data, AsyncCallback callback)
        {
            this.socket.BeginSend(data, 0, data.Length, SocketFlags.None, ar =>
            {
                try
                {
                    this.socket.EndSend(ar);
                }
                catch (Exception)
                {
                    this.Close();
                }
                if (callback != null)
                {
                    callback(ar);
                }
            }, this);
        }

        internal void Close()
        {
            lock (TCPClients)
            {
                TCPClients.Remove(this);
            }
            try
            {
                this.socket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            this.socket.Close();
        }
    }
}
