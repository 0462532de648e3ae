/*
 * The network LED/voice board that Tcc_LedSmallConMng drives: the commands and frames of
 * LedTCSmallProtocolMng, sent over TCP to the board's own IP and port (017 TcpSocketNetMng) instead
 * of through a camera's RS-485 port. The settings commands whose answer the caller reads return the
 * board's CmdResultState; LoadBiaoZhunDisplay sends a ready-made standard-display frame.
 */
namespace DallaVia
{
    using Net_Devices;
    using System.Net;

    public class LedTcpSmallProtocolMng : LedTCSmallProtocolMng
    {
        private int devicePort;
        private TcpSocketNetMng tcpSocketNetMng = new TcpSocketNetMng();

        public LedTcpSmallProtocolMng(string deviceIP, int devicePort, bool PlayXSG)
            : base(deviceIP, PlayXSG)
        {
            this.devicePort = devicePort;
        }

        private IPEndPoint deviceIPE
        {
            get { return new IPEndPoint(IPAddress.Parse(this.DeviceIP), this.devicePort); }
        }

        /// <summary>
        /// Display frames (header FF FE A5) are answered in the display protocol; the hand-built
        /// voice and settings frames (leading P_Down) are answered with P_Up. Returns the
        /// CmdResultState as a number.
        /// </summary>
        public override long execCommand(byte[] content)
        {
            byte[] responseData;
            CmdResultState state;
            if (content.Length > 2 && content[0] == 0xFF && content[1] == 0xFE && content[2] == 0xA5)
            {
                state = this.tcpSocketNetMng.ExecCmd(content, this.deviceIPE, out responseData);
            }
            else
            {
                state = this.tcpSocketNetMng.ExecSoundCmd(content, this.deviceIPE, out responseData, this.P_Up);
            }
            return (long)state;
        }

        public new CmdResultState SetMachineOnline(byte DeviceAddr, byte Offline)
        {
            return (CmdResultState)base.SetMachineOnline(DeviceAddr, Offline);
        }

        public new CmdResultState SetWelcomeInfo(byte DeviceAddr, byte Mode)
        {
            return (CmdResultState)base.SetWelcomeInfo(DeviceAddr, Mode);
        }

        public new CmdResultState SetTCSound(byte DeviceAddr, byte BgTime, byte EndTie, byte LevelIn, byte LevelOut)
        {
            return (CmdResultState)base.SetTCSound(DeviceAddr, BgTime, EndTie, LevelIn, LevelOut);
        }

        public new CmdResultState SetXsd(byte DeviceAddr, byte Mode)
        {
            return (CmdResultState)base.SetXsd(DeviceAddr, Mode);
        }

        public new CmdResultState PlayAndShowCarNo(byte PalySound, byte ShowPlaye, byte DeviceAddr)
        {
            return (CmdResultState)base.PlayAndShowCarNo(PalySound, ShowPlaye, DeviceAddr);
        }

        /// <summary>
        /// Sends a standard-display frame built by the caller; 1 when the board took it.
        /// </summary>
        public int LoadBiaoZhunDisplay(byte[] frame)
        {
            return this.tcpSocketNetMng.ExecCmdToBiaoZhun(frame, this.deviceIPE);
        }
    }
}
