/*
 * Carries one received item: sender IP, byte address, command byte and text data.
 */
using System.Net.Sockets;
using Db_Models;

namespace Net_Devices
{
    public class MobileData
    {
        public string RemoteIp { get; set; }
        public byte Address { get; set; }
        public byte CmdVal { get; set; }
        public string ReceiveData { get; set; }
    }
}
