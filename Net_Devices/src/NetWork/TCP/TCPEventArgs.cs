using System;

namespace NetWork.TCP
{
    /// <summary>
    /// Raised by TCPClientManager once its link to the server is up.
    /// </summary>
    public class TCPClientConnectedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised by TCPClientManager after its link to the server has closed.
    /// </summary>
    public class TCPClientDisConnectedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// One block of bytes received from the server: Data, and End, the connection it came in on.
    /// </summary>
    public class TCPMessageReceivedEventArgs : EventArgs
    {
        public TCPMessageReceivedEventArgs(byte[] data, TCPClient end)
        {
            this.Data = data;
            this.End = end;
        }

        public byte[] Data { get; private set; }
        public TCPClient End { get; private set; }
    }
}
