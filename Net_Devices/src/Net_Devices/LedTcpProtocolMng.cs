/*
 * Talks to one LED device over TCP by building framed commands and sending them through a
 * TcpSocketNetMng created on first use. Each public operation builds a frame with makeCmdDataInfo:
 * a three-byte header, address, command id, response flag, a two-byte big-endian length, an
 * optional payload and then a CRC16. It sends the frame through execCmd and, where a value is
 * expected, reads the byte at index 7 of the reply. The endpoint is parsed lazily from the IP and
 * port and cached until either setter clears it.
 */
using Db_Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace Net_Devices
{
    /// <summary>
    /// éè¿èä»¥å¤ç½ååè¿ç§ï¼å¯ä»¥è¿æ¥ä»»æIPååæ°æ®
    /// </summary>
    public class LedTcpProtocolMng
    {
        private String deviceIP;                               //è®¾å¤çIP
        private int devicePort;

        /// <summary>
        /// A null value means "rebuild from deviceIP and devicePort on the next send".
        /// </summary>
        private IPEndPoint _deviceIPE = null;

        /// <summary>
        /// ç½ç»éä¿¡ç®¡ç
        /// </summary>
        private TcpSocketNetMng tcpSocketNetMng;

        public LedTcpProtocolMng() 
        {
        }

        /// <summary>
        /// ç½ç»åè®®éä¿¡ç®¡ç
        /// </summary>
        /// <param name="deviceIP">1</param>
        /// <param name="devicePort">2</param>
        public LedTcpProtocolMng(String deviceIP, int devicePort)
        {
            this.deviceIP = deviceIP;
            this.devicePort = devicePort;
        } 

        /// <summary>
        /// è®¾å¤çIP
        /// </summary>
        public String DeviceIP
        {
            get { return deviceIP; }
            // Clearing the cached endpoint makes the new address take effect on the next command.
            set { deviceIP = value; this._deviceIPE = null; }
        }
        /// <summary>
        /// è®¾å¤çç«¯å£
        /// </summary>
        public int DevicePort
        {
            set { devicePort = value; this._deviceIPE = null; }
        }

        private IPEndPoint deviceIPE
        {
            get
            {
                if (this._deviceIPE == null)
                {
                    // An unparseable or null IP throws here and out through execCmd. With the
                    // parameterless constructor, DeviceIP must be set before any command.
                    System.Net.IPAddress serverIP = System.Net.IPAddress.Parse(deviceIP);
                    this._deviceIPE = new IPEndPoint(serverIP, devicePort);
                }
                return this._deviceIPE;
            }
        }


        /// <summary>
        /// æè¡æ§è¡è¿ç¨ï¼å¤çæ¥æ¶å¯è½æåºåæåµï¼èå¤ä¸æ¬¡æ§è¡
        /// </summary>
        /// <param name="cmd_Data"></param>
        /// <param name="checkedRetrunIsRigth"></param>
        /// <returns></returns>
        private CmdResultState execCmd(byte[] cmd_Data, out byte[] responseData)
        {
            if (tcpSocketNetMng == null)
            {
                // The socket manager is created once and reused for every later command on this
                // instance.
                tcpSocketNetMng = new TcpSocketNetMng();
            }
            return tcpSocketNetMng.ExecCmd(cmd_Data, this.deviceIPE, out responseData);
        }



        /// <summary>
        /// åå»ºå½ä»¤æ°æ®åï¼éè¦åå«ä»¥ä¸ä¿¡æ¯ï¼
        /// [å½ä»¤å¤´1,è®¾å¤å°å2ï¼å½ä»¤åºçå·2ï¼æä»¤çæ 1,åæ°é¿åº¦2ï¼åæ°4][CRCeeæ¥é¦å­ è®¾å¤å°å è¿æ¥æ¶é¿åº¦éå 4 ]
        /// </summary>
        /// <param name="deviceAddr"></param>
        /// <param name="cmdID"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        private byte[] makeCmdDataInfo(byte deviceAddr, byte cmdID, byte response)
        {
            return this.makeCmdDataInfo(deviceAddr, cmdID, response, null);
        }

        /// <summary>
        /// åå»ºå½ä»¤æ°æ®åï¼éè¦åå«ä»¥ä¸ä¿¡æ¯ï¼
        /// [å½ä»¤å¤´1,è®¾å¤å°å2ï¼å½ä»¤åºçå·2ï¼æä»¤çæ 1,åæ°é¿åº¦2ï¼åæ°4][CRCeeæ¥é¦å­ è®¾å¤å°å è¿æ¥æ¶é¿åº¦éå 4 ]
        /// </summary>
        /// <param name="deviceAddr"></param>
        /// <param name="cmdID"></param>
        /// <param name="response"></param>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private byte[] makeCmdDataInfo(byte deviceAddr, byte cmdID, byte response, byte[] dataInfo)
        {
            List<byte> list = new List<byte>();
            list.AddRange(new byte[] { 255, 254, 165 });//å½ä»¤å¤´[12å­è]

            list.Add(deviceAddr);       //è®¾å¤å°å2 
            list.Add(cmdID);            //å½ä»¤åºçå·2
            list.Add(response);         //æä»¤çæ 1

            if (dataInfo == null || dataInfo.Length == 0)
            {
                // With no payload, the length field is two zero bytes and nothing follows it.
                list.AddRange(new byte[2] { 0, 0 });
            }
            else
            {
                // Payload lengths above 65535 wrap in the UInt16 cast.
                UInt16 dataInfoLen = (UInt16)dataInfo.Length;
                byte[] dataInfoLenS = BitConverter.GetBytes(dataInfoLen);
                // Reversing makes the wire order big-endian on little-endian hardware. For
                // example, a 1-byte payload gives [1,0], which is reversed to [0,1].
                dataInfoLenS = Commu_Funs.BytesBigToLittle(dataInfoLenS);
                list.AddRange(dataInfoLenS);
                list.AddRange(dataInfo);
            }
            byte[] cmdDataSource = list.ToArray();

            // The CRC skips the header and the address byte and covers cmdID onward. For example,
            // a frame with no payload is 8 bytes, CRC is computed over bytes 4 to 7, and 10 bytes
            // are sent.
            return Commu_Funs.CmdDataAddCRC16(cmdDataSource);
        }

        /// <summary>
        /// è¯»åå±åå·
        /// </summary>
        /// <returns>æå¡è¿åå±åå·å­ç¬¦ï¼æåå±åDevAdd,å¦"01",å¤±è´¥åç©ºå­ç¬¦</returns>
        public string ReadMachineNo()
        {
            string devAddstr = string.Empty;
            //æå»ºæä»¤æ°æ®ç»ï¼
            byte[] cmdData = this.makeCmdDataInfo(0xff, 2, 0);
            byte[] responseData = null;
            CmdResultState result = this.execCmd(cmdData, out responseData);
            if (result == CmdResultState.csSuccess && responseData != null && responseData.Length > 7 )
            {
                // Formats as at least two digits. For example, 1 becomes "01", while values above
                // 99 give three digits.
                devAddstr = responseData[7].ToString("00");
            }
            return devAddstr;
        }

        public CmdResultState SetMachineNo(byte newDeviceAdd,byte oldDeviceAdd)
        {
            //æå»ºæä»¤æ°æ®ç»ï¼
            byte[] cmdData = this.makeCmdDataInfo(oldDeviceAdd, 1, 0, new byte[] { newDeviceAdd });
            byte[] responseData = null;
            return this.execCmd(cmdData, out responseData);
        }


        /// <summary>
        /// è¯»åè®¾å¤çéä¿¡æ³¢ç
        /// </summary>
        /// <returns>æå¡è¿åæ³¢ç­å­ç¬¦ï¼æå4800ï¼9600ï¼19200ï¼38400ï¼57600ï¼115200ï¼å¤±è´¥åç©ºå­ç¬¦</returns>
        public string ReadBaudRate()
        {
            byte cmdID = 6;

            //æå»ºæä»¤æ°æ®ç»ï¼
            byte[] cmdData =this.makeCmdDataInfo(0xff, cmdID, 0);
            int baudRateInt = 0;
            byte[] responseData = null;
            CmdResultState result = this.execCmd(cmdData, out responseData);
            if (result == CmdResultState.csSuccess && responseData != null && responseData.Length > 7)
            {
                // Index 0 to 5 maps to a rate. Any other index leaves 0, which is returned as an
                // empty string, the same as a failed send.
                byte baudIndex = responseData[7];
                switch (baudIndex)
                {
                    case 0: baudRateInt = 4800; break;
                    case 1: baudRateInt = 9600; break;
                    case 2: baudRateInt = 19200; break;
                    case 3: baudRateInt = 38400; break;
                    case 4: baudRateInt = 57600; break;
                    case 5: baudRateInt = 115200; break;
                    default: break;
                }
            }
            return baudRateInt == 0 ? string.Empty : baudRateInt.ToString();
        }

        /// <summary>
        /// è®¾ç½®è®¾å¤çéä¿¡æ³¢ç
        /// </summary>
        /// <param name="deviceAddr"></param>
        /// <param name="baudRate"></param>
        /// <returns></returns>
        public CmdResultState SetBaudRate(Byte deviceAddr, Byte indexRate)
        {
            //æå»ºæä»¤æ°æ®ç»ï¼
            byte[] cmdData = this.makeCmdDataInfo(deviceAddr, 5, 0, new byte[] { indexRate });
            byte[] responseData = null;
            return this.execCmd(cmdData, out responseData);
        }
    }
}
