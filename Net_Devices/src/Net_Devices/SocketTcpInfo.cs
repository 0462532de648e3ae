/*
 * Pairs a TCP socket with an error flag so that a cached connection to one device can be reused
 * until a failure marks it for rebuilding.
 */
using System.Net.Sockets;

namespace Net_Devices
{
    public class SocketTcpInfo
    {
        private Socket socketTcp;
        /// <summary>
        /// Socket Tcp 通信
        /// </summary>
        public Socket SocketTcp
        {
            get { return socketTcp; }
            set { socketTcp = value; }
        }
        private bool isError;
        /// <summary>
        /// Socket Tcp 通信状态
        /// </summary>
        public bool IsError
        {
            get { return isError; }
            set { isError = value; }
        }



    }
}
