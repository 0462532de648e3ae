/*
 * The network LED/voice board that Tcc_LedSmallConMng drives: the commands and frames of
 * LedTCSmallProtocolMng, sent over TCP to the board's own IP and port (017 TcpSocketNetMng) instead
 * of through a camera's RS-485 port. The settings commands whose answer the caller reads return the
 * board's CmdResultState; LoadBiaoZhunDisplay sends a ready-made standard-display frame.
 * The same class drives the lane LCD screen on its media port (Form_Tcc_LedDebug): each LCD command
 * is one UTF-8 text line, a command word and its JSON or number, sent through
 * TcpSocketNetMng.ExecLCDCmd; the screen answers with one text line, "OK" when it took the command
 * (the parameter read answers with the parameters' JSON).
 */
namespace DallaVia
{
    using Net_Devices;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;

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

        public new CmdResultState SetMachineParam(byte width, byte height, byte oe, byte data, byte color)
        {
            return (CmdResultState)base.SetMachineParam(width, height, oe, data, color);
        }

        public new CmdResultState LoadAutoInfo(byte DeviceAddr, LED_AreaInfo Area1Info)
        {
            return (CmdResultState)base.LoadAutoInfo(DeviceAddr, Area1Info);
        }

        public new CmdResultState LoadAutoInfo(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info)
        {
            return (CmdResultState)base.LoadAutoInfo(DeviceAddr, Area1Info, Area2Info);
        }

        public new CmdResultState LoadAutoInfo(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info)
        {
            return (CmdResultState)base.LoadAutoInfo(DeviceAddr, Area1Info, Area2Info, Area3Info);
        }

        public new CmdResultState LoadAutoInfo(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info, LED_AreaInfo Area4Info)
        {
            return (CmdResultState)base.LoadAutoInfo(DeviceAddr, Area1Info, Area2Info, Area3Info, Area4Info);
        }

        public new CmdResultState LoadProgram(byte DeviceAddr, byte DispayTime, LED_AreaInfo Area1Info)
        {
            return (CmdResultState)base.LoadProgram(DeviceAddr, DispayTime, Area1Info);
        }

        public new CmdResultState LoadProgram(byte DeviceAddr, byte DispayTime, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info)
        {
            return (CmdResultState)base.LoadProgram(DeviceAddr, DispayTime, Area1Info, Area2Info);
        }

        public new CmdResultState LoadProgram(byte DeviceAddr, byte DispayTime, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info)
        {
            return (CmdResultState)base.LoadProgram(DeviceAddr, DispayTime, Area1Info, Area2Info, Area3Info);
        }

        public new CmdResultState LoadProgram(byte DeviceAddr, byte DispayTime, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info, LED_AreaInfo Area4Info)
        {
            return (CmdResultState)base.LoadProgram(DeviceAddr, DispayTime, Area1Info, Area2Info, Area3Info, Area4Info);
        }

        public new CmdResultState ClearProgram(byte DeviceAddr)
        {
            return (CmdResultState)base.ClearProgram(DeviceAddr);
        }

        public new CmdResultState TestScreen(byte DeviceAddr)
        {
            return (CmdResultState)base.TestScreen(DeviceAddr);
        }

        public new CmdResultState LoadAdvertisement(string ADDataStr, byte DeviceAddr)
        {
            return (CmdResultState)base.LoadAdvertisement(ADDataStr, DeviceAddr);
        }

        public new CmdResultState ClearAdvertisement(byte DeviceAddr)
        {
            return (CmdResultState)base.ClearAdvertisement(DeviceAddr);
        }

        public new CmdResultState ClearRemain_LEDInfo(byte DeviceAddr)
        {
            return (CmdResultState)base.ClearRemain_LEDInfo(DeviceAddr);
        }

        /// <summary>
        /// Reads the board's address (command 0x02 to the broadcast address 0xFF); the answer
        /// carries it at byte 7. Returns it as two digits ("01"), or "" when the board does not
        /// answer.
        /// </summary>
        public string ReadMachineNo()
        {
            List<byte> list = new List<byte> { 0xFF, 0xFE, 0xA5, 0xFF, 0x02, 0x00, 0x00, 0x00 };
            byte[] responseData;
            CmdResultState state = this.tcpSocketNetMng.ExecCmd(Commu_Funs.CmdDataAddCRC16(list.ToArray()), this.deviceIPE, out responseData);
            if (state == CmdResultState.csSuccess && responseData != null && responseData.Length > 7)
            {
                return responseData[7].ToString("00");
            }
            return string.Empty;
        }

        /// <summary>
        /// Sends one LCD command line and returns the screen's answer line ("" without an answer).
        /// </summary>
        private static string execLCDCommand(TcpSocketNetMng netMng, IPEndPoint deviceIPE, byte[] cmd)
        {
            byte[] responseData;
            if (netMng.ExecLCDCmd(cmd, deviceIPE, out responseData, 1) == CmdResultState.csSuccess && responseData != null)
            {
                return Encoding.UTF8.GetString(responseData).Trim();
            }
            return string.Empty;
        }

        private string execLCDCommand(string command, string data)
        {
            return execLCDCommand(this.tcpSocketNetMng, this.deviceIPE, Encoding.UTF8.GetBytes(command + " " + data + "\n"));
        }

        /// <summary>
        /// One text line of the screen, as {"key":"lineone".."linefour","value":text}.
        /// </summary>
        public string WriteLCDLoadNote(string noteJson)
        {
            return this.execLCDCommand("NOTE", noteJson);
        }

        /// <summary>
        /// Clears the screen's picture (1) or video (2).
        /// </summary>
        public string WriteLCDClearPic(int kind)
        {
            return this.execLCDCommand("CLEAR", kind.ToString());
        }

        /// <summary>
        /// The screen's new network settings, as {"ip","gateway","mask"}.
        /// </summary>
        public string WriteLCDIpInfo(string ipJson)
        {
            return this.execLCDCommand("IP", ipJson);
        }

        public string WriteLCDparamer(LCD_ParamerInfo param)
        {
            return this.execLCDCommand("PARAM", JsonConvert.SerializeObject(param));
        }

        /// <summary>
        /// Fills param from the parameters' JSON the screen answers; false without an answer.
        /// </summary>
        public bool ReadLCDparamer(ref LCD_ParamerInfo param)
        {
            string answer = this.execLCDCommand("READPARAM", "{}");
            if (!answer.StartsWith("{"))
            {
                return false;
            }
            param = JsonConvert.DeserializeObject<LCD_ParamerInfo>(answer);
            return true;
        }

        /// <summary>
        /// Sends a media file to the screen at ip:port: the line "VIDEO {"name","length"}" and then
        /// the file's bytes. Returns the screen's answer ("OK" when it took the file).
        /// </summary>
        public static string WriteVideoToLCDByFile(string fileName, string ip, int port)
        {
            byte[] fileData = File.ReadAllBytes(fileName);
            string head = "VIDEO " + JsonConvert.SerializeObject(new { name = Path.GetFileName(fileName), length = fileData.Length }) + "\n";
            List<byte> cmd = new List<byte>(Encoding.UTF8.GetBytes(head));
            cmd.AddRange(fileData);
            return execLCDCommand(new TcpSocketNetMng(), new IPEndPoint(IPAddress.Parse(ip), port), cmd.ToArray());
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
