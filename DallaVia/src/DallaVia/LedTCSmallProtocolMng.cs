/*
 * Builds byte commands for small parking-lot display and voice units and sends them as serial
 * (RS-485) data through a camera SDK. Display commands (programs, display areas, space counts,
 * clock, address) are framed by makeCmdDataInfo, which adds a header, a length and a CRC. Voice,
 * advert, gate and settings commands are built by hand in another layout: P_Down, the address
 * twice, the command byte twice, the length twice, then data. Plate, money and day values are
 * first turned into fixed-width byte fields by Plate2Byte, Moeny2Byte and Days2Byte. Every
 * finished frame goes to execCommand, and deviceModel there picks which SDK sends it.
 */
namespace DallaVia
{
    using Net_Devices;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using DallaVia.SDK_PelbeLix;
    using DallaVia.Sdk_F;

    public class LedTCSmallProtocolMng
    {
        /// <summary>
        /// Read only by Plate2Byte. When true, a trailing "学", "使" or "挂" is dropped from the plate
        /// and a marker byte (128, 129 or 130) goes in the plate field's last byte. When false, the
        /// character is swapped for an ASCII letter.
        /// </summary>
        private bool playxueshigua;
        private string deviceIP;
        /// <summary>
        /// Default leading bytes for the hand-built frames, taken from ProtocolHead. The Send*
        /// overloads take parameters with the same names, which hide these fields, so those
        /// overloads use whatever the caller passes.
        /// </summary>
        public byte P_Down = ProtocolHead.P_Down;
        public byte P_Up = ProtocolHead.P_Up;
        /// <summary>
        /// A value below 0 means no PelbeLix camera handle. While deviceModel is "11", execCommand
        /// then sends nothing and returns -1.
        /// </summary>
        private int pelbeLixCamId = -1;
        /// <summary>
        /// Chooses the transport in execCommand. "01" and "04" use the IPNC camera path to
        /// DeviceIP, "11" uses the PelbeLix handle, and any other value sends nothing.
        /// </summary>
        private string deviceModel = "04";

        public LedTCSmallProtocolMng()
        {
        }

        /// <summary>
        /// Leaves deviceModel at "04", so commands go through the IPNC path to deviceIP until
        /// PelbeLixCamId or DeviceModel is set.
        /// </summary>
        public LedTCSmallProtocolMng(string deviceIP, bool PlayXSG)
        {
            this.deviceIP = deviceIP;
            this.playxueshigua = PlayXSG;
        }

        public bool PlayXueShiGua
        {
            get
            {
                return this.playxueshigua;
            }
            set
            {
                this.playxueshigua = value;
            }
        }

        /// <summary>
        /// Setting this always switches deviceModel to "11", even when the value is negative. If
        /// DeviceModel is set after this, it overrides that switch.
        /// </summary>
        public int PelbeLixCamId
        {
            get
            {
                return this.pelbeLixCamId;
            }
            set
            {
                this.pelbeLixCamId = value;
                this.deviceModel = "11";
            }
        }

        public string DeviceModel
        {
            get
            {
                return this.deviceModel;
            }
            set
            {
                this.deviceModel = value;
            }
        }

        public string DeviceIP
        {
            get
            {
                return this.deviceIP;
            }
            set
            {
                this.deviceIP = value;
            }
        }

        /// <summary>
        /// Single exit point for every command. It returns the SDK result, or -1 when the model is
        /// unknown or no PelbeLix handle is set. Only the PelbeLix branch uses rtValue; the "01"/"04"
        /// branch returns the IPNC result, widened from int.
        /// </summary>
        public virtual long execCommand(byte[] content)
        {
            long rtValue = -1L;
            switch (this.deviceModel)
            {
                case "01":
                case "04":
                    return this.Cam_FGH_Send_RS485Data(content);

                case "11":
                    // With the default handle of -1, nothing is sent and rtValue stays -1.
                    if (this.pelbeLixCamId >= 0)
                    {
                        PelbeLix_SDK.T_RS485Data param = new PelbeLix_SDK.T_RS485Data();
                        param.rs485Id = 0;
                        param.dataLen = (ushort) content.Length;
                        // The SDK struct carries a fixed 0x400-byte data array, while dataLen says
                        // how much of it is valid. Array.Copy throws if content is longer than
                        // 0x400 bytes.
                        param.data = new byte[0x400];
                        Array.Copy(content, param.data, content.Length);
                        rtValue = PelbeLix_SDK.Net_SendRS485Data(this.pelbeLixCamId, ref param);
                    }
                    break;
            }
            return rtValue;
        }

        /// <summary>
        /// Wraps content in a remote serial pass-through request for the IPNC SDK and sends it to
        /// DeviceIP. First a zeroed device message struct is made, then the request struct gets the
        /// bytes and length. That request is marshalled into ByteToStruct.reqMsgPtr and copied into
        /// the message body before the call.
        /// </summary>
        private int Cam_FGH_Send_RS485Data(byte[] content)
        {
            IPNC_SDK.S_IPNC_Dev_Itc_Msg t_dev_itc_msg = new IPNC_SDK.S_IPNC_Dev_Itc_Msg();
            byte[] buffer = new byte[Marshal.SizeOf(t_dev_itc_msg)];
            // The zeroed buffer is turned into a struct so that every field of the message starts
            // at zero before the header and body are filled.
            this.MemsetByteArray(buffer, buffer.Length);
            t_dev_itc_msg = (IPNC_SDK.S_IPNC_Dev_Itc_Msg)ByteToStruct.ByteToDevItc(buffer);
            IPNC_SDK.payload_man_remote_485_touchuan_req _Man_Remote_485_TouChuan_Req = new IPNC_SDK.payload_man_remote_485_touchuan_req();
            byte[] destination = new byte[Marshal.SizeOf(_Man_Remote_485_TouChuan_Req)];
            _Man_Remote_485_TouChuan_Req = (IPNC_SDK.payload_man_remote_485_touchuan_req)ByteToStruct.ByteTo485TouChuanMsg(destination);
            this.MemsetByteArray(destination, destination.Length);
            // The request's content array must be at least content.Length long, or Array.Copy
            // throws.
            Array.Copy(content, _Man_Remote_485_TouChuan_Req.content, content.Length);
            _Man_Remote_485_TouChuan_Req.len = content.Length;
            // reqMsgPtr belongs to ByteToStruct, not to this instance, so every instance writes
            // through the same unmanaged memory here. The next line then copies a full body
            // buffer's worth of bytes out of it.
            Marshal.StructureToPtr(_Man_Remote_485_TouChuan_Req, ByteToStruct.reqMsgPtr, false);
            Marshal.Copy(ByteToStruct.reqMsgPtr, t_dev_itc_msg.body.msgBuffer, 0, t_dev_itc_msg.body.msgBuffer.Length);
            // Message type and body length tell the SDK how to read msgBuffer. The body length is
            // the request struct's size, not the content length.
            t_dev_itc_msg.head.msgType = 0x3b;
            t_dev_itc_msg.head.msgBodyLen = Marshal.SizeOf(_Man_Remote_485_TouChuan_Req);
            return IPNC_SDK.IPNC_ITC_API_SetItcInfo(this.DeviceIP, ref t_dev_itc_msg, 3);
        }

        /// <summary>
        /// Turns the start of bytes into an instance of type by staging it in unmanaged memory. It
        /// returns null when bytes is shorter than the marshalled size of type, and any bytes past
        /// that size are ignored.
        /// </summary>
        public object pByteToStruct(byte[] bytes, Type type)
        {
            int destinationIndex = Marshal.SizeOf(type);
            if (destinationIndex > bytes.Length)
            {
                return null;
            }
            IntPtr destination = Marshal.AllocHGlobal(destinationIndex);
            Marshal.Copy(bytes, 0, destination, destinationIndex);
            object structure = Marshal.PtrToStructure(destination, type);
            Marshal.FreeHGlobal(destination);
            return structure;
        }

        /// <summary>
        /// Returns arrayLen minus the number of zero bytes at the end of the first arrayLen bytes.
        /// For example, {0x41, 0x42, 0, 0} with arrayLen 4 gives 2, and an all-zero array gives 0.
        /// </summary>
        private int GetByteArrayStrLen(byte[] byteArray, int arrayLen)
        {
            int num = arrayLen;
            for (int i = arrayLen - 1; i >= 0; i--)
            {
                if (byteArray[i] != 0)
                {
                    break;
                }
                num--;
            }
            return num;
        }

        /// <summary>
        /// Sets the first arrayLen bytes to zero. arrayLen must not exceed byteArray.Length.
        /// </summary>
        private void MemsetByteArray(byte[] byteArray, int arrayLen)
        {
            for (int i = 0; i < arrayLen; i++)
            {
                byteArray[i] = 0;
            }
        }

        private byte[] makeCmdDataInfo(byte deviceAddr, byte cmdID, byte response)
        {
            return this.makeCmdDataInfo(deviceAddr, cmdID, response, null);
        }

        /// <summary>
        /// Builds a framed display command: header FF FE A5, address, command ID, response flag,
        /// two length bytes, the data, and then whatever Commu_Funs.CmdDataAddCRC16 appends. Every
        /// display-side command (clock, address, areas, programs, clear, init, test) goes through
        /// here before execCommand.
        /// </summary>
        private byte[] makeCmdDataInfo(byte deviceAddr, byte cmdID, byte response, byte[] dataInfo)
        {
            List<byte> list = new List<byte>();
            list.AddRange(new byte[] { 0xff, 0xfe, 0xa5 });//包头
            list.Add(deviceAddr);//设备地址
            list.Add(cmdID);//指令ID
            list.Add(response);//应答标识

            byte[] buffTemp;
            // A null or empty payload still carries a length field, written as two zero bytes, so
            // a command such as ClearProgram is 8 bytes before the CRC step.
            if ((dataInfo == null) || (dataInfo.Length == 0))
            {
                list.AddRange(new byte[2]);//数据长度
            }
            else
            {
                // The length is cast to ushort, so a payload longer than 65535 bytes would wrap.
                // BitConverter gives host byte order, and Commu_Funs.BytesBigToLittle sets the
                // order used on the wire.
                ushort num = (ushort)dataInfo.Length;
                buffTemp = BitConverter.GetBytes(num);
                buffTemp = Commu_Funs.BytesBigToLittle(buffTemp);
                list.AddRange(buffTemp);//数据长度
                list.AddRange(dataInfo);//数据
            }
            buffTemp = list.ToArray();
            return Commu_Funs.CmdDataAddCRC16(buffTemp);
        }

        /// <summary>
        /// Command 0x01 is sent to the old address with the new address as its only data byte.
        /// </summary>
        public long SetMachineNo(byte newDeviceAdd, byte oldDeviceAdd)
        {
            byte[] buff;
            buff = makeCmdDataInfo(oldDeviceAdd, 0x01, 0x00, new byte[] {newDeviceAdd });
            return this.execCommand(buff);
        }

        /// <summary>
        /// Command 0x25 is always sent to address 0xFF with seven data bytes: the five arguments in
        /// order, then two zero bytes.
        /// </summary>
        public long SetMachineParam(byte width, byte height, byte oe, byte data, byte color)
        {
            byte[] buff, cmd;
            buff = new byte[7];
            buff[0] = width;
            buff[1] = height;
            buff[2] = oe;
            buff[3] = data;
            buff[4] = color;
            buff[5] = 0;
            buff[6] = 0;
            cmd = makeCmdDataInfo(0xFF, 0x25, 0x00, buff);
            return this.execCommand(cmd);
        }

        public long SetWorkModel(byte workModel)
        {
            byte[] buff, cmd;
            buff = new byte[1];
            buff[0] = workModel;
            cmd = makeCmdDataInfo(0xFF, 0x27, 0x00, buff);
            return this.execCommand(cmd);
        }

        /// <summary>
        /// Command 0x03 with seven data bytes: year (minus 2000), month, day, hour, minute and
        /// second, each in BCD, then a weekday number. BCD comes from printing the decimal value
        /// and reading it back as hex, so minute 45 becomes "45" and then 0x45, and hour 9 becomes
        /// 0x09.
        /// </summary>
        public long SetMachineTime(byte DeviceAddr, DateTime NewTime)
        {
            byte[] buff, cmd;
            buff = new byte[7];
            string str;

            int year = NewTime.Year - 2000;
            str = year.ToString();
            // The & 0xFF keeps two BCD digits, so a year offset of 100 would give "100", then
            // 0x100, and end up as 0x00.
            buff[0] = (byte)(Convert.ToInt32(str, 16) & 0xFF);
            int mon = NewTime.Month;
            str = mon.ToString();
            buff[1] = (byte)(Convert.ToInt32(str, 16));
            int day = NewTime.Day;
            str=day.ToString();
            buff[2] = (byte)(Convert.ToInt32(str, 16));
            int hour = NewTime.Hour;
            str = hour.ToString();
            buff[3] = (byte)(Convert.ToInt32(str, 16));
            int min=NewTime.Minute;
            str = min.ToString();
            buff[4] = (byte)(Convert.ToInt32(str, 16));            
            str = NewTime.Second.ToString();
            buff[5] = (byte)(Convert.ToInt32(str, 16));
            // DayOfWeek counts Sunday as 0, so the device gets 1 for Sunday through 7 for
            // Saturday.
            buff[6] = (byte)((int)NewTime.DayOfWeek + 1);

            cmd = makeCmdDataInfo(DeviceAddr, 0x03, 0x00, buff);
            return this.execCommand(cmd);
        }

        /// <summary>
        /// Command 0x14 with a one-byte flag taken from the Offline argument.
        /// </summary>
        public long SetMachineOnline(byte DeviceAddr, byte Offline)
        {
            byte[] buff, cmd;
            buff = new byte[1];
            buff[0] = Offline;

            cmd = makeCmdDataInfo(DeviceAddr, 0x14, 0x00, buff);
            return this.execCommand(cmd);
        }

        /// <summary>
        /// Encodes one display area as a length-prefixed block. Bytes 0-1 hold the block length
        /// after themselves, high byte first. Then come the area number, mode, two zero bytes,
        /// Y/W/H as 16-bit big-endian, font size, colour, entry effect, speed, 16-bit UnitTimes and
        /// a zero byte. Last come the 16-bit text length and the text. For 4 text bytes, len is 23
        /// and the block is 25 bytes.
        /// </summary>
        private byte[] ParkingAreaInfo(LED_AreaInfo AreaInfo)
        {
            // Encoding.Default is the system ANSI code page, so the byte count and the bytes sent
            // depend on the machine running this code.
            byte[] bt = Encoding.Default.GetBytes(AreaInfo.AreaContent);
            int len = bt.Length + 19;
            byte[] buff = new byte[len + 2];

            // The stored length is the text plus 19 header bytes, and it does not count these two
            // length bytes.
            buff[0] = (byte)((len >> 8) & 0xff);
            buff[1] = (byte)((len) & 0xff);

            buff[2] = AreaInfo.AreaNo;
            buff[3] = AreaInfo.Mode;
            buff[4] = 0;
            buff[5] = 0;

            buff[6] = (byte)((AreaInfo.AreaY >> 8) & 0xff);
            buff[7] = (byte)(AreaInfo.AreaY & 0xff);
            buff[8] = (byte)((AreaInfo.AreaW >> 8) & 0xff);
            buff[9] = (byte)(AreaInfo.AreaW & 0xff);
            buff[10] = (byte)((AreaInfo.AreaH >> 8) & 0xff);
            buff[11] = (byte)(AreaInfo.AreaH & 0xff);

            // Only the low byte of each of these fields is kept.
            buff[12] = (byte)(AreaInfo.Fontsize);
            buff[13] = (byte)(AreaInfo.FontColor);
            buff[14] = (byte)(AreaInfo.StuntIn);
            buff[15] = (byte)(AreaInfo.Speed);
            buff[16] = (byte)((AreaInfo.UnitTimes >> 8) & 0xff);
            buff[17] = (byte)(AreaInfo.UnitTimes & 0xff);
            buff[18] = 0;

            // The text length is written separately from the block length. The device gets both,
            // and they always differ by exactly 19.
            buff[19] = (byte)((bt.Length >> 8) & 0xff);
            buff[20] = (byte)(bt.Length & 0xff);

            bt.CopyTo(buff, 21);
            return buff;
        }

        /// <summary>
        /// Same block layout as the text overload, but the caller supplies the content bytes as
        /// they are, and byte 5 is 7 instead of 0.
        /// </summary>
        private byte[] ParkingAreaInfo(LED_AreaInfo AreaInfo, byte[] bt)
        {
            byte[] bt1 = bt;
            int len = bt1.Length + 19;
            byte[] buff = new byte[len + 2];

            buff[0] = (byte)((len >> 8) & 0xff);
            buff[1] = (byte)((len) & 0xff);

            buff[2] = AreaInfo.AreaNo;
            buff[3] = AreaInfo.Mode;
            buff[4] = (byte)0;
            buff[5] = 7;

            buff[6] = (byte)((AreaInfo.AreaY >> 8) & 0xff);
            buff[7] = (byte)(AreaInfo.AreaY & 0xff);
            buff[8] = (byte)((AreaInfo.AreaW >> 8) & 0xff);
            buff[9] = (byte)(AreaInfo.AreaW & 0xff);
            buff[10] = (byte)((AreaInfo.AreaH >> 8) & 0xff);
            buff[11] = (byte)(AreaInfo.AreaH & 0xff);

            buff[12] = (byte)(AreaInfo.Fontsize);
            buff[13] = (byte)(AreaInfo.FontColor);
            buff[14] = (byte)(AreaInfo.StuntIn);
            buff[15] = (byte)(AreaInfo.Speed);
            buff[16] = (byte)((AreaInfo.UnitTimes >> 8) & 0xff);
            buff[17] = (byte)(AreaInfo.UnitTimes & 0xff);
            buff[18] = (byte)0;

            buff[19] = (byte)((bt1.Length >> 8) & 0xff);
            buff[20] = (byte)(bt1.Length & 0xff);

            bt1.CopyTo(buff, 21);
            return buff;
        }

        /// <summary>
        /// Fixed 22-byte program header that goes in front of the area blocks in LoadProgram. Only
        /// byte 5 varies, and it carries the display time.
        /// </summary>
        private byte[] ParkingProgram(byte UnintTime)
        {
            byte[] buff = { 0x46, 0x30, 0x31, 0x54, 0x00, UnintTime, 0x00, 0x00, 0x00, 0x00, 0x23, 0x59, 0x59, 0x20, 0x10, 0x12, 0x31, 0x20, 0x30, 0x12, 0x31, 0x00 };
            return buff;
        }

        /// <summary>
        /// Command 0x0B: a count byte (0x04 here) followed by the area blocks in argument order.
        /// The smaller overloads differ only in how many blocks they send and in the count byte
        /// they write.
        /// </summary>
        public long LoadAutoInfo(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info, LED_AreaInfo Area4Info)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            byte[] buff3 = ParkingAreaInfo(Area3Info);
            byte[] buff4 = ParkingAreaInfo(Area4Info);
            // One extra byte is reserved at the front for the area count, so the blocks start at
            // index 1.
            int len = buff1.Length + buff2.Length + buff3.Length + buff4.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x04;
            i = 1;
            buff1.CopyTo(PBuff, i);
            i = i + buff1.Length;
            buff2.CopyTo(PBuff, i);
            i = i + buff2.Length;
            buff3.CopyTo(PBuff, i);
            i = i + buff3.Length;
            buff4.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0B, 0x00, PBuff);
            return this.execCommand(buff1);
        }

        /// <summary>
        /// Builds the same two-area 0x0B frame, but area 1 carries caller-supplied bytes, and the
        /// frame is sent in pieces of at most 255 bytes. Each piece is a separate execCommand call,
        /// and the results of those calls are ignored.
        /// </summary>
        public long LoadAutoInfo(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, byte[] bt)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info, bt);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            int len = buff1.Length + buff2.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x02;
            i = 1;
            buff1.CopyTo(PBuff, i);
            i = i + buff1.Length;
            buff2.CopyTo(PBuff, i);
            byte[] buffTemp = makeCmdDataInfo(0xFF, 0x0B, 0x00, PBuff);
            int j = 0;
            int num1 = 0;
            // For a 600-byte frame the pieces are 255, 255 and 90 bytes long. The last piece is
            // whatever is left over.
            while (j < buffTemp.Length)
            {
                num1 = buffTemp.Length - j;
                if (num1 > 255)
                {
                    num1 = 0xff;
                }
                byte[] buffer3 = new byte[num1];
                Array.Copy(buffTemp, j, buffer3, 0, num1);
                this.execCommand(buffer3);
                j += num1;
            }
            // Always returns 0, whatever the transport returned.
            return 0L;
        }

        /// <summary>
        /// Three-area form of the 0x0B command, with count byte 0x03.
        /// </summary>
        public long LoadAutoInfo(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            byte[] buff3 = ParkingAreaInfo(Area3Info);
            int len = buff1.Length + buff2.Length + buff3.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x03;
            i = 1;
            buff1.CopyTo(PBuff, i);
            i = i + buff1.Length;
            buff2.CopyTo(PBuff, i);
            i = i + buff2.Length;
            buff3.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0B, 0x00, PBuff);
            return this.execCommand(buff1);
        }

        /// <summary>
        /// Two-area form of the 0x0B command, with count byte 0x02. The frame is addressed to 0xFF.
        /// </summary>
        public long LoadAutoInfo(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            int len = buff1.Length + buff2.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x02;
            i = 1;
            buff1.CopyTo(PBuff, i);
            i = i + buff1.Length;
            buff2.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(0xFF, 0x0B, 0x00, PBuff);
            return this.execCommand(buff1);
        }

        /// <summary>
        /// One-area form of the 0x0B command, with count byte 0x01.
        /// </summary>
        public long LoadAutoInfo(byte DeviceAddr, LED_AreaInfo Area1Info)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            int len = buff1.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x01;
            i = 1;
            buff1.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0B, 0x00, PBuff);
            return this.execCommand(buff1);
        }

        /// <summary>
        /// Command 0x0C with response flag 0x02: a count byte followed by area blocks, in the same
        /// layout as LoadAutoInfo. The overloads below differ only in the number of areas.
        /// </summary>
        public long LoadPlateRemain(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info, LED_AreaInfo Area4Info)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            byte[] buff3 = ParkingAreaInfo(Area3Info);
            byte[] buff4 = ParkingAreaInfo(Area4Info);
            int len = buff1.Length + buff2.Length + buff3.Length + buff4.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x04;
            i = 1;
            buff1.CopyTo(PBuff, i);
            i = i + buff1.Length;
            buff2.CopyTo(PBuff, i);
            i = i + buff2.Length;
            buff3.CopyTo(PBuff, i);
            i = i + buff3.Length;
            buff4.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0C, 0x02, PBuff);
            return this.execCommand(buff1);
        }

        public long LoadPlateRemain(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            byte[] buff3 = ParkingAreaInfo(Area3Info);
            int len = buff1.Length + buff2.Length + buff3.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x03;
            i = 1;
            buff1.CopyTo(PBuff, i);
            i = i + buff1.Length;
            buff2.CopyTo(PBuff, i);
            i = i + buff2.Length;
            buff3.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0C, 0x02, PBuff);
            return this.execCommand(buff1);
        }

        public long LoadPlateRemain(byte DeviceAddr, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            int len = buff1.Length + buff2.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x02;
            i = 1;
            buff1.CopyTo(PBuff, i);
            i = i + buff1.Length;
            buff2.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0C, 0x02, PBuff);
            return this.execCommand(buff1);
        }

        public long LoadPlateRemain(byte DeviceAddr, LED_AreaInfo Area1Info)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            int len = buff1.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x01;
            i = 1;
            buff1.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0C, 0x02, PBuff);
            return this.execCommand(buff1);
        }

        /// <summary>
        /// Builds exactly the same frame as the one-area LoadPlateRemain overload.
        /// </summary>
        public long LoadPlateRemain1(byte DeviceAddr, LED_AreaInfo Area1Info)
        {
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            int len = buff1.Length;
            byte[] PBuff = new byte[len + 1];
            PBuff[0] = 0x01;
            i = 1;
            buff1.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0C, 0x02, PBuff);
            return this.execCommand(buff1);            
        }

        /// <summary>
        /// Command 0x0D: the 22-byte ParkingProgram header, then the area count, then the area
        /// blocks. With four 25-byte blocks the payload is 22 + 1 + 100 = 123 bytes before framing.
        /// </summary>
        public long LoadProgram(byte DeviceAddr, byte DispayTime, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info, LED_AreaInfo Area4Info)
        {
            byte[] buffProg = ParkingProgram(DispayTime);
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            byte[] buff3 = ParkingAreaInfo(Area3Info);
            byte[] buff4 = ParkingAreaInfo(Area4Info);
            int len = buffProg.Length + buff1.Length + buff2.Length + buff3.Length + buff4.Length + 1;
            byte[] PBuff = new byte[len];
            buffProg.CopyTo(PBuff, i);
            i = buffProg.Length;
            // The count byte sits right after the program header, at index 22.
            PBuff[i] = 0x04;
            i++;
            buff1.CopyTo(PBuff, i);
            i += buff1.Length;
            buff2.CopyTo(PBuff, i);
            i += buff2.Length;
            buff3.CopyTo(PBuff, i);
            i += buff3.Length;
            buff4.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0D, 0x00, PBuff);
            return this.execCommand(buff1);
        }

        public long LoadProgram(byte DeviceAddr, byte DispayTime, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info, LED_AreaInfo Area3Info)
        {
            byte[] buffProg = ParkingProgram(DispayTime);
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            byte[] buff3 = ParkingAreaInfo(Area3Info);
            int len = buffProg.Length + buff1.Length + buff2.Length + buff3.Length + 1;
            byte[] PBuff = new byte[len];
            buffProg.CopyTo(PBuff, i);
            i = buffProg.Length;
            PBuff[i] = 0x03;
            i++;
            buff1.CopyTo(PBuff, i);
            i += buff1.Length;
            buff2.CopyTo(PBuff, i);
            i += buff2.Length;
            buff3.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0D, 0x00, PBuff);
            return this.execCommand(buff1);
        }

        public long LoadProgram(byte DeviceAddr, byte DispayTime, LED_AreaInfo Area1Info, LED_AreaInfo Area2Info)
        {
            byte[] buffProg = ParkingProgram(DispayTime);
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            byte[] buff2 = ParkingAreaInfo(Area2Info);
            int len = buffProg.Length + buff1.Length + buff2.Length + 1;
            byte[] PBuff = new byte[len];
            buffProg.CopyTo(PBuff, i);
            i = buffProg.Length;
            PBuff[i] = 0x02;
            i++;
            buff1.CopyTo(PBuff, i);
            i += buff1.Length;
            buff2.CopyTo(PBuff, i);
            
            buff1 = makeCmdDataInfo(DeviceAddr, 0x0D, 0x00, PBuff);
            return this.execCommand(buff1);
        }

        public long LoadProgram(byte DeviceAddr, byte DispayTime, LED_AreaInfo Area1Info)
        {
            byte[] buffProg = ParkingProgram(DispayTime);
            int i = 0;
            byte[] buff1 = ParkingAreaInfo(Area1Info);
            int len = buffProg.Length + buff1.Length + 1;
            byte[] PBuff = new byte[len];
            buffProg.CopyTo(PBuff, i);
            i = buffProg.Length;
            PBuff[i] = 0x01;
            i++;
            buff1.CopyTo(PBuff, i);

            buff1 = makeCmdDataInfo(DeviceAddr, 0x0D, 0x00, PBuff);
            return this.execCommand(buff1);
        }

        /// <summary>
        /// Command 0x0E with no payload, so the frame carries a zero length.
        /// </summary>
        public long ClearProgram(byte DeviceAddr)
        {
            byte[] buff;
            buff = makeCmdDataInfo(DeviceAddr, 0x0E, 0x00);
            return this.execCommand(buff);
        }

        /// <summary>
        /// Command 0x0F with no payload. Unlike the other display commands it sets the response
        /// flag to 0x01.
        /// </summary>
        public long InitLEDSystem(byte DeviceAddr)
        {
            byte[] buff;
            buff = makeCmdDataInfo(DeviceAddr, 0x0F, 0x01);
            return this.execCommand(buff);
        }

        /// <summary>
        /// Command 0x13 with no payload.
        /// </summary>
        public long TestScreen(byte DeviceAddr)
        {
            byte[] buff;
            buff = makeCmdDataInfo(DeviceAddr, 0x13, 0x00);
            return this.execCommand(buff);
        }

        /// <summary>
        /// Turns a plate string into a fixed-width field of 7 + NewFlag bytes. Byte 0 is a code for
        /// the leading (or substituted) character, and the rest are ANSI bytes of the remaining
        /// characters. An empty or too-short plate, or one containing "无", gives all 0xFF. For a
        /// 7-character plate starting with "苏" followed by ASCII, with NewFlag 0, you get 9
        /// followed by six ASCII bytes.
        /// </summary>
        private byte[] Plate2Byte(string PlateNo, int NewFlag)
        {
            int i, len;

            // Only 0 and 1 are meaningful. The old commands use 7 bytes, and the _New commands
            // pass 1 to get 8.
            NewFlag %= 2;
            len = PlateNo.Length;
            if (len == 0)
            {
                len = 7;
            }
            else if (len > 7)
            {
                len = 7;
            }
            // The size comes from the string before any prefix is stripped or characters are
            // replaced, so the output width depends only on NewFlag for inputs of 7 or more
            // characters.
            len = len + NewFlag;

            byte b1 = 0;
            string str, str1;
            byte[] buff = new byte[len];
            if (PlateNo.Length > 0)
            {
                // A leading "使" is removed before the length test. Such a plate therefore needs 8
                // + NewFlag characters to avoid the all-0xFF result.
                if (PlateNo.StartsWith("使"))
                {
                    PlateNo = PlateNo.Substring(1);
                }
                // Short or "无" plates return here, before any of the marker byte logic below can
                // run.
                if (((PlateNo.Length < (7 + NewFlag)) || (PlateNo.IndexOf("无") >= 0)))
                {
                    for (i = 0; i < buff.Length; i++)
                    {
                        buff[i] = 0xff;
                    }
                    return buff;
                }
                else if (PlateNo.Substring(0, 2) == "WJ")
                {
                    // The plate code is taken from "警", and the two ASCII letters are dropped, so
                    // every byte after "WJ" goes into the field.
                    str = "警";
                    str1 = PlateNo.Substring(2);
                }
                else if (PlateNo.EndsWith("警"))
                {
                    // The first character is dropped and replaced by the code for "警" (34). The
                    // trailing character turns into "J" inside the remaining bytes. The "港", "澳"
                    // and "台" branches work the same way with their own letters and codes 31, 32
                    // and 33.
                    PlateNo = PlateNo.Replace("警", "J");
                    str = "警";
                    str1 = PlateNo.Substring(1);
                }
                else if (PlateNo.EndsWith("港"))
                {
                    PlateNo = PlateNo.Replace("港", "G");
                    str = "港";
                    str1 = PlateNo.Substring(1);
                }
                else if (PlateNo.EndsWith("澳"))
                {
                    PlateNo = PlateNo.Replace("澳", "A");
                    str = "澳";
                    str1 = PlateNo.Substring(1);
                }
                else if (PlateNo.EndsWith("台"))
                {
                    PlateNo = PlateNo.Replace("台", "T");
                    str = "台";
                    str1 = PlateNo.Substring(1);
                }
                else if (PlateNo.EndsWith("学"))
               {
                    // With the flag set, the character is removed, so the copied bytes are one
                    // shorter, and b1 later overwrites the field's last byte. Otherwise "X" keeps
                    // the field full. "使" and "挂" below follow the same pattern with 129/"S" and
                    // 130/"G".
                    if (this.playxueshigua)
                    {
                        b1 = (byte) 128;
                        PlateNo = PlateNo.Replace("学", "");
                    }
                    else
                    {
                        PlateNo = PlateNo.Replace("学", "X");
                    }

                    str = PlateNo.Substring(0, 1);
                    str1 = PlateNo.Substring(1);
                }
                else if (PlateNo.EndsWith("使"))
                {
                    if (this.playxueshigua)
                    {
                        b1 = (byte)129;
                        PlateNo = PlateNo.Replace("使", "");
                    }
                    else
                    {
                        PlateNo = PlateNo.Replace("使", "S");
                    }
                    str = PlateNo.Substring(0, 1);
                    str1 = PlateNo.Substring(1);
                }
                else if (PlateNo.EndsWith("挂"))
                {
                    if (PlayXueShiGua)
                    {
                        b1 = (byte)130;
                        PlateNo = PlateNo.Replace("挂", "");
                    }
                    else
                    {
                        PlateNo = PlateNo.Replace("挂", "G");
                    }
                    str = PlateNo.Substring(0, 1);
                    str1 = PlateNo.Substring(1);
                }
                else
                {
                    str = PlateNo.Substring(0, 1);
                    str1 = PlateNo.Substring(1);
                }
                // Characters outside ASCII can take more than one byte here, which is why the copy
                // below caps the byte count rather than the character count.
                byte[] bt = Encoding.Default.GetBytes(str1);

                // Maps the first character, or its substitute, to a one-byte code. Both a Chinese
                // character and certain single ASCII letters can select the same code.
                switch (str)
                {
                    case "京":
                        buff[0] = 0;//00,
                        break;

                    case "津":
                        buff[0] = 1;//01,
                        break;

                    case "冀":
                        buff[0] = 2;//02,
                        break;

                    case "晋":
                        buff[0] = 3;//03,
                        break;

                    case "蒙":
                        buff[0] = 4;//04,
                        break;

                    case "辽":
                        buff[0] = 5;//05,
                        break;

                    case "吉":
                        buff[0] = 6;//06,
                        break;

                    case "黑":
                        buff[0] = 7;//07,
                        break;

                    case "沪":
                        buff[0] = 8;//08,
                        break;

                    case "苏":
                        buff[0] = 9;//09,
                        break;

                    case "浙":
                        buff[0] = 10;//0a,
                        break;

                    case "皖":
                        buff[0] = 11;//0b,
                        break;

                    case "闽":
                        buff[0] = 12;//0c,
                        break;

                    case "赣":
                        buff[0] = 13;//0d,
                        break;

                    case "鲁":
                        buff[0] = 14;//0e,
                        break;

                    case "豫":
                        buff[0] = 15;//0f,
                        break;

                    case "鄂":
                        buff[0] = 16;//10,
                        break;

                    case "湘":
                        buff[0] = 17;//11,
                        break;

                    case "粤":
                        buff[0] = 18;//12,
                        break;

                    case "贵":
                        buff[0] = 19;//13,
                        break;

                    case "琼":
                        buff[0] = 20;//14,
                        break;

                    case "渝":
                        buff[0] = 21;//15,
                        break;

                    case "川":
                        buff[0] = 22;//16,
                        break;

                    case "桂":
                        buff[0] = 23;//17,
                        break;

                    case "云":
                        buff[0] = 24;//18,
                        break;

                    case "藏":
                        buff[0] = 25;//19,
                        break;

                    case "陕":
                        buff[0] = 26;//1a,
                        break;

                    case "甘":
                        buff[0] = 27;//1b,
                        break;

                    case "青":
                        buff[0] = 28;//1c,
                        break;

                    case "宁":
                        buff[0] = 29;//1d,
                        break;

                    case "新":
                        buff[0] = 30;//1e,
                        break;

                    case "港":
                        buff[0] = 31;//1f,
                        break;

                    case "澳":
                        buff[0] = 32;//20,
                        break;

                    case "台":
                        buff[0] = 33;//21,
                        break;

                    case "警":
                        buff[0] = 34;//22,
                        break;

                    case "军":
                    case "V":
                    case "Z":
                        buff[0] = 35;//23,
                        break;

                    case "空":
                    case "K":
                       buff[0] = 36;//24,
                        break;

                    case "海":
                    case "H":
                        buff[0] = 37;//25,
                        break;

                    case "北":
                    case "B":
                        buff[0] = 38;//26,
                        break;

                    case "沈":
                    case "S":
                        buff[0] = 39;//27,
                        break;

                    case "兰":
                    case "L":
                        buff[0] = 40;//28,
                        break;

                    case "济":
                    case "J":
                        buff[0] = 41;//29,
                        break;

                    case "南":
                    case "N":
                        buff[0] = 42;//2a,
                        break;

                    case "广":
                    case "G":
                        buff[0] = 43;//2b,
                        break;

                    case "成":
                    case "C":
                        buff[0] = 44;//2c,
                        break;

                    // A leading character that is not in the table gives 0xFF in byte 0, while the
                    // rest of the plate is still copied.
                    default:
                        buff[0] = 0xff;
                        break;
                }

                // At most 6 + NewFlag bytes are copied, which fills indices 1 to the end of the
                // field. Any unfilled positions stay 0.
                len = bt.Length;
                if (len > (6 + NewFlag))
                {
                    len = 6 + NewFlag;
                }

                for (i = 0; i < len; i++)
                {
                    buff[i + 1] = bt[i];
                }
            }
            else
            {
                for (i = 0; i < buff.Length; i++)
                {
                    buff[i] = 0xff;
                }
            }                
            // Only set on the "学", "使" or "挂" paths with the flag on, where the removed character
            // frees the last position.
            if (b1>0)
            {
                buff[buff.Length - 1] = b1;
            }
            return buff;
        }

        /// <summary>
        /// Writes Money as four uppercase hex digits in ASCII, then shifts 'A'-'F' down by 7 so
        /// digits 10-15 become 0x3A-0x3F, right after '9'. For example, 300 becomes "012C", then 30
        /// 31 32 43, and finally 30 31 32 3C. Callers copy four bytes, which matches values from 0
        /// to 0xFFFF.
        /// </summary>
        private byte[] Moeny2Byte(int Money)
        {
            string str = String.Format("{0:X04}", Money);
            byte[] buff = Encoding.Default.GetBytes(str);
            for (int i = 0; i < 4; i++)
            {
                // 0x39 is '9', so only the letter digits are shifted.
                if ((int)buff[i] > 0x39)
                {
                    buff[i] = (byte)((int)buff[i] - 7);
                }
            }
            return buff;
        }

        /// <summary>
        /// Gives four ASCII decimal digits for a day count. Values above 9999 (0x270F) are capped
        /// at 9999, so 12345 gives "9999" and 45 gives "0045".
        /// </summary>
        private byte[] Days2Byte(int Days)
        {
            string str;
            if (Days > 0)
            {
                if (Days > 0x270f)
                {
                    Days = 0x270f;
                }
                str = String.Format("{0:D04}", Days);
            }
            else
            {
                // Zero or negative days send four '?' characters instead of digits.
                str = "????";
            }
            byte[] bytes = Encoding.Default.GetBytes(str);
            return bytes;
        }

        /// <summary>
        /// Sends caller-supplied voice data in the hand-built layout: bytes 5 and 6 both hold
        /// Data.Length, and the data starts at byte 7. Data therefore has to include its own
        /// sub-command byte. Only the low byte of the length is kept, so data longer than 255 bytes
        /// reports a wrapped count.
        /// </summary>
        public long PlaySoundSpeech(byte DeviceAddr, byte P_Down, byte P_Up, byte ZhiLing, byte[] Data)
        {
            int i;

            i = Data.Length;
            byte[] buff = new byte[i + 7];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3d;
            buff[4] = 0x3d;
            buff[5] = (byte)(Data.Length & 0xff);
            buff[6] = buff[5];
            Data.CopyTo(buff, 7);
            return this.execCommand(buff);
        }

        /// <summary>
        /// Plays the fixed 0x42 voice prompt using the P_Down field.
        /// </summary>
        public long PlaySoundLskIn(byte DeviceAddr)
        {
            return this.SendPlaySoundLskIn(DeviceAddr, P_Down, P_Up);
        }

        /// <summary>
        /// The smallest hand-built frame: command 0x3D twice, a length of 1 twice, and the single
        /// sub-command byte 0x42. The length counts the bytes from index 7 onward.
        /// </summary>
        public long SendPlaySoundLskIn(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3d;
            buff[4] = 0x3d;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x42;
            return this.execCommand(buff);
        }

        public long PlaySoundLskOut(byte DeviceAddr, Int32 Money)
        {
            return this.SendPlaySoundLskOut(DeviceAddr, P_Down, P_Up, Money);
        }

        /// <summary>
        /// Sub-command 0x4A with the four Moeny2Byte bytes of Money, which makes the length 5.
        /// </summary>
        public long SendPlaySoundLskOut(byte DeviceAddr, byte P_Down, byte P_Up, Int32 Money)
        {
            byte[] MB = Moeny2Byte(Money);
            byte[] buff = new byte[12];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x05;
            buff[6] = 0x05;
            buff[7] = 0x4A;
            MB.CopyTo(buff, 8);
            return this.execCommand(buff);
        }

        public long PlaySoundYkIn(byte DeviceAddr, Int32 Days)
        {
            return this.SendPlaySoundYkIn(DeviceAddr,P_Down, P_Up, Days);
        }

        /// <summary>
        /// Sub-command 0x43 followed by the four Days2Byte bytes, so a day count of 0 or less is
        /// sent as "????".
        /// </summary>
        public long SendPlaySoundYkIn(byte DeviceAddr, byte P_Down,byte P_Up, Int32 Days)
        {
            byte[] DB = Days2Byte(Days);
            byte[] buff = new byte[12];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x05;
            buff[6] = 0x05;
            buff[7] = 0x43;
            DB.CopyTo(buff, 8);
            return this.execCommand(buff);
        }

        public long PlaySoundYkOut(byte DeviceAddr, Int32 Days)
        {
            return this.SendPlaySoundYkOut(DeviceAddr, P_Down, P_Up, Days);
        }

        /// <summary>
        /// Same layout as the 0x43 frame with sub-command 0x4B.
        /// </summary>
        public long SendPlaySoundYkOut(byte DeviceAddr, byte P_Down, byte P_Up, Int32 Days)
        {
            byte[] DB = Days2Byte(Days);
            byte[] buff = new byte[12];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x05;
            buff[6] = 0x05;
            buff[7] = 0x4B;
            DB.CopyTo(buff, 8);
            return this.execCommand(buff);
        }

        public long PlaySoundCzkIn(byte DeviceAddr, Int32 RemainMoney)
        {
            return this.SendPlaySoundCzkIn(DeviceAddr, P_Down, P_Up, RemainMoney);
        }

        /// <summary>
        /// Sub-command 0x44 with the remaining amount as four Moeny2Byte bytes.
        /// </summary>
        public long SendPlaySoundCzkIn(byte DeviceAddr, byte P_Down, byte P_Up, Int32 RemainMoney)
        {
            byte[] RB = Moeny2Byte(RemainMoney);
            byte[] buff = new byte[12];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x05;
            buff[6] = 0x05;
            buff[7] = 0x44;
            RB.CopyTo(buff, 8);
            return this.execCommand(buff);
        }

        public long PlaySoundCzkOut(byte DeviceAddr, Int32 RemainMoney, Int32 PayMoney)
        {
            return this.SendPlaySoundCzkOut(DeviceAddr, P_Down, P_Up, RemainMoney, PayMoney);
        }

        /// <summary>
        /// Sub-command 0x49 with two money fields, remaining amount at 8-11 and payment at 12-15,
        /// giving a data length of 9.
        /// </summary>
        public long SendPlaySoundCzkOut(byte DeviceAddr, byte P_Down, byte P_Up, Int32 RemainMoney, Int32 PayMoney)
        {
            byte[] RB = Moeny2Byte(RemainMoney);
            byte[] PB = Moeny2Byte(PayMoney);
            byte[] buff = new byte[16];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x09;
            buff[6] = 0x09;
            buff[7] = 0x49;
            RB.CopyTo(buff, 8);
            PB.CopyTo(buff, 12);
            return this.execCommand(buff);
        }

        public long PlaySoundCzkNoMoney(byte DeviceAddr)
        {
            return this.SendPlaySoundCzkNoMoney(DeviceAddr, P_Down, P_Up);
        }

        /// <summary>
        /// The fixed one-byte prompts from here on differ only in the sub-command byte at index 7.
        /// Some are reached through a wrapper that supplies the P_Down field, and the rest take
        /// P_Down directly.
        /// </summary>
        public long SendPlaySoundCzkNoMoney(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x45;
            return this.execCommand(buff);
        }

        public long PlaySoundYKNoDay(byte DeviceAddr)
        {
            return this.SendPlaySoundYKNoDay(DeviceAddr, P_Down, P_Up);
        }

        public long SendPlaySoundYKNoDay(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x46;
            return this.execCommand(buff);
        }

        public long PlaySoundNoIn(byte DeviceAddr)
        {
            return this.SendPlaySoundNoIn(DeviceAddr, P_Down, P_Up);
        }

        public long SendPlaySoundNoIn(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x4C;
            return this.execCommand(buff);
        }

        public long PlaySoundNoOut(byte DeviceAddr)
        {
            return this.SendPlaySoundNoOut(DeviceAddr, P_Down, P_Up);
        }

        public long SendPlaySoundNoOut(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x57;
            return this.execCommand(buff);
        }

        public long PlaySoundInvalidCard(byte DeviceAddr)
        {
            return this.SendPlaySoundInvalidCard(DeviceAddr, P_Down, P_Up);
        }

        public long SendPlaySoundInvalidCard(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x48;
            return this.execCommand(buff);
        }

        /// <summary>
        /// Takes P_Down directly. Unlike the paired methods, it has no wrapper that supplies the
        /// field.
        /// </summary>
        public long PlaySoundNoTimeOut(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x55;
            return this.execCommand(buff);
        }

        public long PlaySoundFullSet(byte DeviceAddr)
        {
            return this.SendPlaySoundFullSet(DeviceAddr, P_Down, P_Up);
        }

        /// <summary>
        /// Sub-command 0x52 followed by four fixed data bytes, giving a length of 5.
        /// </summary>
        public long SendPlaySoundFullSet(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[12];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x05;
            buff[6] = 0x05;
            buff[7] = 0x52;
            buff[8] = 0x30;
            buff[9] = 0x30;
            buff[10] = 0x33;
            buff[11] = 0x30;
            return this.execCommand(buff);
        }

        /// <summary>
        /// A Type below 17 chooses the older 0x6A/0x6B frame with a 7-byte plate and an XOR
        /// checksum. From 17 upward it chooses the 0x7A/0x7B frame with an 8-byte plate and no
        /// separate checksum. The other Type-switched wrappers below split at 17 the same way.
        /// </summary>
        public long PlaySoundYKOutInAndCar(byte DeviceAddr, String PlateNumber, Int32 RemainDays, byte InOutFlag, Int32 Type)
        {
            if (Type < 17)
            {
                return this.SendPlaySoundYKOutInAndCar(DeviceAddr, P_Down, P_Up, PlateNumber, RemainDays, InOutFlag);
            }
            else
            {
                return this.PlaySound_New_YKOutInAndCar(DeviceAddr, P_Down, P_Up, PlateNumber, RemainDays, InOutFlag);
            }
        }

        /// <summary>
        /// Fixed 28-byte frame with a data length of 21: sub-command at index 7, a 12-byte value
        /// area at 8-19, a 7-byte plate at 20-26, and at index 27 the XOR of bytes 8-26.
        /// </summary>
        public long SendPlaySoundYKOutInAndCar(byte DeviceAddr, byte P_Down, byte P_Up, String PlateNumber, Int32 RemainDays, byte InOutFlag)
        {
            byte[] PB = Plate2Byte(PlateNumber,0);
            byte[] DB = Days2Byte(RemainDays);
            byte[] buff = new byte[28];
            // Any odd flag picks sub-command 0x6B and any even flag picks 0x6A.
            InOutFlag %= 2;
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 21;
            buff[6] = 21;
            buff[7] = (byte)(0x6A+InOutFlag);
            DB.CopyTo(buff, 8);
            // Fixed filler for the rest of the value area after the four day digits.
            buff[12] = 0x41;
            buff[13] = 0x39;
            buff[14] = 0x39;
            buff[15] = 0x39;
            buff[16] = 0x3a;
            buff[17] = 0x39;
            buff[18] = 0x39;
            buff[19] = 0x39;
            PB.CopyTo(buff, 20);
            int Num = 0;
            // XOR over indices 8-26, which are the 19 bytes after the sub-command. The result goes
            // in the last byte.
            for (int i = 8; i < 27; i++)
            {
                Num ^= buff[i];
            }
            buff[27] = (byte)Num;
            return this.execCommand(buff);
        }

        /// <summary>
        /// Type below 17 sends the 0x68 frame, otherwise the 0x78 frame with an 8-byte plate.
        /// </summary>
        public long PlaySoundLSKCarNoAndDays(byte DeviceAddr, String PlateNumber, Int32 Type)
        {
            if (Type < 17)
            {
                return this.SendPlaySoundLSKCarNoAndDays(DeviceAddr, P_Down, P_Up, PlateNumber);
            }
            else
            {
                return this.PlaySound_New_LSKCarNoAndDays(DeviceAddr, P_Down, P_Up, PlateNumber);
            }
        }

        /// <summary>
        /// Sub-command 0x68 with the whole 12-byte value area set to 0xFF and only the plate
        /// filled, followed by the same 8-26 XOR checksum.
        /// </summary>
        public long SendPlaySoundLSKCarNoAndDays(byte DeviceAddr, byte P_Down, byte P_Up, String PlateNumber)
        {
            byte[] PB = Plate2Byte(PlateNumber,0);
            byte[] buff = new byte[28];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 21;
            buff[6] = 21;
            buff[7] = 0x68;
            buff[8] = 0xFF;
            buff[9] = 0xFF;
            buff[10] = 0xFF;
            buff[11] = 0xFF;
            buff[12] = 0xFF;
            buff[13] = 0xFF;
            buff[14] = 0xFF;
            buff[15] = 0xFF;
            buff[16] = 0xFF;
            buff[17] = 0xFF;
            buff[18] = 0xFF;
            buff[19] = 0xFF;
            PB.CopyTo(buff, 20);
            int Num = 0;
            for (int i = 8; i < 27; i++)
            {
                Num ^= buff[i];
            }
            buff[27] = (byte)Num;
            return this.execCommand(buff);
        }

        /// <summary>
        /// Type below 17 sends the 0x69 frame, otherwise the 0x79 frame. Both carry the money and
        /// the elapsed time.
        /// </summary>
        public long PlaySoundLSKCarTimeMoney(byte DeviceAddr, String PlateNumber, Int32 TimeVal, Int32 MoneyPv,Int32 Type)
        {
            if (Type < 17)
            {
                return this.SendPlaySoundLSKCarTimeMoney(DeviceAddr, P_Down, P_Up, PlateNumber, TimeVal, MoneyPv);
            }
            else
            {
                return this.PlaySound_New_LSKCarTimeMoney(DeviceAddr, P_Down, P_Up, PlateNumber, TimeVal, MoneyPv);
            }
        }

        /// <summary>
        /// Sub-command 0x69. Bytes 8-11 hold the amount from Moeny2Byte, 12-15 are 0xFF, and 16-19
        /// hold the elapsed time split into days, hours and minutes. TimeVal is divided by 60*24
        /// for days and by 60 for hours, so it is counted in minutes.
        /// </summary>
        public long SendPlaySoundLSKCarTimeMoney(byte DeviceAddr, byte P_Down, byte P_Up, String PlateNumber, Int32 TimeVal, Int32 MoneyPv)
        {
            byte[] PB = Plate2Byte(PlateNumber, 0);
            byte[] MB = Moeny2Byte(MoneyPv);
            byte[] buff = new byte[28];
            buff[0] =P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 21;
            buff[6] = 21;
            buff[7] = 0x69;
            MB.CopyTo(buff, 8);
            buff[12] = 0xFF;
            buff[13] = 0xFF;
            buff[14] = 0xFF;
            buff[15] = 0xFF;
            int iTemp;
            int Cword;
            // For TimeVal 18695: days = 12, giving "0012", read as hex 0x0012, sent as 0x00 0x12.
            // The remainder 1415 gives hour 23 and minute 35.
            int Days = TimeVal / (60 * 24);
            if (Days > 9999)
            {
                Days = 9999;
            }
            // Days are capped at 9999 so the BCD value still fits in two bytes.
            Cword = Convert.ToInt32(String.Format("{0:D04}", Days), 16);
            buff[16] = (byte)((Cword >> 8) & 0xff);
            buff[17] = (byte)(Cword & 0xff);
            TimeVal = TimeVal % (60 * 24);
            iTemp = TimeVal / 60;
            // The hour is sent in plain binary, so 23 becomes 0x17. Days and minutes use BCD.
            buff[18] = (byte)((iTemp) & 0xff);
            iTemp = TimeVal % 60;
            // Minutes go through the same decimal-to-hex trick as days, so 35 becomes 0x35.
            Cword = Convert.ToInt32(String.Format("{0:D02}", iTemp), 16);
            buff[19] = (byte)((Cword) & 0xff);
            PB.CopyTo(buff, 20);
            Cword = 0;
            iTemp = (int)8;
            for (; iTemp < 27; iTemp++)
            {
                Cword ^= buff[iTemp];
            }
            buff[27] = (byte)Cword;
            return this.execCommand(buff);
        }

        /// <summary>
        /// Sub-command 0xA3 with no value bytes.
        /// </summary>
        public long PlaySoundCarError(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0xA3;
            return this.execCommand(buff);
        }

        public long OpenEtc(byte DeviceAddr, byte Mode)
        {
            return this.OpenEtc(DeviceAddr,P_Down, P_Up, Mode);
        }

        /// <summary>
        /// Mode is reduced to 0 or 1, which also sets the frame length: 9 bytes for 0 and 8 bytes
        /// for 1. Mode 0 sends command 0x34 twice, 0x0C twice and 0x01 twice. Mode 1 sends the
        /// one-byte 0x3D frame with sub-command 0xC1.
        /// </summary>
        public long OpenEtc(byte DeviceAddr, byte P_Down, byte P_Up, byte Mode)
        {
            Mode %= 2;
            byte[] buff = new byte[9 - Mode];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            if (Mode == 0)
            {
                buff[3] = 0x34;
                buff[4] = 0x34;
                buff[5] = 0x0C;
                buff[6] = 0x0C;
                buff[7] = 0x01;
                buff[8] = 0x01;
            }
            else
            {
                buff[3] = 0x3D;
                buff[4] = 0x3D;
                buff[5] = 0x01;
                buff[6] = 0x01;
                buff[7] = 0xC1;
            }
            return this.execCommand(buff);
        }

        public long SetXsd(byte DeviceAddr, byte Mode)
        {
            return this.SetXsd(DeviceAddr, P_Down, P_Up, Mode);
        }

        /// <summary>
        /// Always broadcast to address 0xFF, whatever the DeviceAddr argument. Sub-command 0x60
        /// with a doubled flag byte: 0x55 pair for even Mode, 0xAA pair for odd Mode.
        /// </summary>
        public long SetXsd(byte DeviceAddr, byte P_Down, byte P_Up, byte Mode)
        {
            Mode %= 2;
            byte[] buff = new byte[10];
            buff[0] = P_Down;
            buff[1] = 0xFF;
            buff[2] = 0xFF;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x03;
            buff[6] = 0x03;
            buff[7] = 0x60;
            if (Mode == 0)
            {
                buff[8] = 0x55;
                buff[9] = 0x55;
            }
            else
            {
                buff[8] = 0xAA;
                buff[9] = 0xAA;
            }
            return this.execCommand(buff);
        }

        public long SetWelcomeInfo(byte DeviceAddr, byte Mode)
        {
            return this.SetWelcomeInfo(DeviceAddr, P_Down, P_Up, Mode);
        }

        /// <summary>
        /// Broadcast sub-command 0x67 with two flag pairs, each 0x55 or 0xAA. Mode 2 and Mode 3 mix
        /// the pairs in opposite orders.
        /// </summary>
        public long SetWelcomeInfo(byte DeviceAddr, byte P_Down, byte P_Up, byte Mode)
        {
            byte[] buff = new byte[12];
            buff[0] = P_Down;
            buff[1] = 0xFF;
            buff[2] = 0xFF;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x05;
            buff[6] = 0x05;
            buff[7] = 0x067;
            switch (Mode)
            {
                case 0:
                    buff[8] = 0x55;
                    buff[9] = 0x55;
                    buff[10] = 0x55;
                    buff[11] = 0x55;
                    break;

                case 1:
                    buff[8] = 0xAA;
                    buff[9] = 0xAA;
                    buff[10] = 0xAA;
                    buff[11] = 0xAA;
                    break;

                case 2:
                    buff[8] = 0x55;
                    buff[9] = 0x55;
                    buff[10] = 0xAA;
                    buff[11] = 0xAA;
                    break;

                case 3:
                    buff[8] = 0xAA;
                    buff[9] = 0xAA;
                    buff[10] = 0x55;
                    buff[11] = 0x55;
                    break;

                // Modes above 3 send the same bytes as Mode 0.
                default:
                    buff[8] = 0x55;
                    buff[9] = 0x55;
                    buff[10] = 0x55;
                    buff[11] = 0x55;
                    break;
            }
            return this.execCommand(buff);
        }

        /// <summary>
        /// Fixed one-byte prompt with sub-command 0x4D. The three methods after it follow the same
        /// pattern with 0x53, 0x4E and 0x4F.
        /// </summary>
        public long PlaySoundHaveNoCard(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x4d;
            return this.execCommand(buff);
        }

        public long PlaySoundReadCardValid(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x53;
            return this.execCommand(buff);
        }

        public long PlaySoundHandInCard(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x4E;
            return this.execCommand(buff);
        }

        public long PlaySoundForbidReadCard(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x4F;
            return this.execCommand(buff);
        }

        public long PlaySoundNoHandInFee(byte DeviceAddr)
        {
            return this.SendPlaySoundNoHandInFee(DeviceAddr, P_Down, P_Up);
        }

        public long SendPlaySoundNoHandInFee(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x54;
            return this.execCommand(buff);
        }

        public long PlaySoundTimeOut(byte DeviceAddr)
        {
            return this.SendPlaySoundTimeOut(DeviceAddr, P_Down, P_Up);
        }

        public long SendPlaySoundTimeOut(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x56;
            return this.execCommand(buff);
        }

        /// <summary>
        /// Fixed one-byte prompt with sub-command 0x58.
        /// </summary>
        public long PlaySoundReadCardPosInValid(byte DeviceAddr, byte P_Down, byte P_Up)
        {
            byte[] buff = new byte[8];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x01;
            buff[6] = 0x01;
            buff[7] = 0x58;
            return this.execCommand(buff);
        }

        public long SetTCSound(byte DeviceAddr, byte BgTime, byte EndTie, byte LevelIn, byte LevelOut)
        {
            return this.SetTCSound(DeviceAddr, P_Down, P_Up, BgTime, EndTie, LevelIn, LevelOut);
        }

        /// <summary>
        /// Broadcast command 0x88 doubled, then the four values as they are, then their XOR. There
        /// is no separate length field in this frame.
        /// </summary>
        public long SetTCSound(byte DeviceAddr, byte P_Down, byte P_Up, byte BgTime, byte EndTie, byte LevelIn, byte LevelOut)
        {
            byte[] buff = new byte[10];
            buff[0] = P_Down;
            buff[1] = 0xFF;
            buff[2] = 0xFF;
            buff[3] = 0x88;
            buff[4] = 0x88;
            buff[5] = BgTime;
            buff[6] = EndTie;
            buff[7] = LevelIn;
            buff[8] = LevelOut;
            // XOR of all four values. For example, 3, 1, 5, 5 gives 3 ^ 1 ^ 5 ^ 5 = 2.
            byte Num = (byte)(BgTime ^ EndTie);
            Num ^= (byte)(LevelIn ^ LevelOut);
            buff[9] = Num;
            return this.execCommand(buff);
        }

        public long OpenOrCloseTheDoor(byte DeviceAddr, byte Mode)
        {
            return this.OpenOrCloseTheDoor(DeviceAddr, P_Down, P_Up, Mode);
        }

        /// <summary>
        /// Command 0x8B doubled. Mode 0 sends the 0xAA pair and any other value sends the 0x55
        /// pair.
        /// </summary>
        public long OpenOrCloseTheDoor(byte DeviceAddr, byte P_Down, byte P_Up, byte Mode)
        {
            byte[] buff = new byte[7];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x8B;
            buff[4] = 0x8B;
            if (Mode == 0)
            {
                buff[5] = 0xAA;
                buff[6] = 0xAA;
            }
            else
            {
                buff[5] = 0x55;
                buff[6] = 0x55;
            }
            return this.execCommand(buff);
        }

        /// <summary>
        /// A Type of 17 or more reuses PlaySound_New_CzkOutHaveCarNo with flag 0. That sends
        /// sub-command 0x6C, fills the payment and time fields with 0xFF, and does not append the
        /// XOR checksum.
        /// </summary>
        public long PlaySoundCzkInHaveCarNo(byte DeviceAddr, String PlateNumber, Int32 RemainMoney, Int32 Type)
        {
            if (Type < 17)
            {
                return this.SendPlaySoundCzkInHaveCarNo(DeviceAddr, P_Down, P_Up, PlateNumber, RemainMoney);
            }
            else
            {
                return this.PlaySound_New_CzkOutHaveCarNo(DeviceAddr, P_Down, P_Up, PlateNumber, 0, RemainMoney, 0, 0);
            }
        }

        /// <summary>
        /// Sub-command 0x6C. The remaining amount goes at 8-11, the rest of the value area is 0xFF,
        /// the 7-byte plate is at 20-26, and the 8-26 XOR checksum is at 27.
        /// </summary>
        public long SendPlaySoundCzkInHaveCarNo(byte DeviceAddr, byte P_Down, byte P_Up, String PlateNumber, Int32 RemainMoney)
        {
            byte[] PB = Plate2Byte(PlateNumber, 0);
            byte[] RB = Moeny2Byte(RemainMoney);
            byte[] buff = new byte[28];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 21;
            buff[6] = 21;
            buff[7] = 0x6C;
            RB.CopyTo(buff, 8);
            buff[12] = 0xFF;
            buff[13] = 0xFF;
            buff[14] = 0xFF;
            buff[15] = 0xFF;
            buff[16] = 0xFF;
            buff[17] = 0xFF;
            buff[18] = 0xFF;
            buff[19] = 0xFF;
            PB.CopyTo(buff, 20);
            int Num = 0;
            for (int i = 8; i < 27; i++)
            {
                Num ^= buff[i];
            }
            buff[27] = (byte)Num;
            return this.execCommand(buff);
        }

        /// <summary>
        /// Type below 17 sends the 0x6D frame with a checksum. Otherwise flag 1 in
        /// PlaySound_New_CzkOutHaveCarNo sends 0x6D without one.
        /// </summary>
        public long PlaySoundCzkOutHaveCarNo(byte DeviceAddr, String PlateNumber,Int32 TimeVal, Int32 RemainMoney, Int32 PayMoney, Int32 Type)
        {
            if (Type < 17)
            {
                return this.SendPlaySoundCzkOutHaveCarNo(DeviceAddr, P_Down, P_Up, PlateNumber,TimeVal, RemainMoney, PayMoney);
            }
            else
            {
                return this.PlaySound_New_CzkOutHaveCarNo(DeviceAddr, P_Down, P_Up, PlateNumber, TimeVal, RemainMoney, PayMoney,1);
            }
        }

        /// <summary>
        /// Sub-command 0x6D. Remaining amount at 8-11, payment at 12-15, elapsed minutes as BCD
        /// days, a binary hour and BCD minutes at 16-19, the 7-byte plate at 20-26, and the XOR of
        /// 8-26 at 27.
        /// </summary>
        public long SendPlaySoundCzkOutHaveCarNo(byte DeviceAddr, byte P_Down, byte P_Up, String PlateNumber,Int32 TimeVal, Int32 RemainMoney, Int32 PayMoney)
        {
            byte[] RB = Moeny2Byte(RemainMoney);
            byte[] PB = Moeny2Byte(PayMoney);
            byte[] CB = Plate2Byte(PlateNumber, 0);
            byte[] buff = new byte[28];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 21;
            buff[6] = 21;
            buff[7] = 0x6D;
            RB.CopyTo(buff, 8);
            PB.CopyTo(buff, 12);
            int iTemp;
            int Cword;
            int Days = TimeVal / (60 * 24);
            if (Days > 9999)
            {
                Days = 9999;
            }
            Cword = Convert.ToInt32(String.Format("{0:D04}", Days), 16);
            buff[16] = (byte)((Cword >> 8) & 0xff);
            buff[17] = (byte)(Cword & 0xff);
            TimeVal = TimeVal % (60 * 24);
            iTemp = TimeVal / 60;
            buff[18] = (byte)((iTemp) & 0xff);
            iTemp = TimeVal % 60;
            Cword = Convert.ToInt32(String.Format("{0:D02}", iTemp), 16);
            buff[19] = (byte)((Cword) & 0xff);
            CB.CopyTo(buff, 20);
            Cword = 0;
            iTemp = (int)8;
            for (; iTemp < 27; iTemp++)
            {
                Cword ^= buff[iTemp];
            }
            buff[27] = (byte)Cword;
            return this.execCommand(buff);
        }

        public long PlaySound_New_LSKCarNoAndDays(byte DeviceAddr, byte P_Down, byte P_Up, String PlateNumber)
        {
            // NewFlag 1 makes the plate field 8 bytes, which fill indices 20-27. Index 27
            // therefore holds plate data, and this frame has no XOR byte.
            byte[] PB = Plate2Byte(PlateNumber,1);
            byte[] buff = new byte[28];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 21;
            buff[6] = 21;
            buff[7] = 0x78;
            buff[8] = 0xFF;
            buff[9] = 0xFF;
            buff[10] = 0xFF;
            buff[11] = 0xFF;
            buff[12] = 0xFF;
            buff[13] = 0xFF;
            buff[14] = 0xFF;
            buff[15] = 0xFF;
            buff[16] = 0xFF;
            buff[17] = 0xFF;
            buff[18] = 0xFF;
            buff[19] = 0xFF;
            PB.CopyTo(buff, 20);
            return this.execCommand(buff);
        }

        /// <summary>
        /// Sub-command 0x79, laid out like the 0x69 frame but with an 8-byte plate and no checksum
        /// byte.
        /// </summary>
        public long PlaySound_New_LSKCarTimeMoney(byte DeviceAddr, byte P_Down, byte P_Up, String PlateNumber, Int32 TimeVal, Int32 MoneyPv)
        {
            byte[] PB = Plate2Byte(PlateNumber, 1);
            byte[] MB = Moeny2Byte(MoneyPv);
            byte[] buff = new byte[28];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 21;
            buff[6] = 21;
            buff[7] = 0x79;
            MB.CopyTo(buff, 8);
            buff[12] = 0xFF;
            buff[13] = 0xFF;
            buff[14] = 0xFF;
            buff[15] = 0xFF;
            // A negative TimeVal is sent as four 0xFF bytes instead of being split into days,
            // hours and minutes.
            if (TimeVal >= 0)
            {
                int iTemp;
                int Cword;
                int Days = TimeVal / (60 * 24);
                if (Days > 9999)
                {
                    Days = 9999;
                }
                Cword = Convert.ToInt32(String.Format("{0:D04}", Days), 16);
                buff[16] = (byte)((Cword >> 8) & 0xff);
                buff[17] = (byte)(Cword & 0xff);
                TimeVal = TimeVal % (60 * 24);
                iTemp = TimeVal / 60;
                buff[18] = (byte)((iTemp) & 0xff);
                iTemp = TimeVal % 60;
                Cword = Convert.ToInt32(String.Format("{0:D02}", iTemp), 16);
                buff[19] = (byte)((Cword) & 0xff);
            }
            else
            {
                buff[16] = 0xFF;
                buff[17] = 0xFF;
                buff[18] = 0xFF;
                buff[19] = 0xFF;
            }
            PB.CopyTo(buff, 20);
            return this.execCommand(buff);
        }

        /// <summary>
        /// Sub-command 0x7A or 0x7B, picked by the parity of InOutFlag. It uses the same value area
        /// as the 0x6A frame, with an 8-byte plate in place of the checksum.
        /// </summary>
        public long PlaySound_New_YKOutInAndCar(byte DeviceAddr, byte P_Down, byte P_Up, String PlateNumber, Int32 RemainDays, byte InOutFlag)
        {
            byte[] PB = Plate2Byte(PlateNumber, 1);
            byte[] DB = Days2Byte(RemainDays);
            byte[] buff = new byte[28];
            InOutFlag %= 2;
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 21;
            buff[6] = 21;
            buff[7] = (byte)(0x7A + InOutFlag);
            DB.CopyTo(buff, 8);
            buff[12] = 0x41;
            buff[13] = 0x39;
            buff[14] = 0x39;
            buff[15] = 0x39;
            buff[16] = 0x3a;
            buff[17] = 0x39;
            buff[18] = 0x39;
            buff[19] = 0x39;
            PB.CopyTo(buff, 20);
            return this.execCommand(buff);
        }

        /// <summary>
        /// Shared builder for both card prompts in the new style. Flag 0 gives sub-command 0x6C
        /// with only the remaining amount. Flag 1 gives 0x6D with the payment and the elapsed time
        /// added. The plate uses the 7-byte form, and no checksum is written.
        /// </summary>
        public long PlaySound_New_CzkOutHaveCarNo(byte DeviceAddr,byte P_Down, byte P_Up, String PlateNumber,Int32 TimeVal, Int32 RemainMoney, Int32 PayMoney,int InOutFlag)
        {
            InOutFlag %= 2;
            byte[] RB = Moeny2Byte(RemainMoney);
            byte[] PB = Moeny2Byte(PayMoney);
            byte[] CB = Plate2Byte(PlateNumber, 0);
            byte[] buff = new byte[28];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 21;
            buff[6] = 21;
            buff[7] = (byte)(0x6C + InOutFlag);
            RB.CopyTo(buff, 8);
            // Only the outgoing form carries payment and time. The incoming form fills those eight
            // bytes with 0xFF.
            if (InOutFlag > 0)
            {
                PB.CopyTo(buff, 12);
                int iTemp;
                int Cword;
                int Days = TimeVal / (60 * 24);
                if (Days > 9999)
                {
                    Days = 9999;
                }
                Cword = Convert.ToInt32(String.Format("{0:D04}", Days), 16);
                buff[16] = (byte)((Cword >> 8) & 0xff);
                buff[17] = (byte)(Cword & 0xff);
                TimeVal = TimeVal % (60 * 24);
                iTemp = TimeVal / 60;
                buff[18] = (byte)((iTemp) & 0xff);
                iTemp = TimeVal % 60;
                Cword = Convert.ToInt32(String.Format("{0:D02}", iTemp), 16);
                buff[19] = (byte)((Cword) & 0xff);
            }
            else
            {
                buff[12] = 0xFF;
                buff[13] = 0xFF;
                buff[14] = 0xFF;
                buff[15] = 0xFF;
                buff[16] = 0xFF;
                buff[17] = 0xFF;
                buff[18] = 0xFF;
                buff[19] = 0xFF;
            }
            CB.CopyTo(buff, 20);
            return this.execCommand(buff);
        }

        /// <summary>
        /// Broadcast sub-command 0x71. Bytes 8-9 carry the ShowPlaye flag and 10-11 the PalySound
        /// flag: 0xAA pair when the argument is 0, 0x55 pair otherwise. The frame always starts
        /// with the P_Down field.
        /// </summary>
        public long PlayAndShowCarNo(byte PalySound, byte ShowPlaye, byte DeviceAddr)
        {
            byte[] buff = new byte[12];
            buff[0] = P_Down;
            buff[1] = 0xFF;
            buff[2] = 0xFF;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x05;
            buff[6] = 0x05;
            buff[7] = 0x71;
            if (ShowPlaye == 0)
            {
                buff[8] = 0xAA;
                buff[9] = 0xAA;
            }
            else
            {
                buff[8] = 0x55;
                buff[9] = 0x55;
            }
            if (PalySound == 0)
            {
                buff[10] = 0xAA;
                buff[11] = 0xAA;
            }
            else
            {
                buff[10] = 0x55;
                buff[11] = 0x55;
            }
            return this.execCommand(buff);
        }

        /// <summary>
        /// Sub-command 0x61 with a byte count at 8, up to 250 ANSI text bytes, and their XOR. The
        /// doubled length is text + 3, which counts the sub-command, the count byte and the
        /// checksum. For 10 text bytes the frame is 20 bytes long.
        /// </summary>
        public long LoadAdvertisement(String ADDataStr, byte DeviceAddr)
        {
            byte[] bt = Encoding.Default.GetBytes(ADDataStr);
            int i = bt.Length;
            // Longer text is cut to its first 250 encoded bytes, which keeps the length byte at
            // most 253.
            if (i > 250)
            {
                i = 250;
            }
            byte[] buff = new byte[i + 10];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = (byte)(i + 3);
            buff[6] = buff[5];
            buff[7] = 0x61;
            buff[8] = (byte)i;
            int Num = 0;
            int j;
            for (j = 0; j < i; j++)
            {
                buff[j + 9] = bt[j];
                Num ^= bt[j];
            }
            // After the loop j equals the copied count, so the checksum lands right after the
            // text.
            buff[j + 9] =(byte)(Num);
            return this.execCommand(buff);
        }

        /// <summary>
        /// Sub-command 0x62 with the fixed data 55 55 AA AA.
        /// </summary>
        public long ClearAdvertisement(byte DeviceAddr)
        {
            byte[] buff = new byte[12];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x3D;
            buff[4] = 0x3D;
            buff[5] = 0x05;
            buff[6] = 0x05;
            buff[7] = 0x62;
            buff[8] = 0x55;
            buff[9] = 0x55;
            buff[10] = 0xAA;
            buff[11] = 0xAA;
            return this.execCommand(buff);
        }

        /// <summary>
        /// Command 0x41 doubled, one length byte, up to 250 text bytes and their XOR. After that
        /// come two BCD date triples (year minus 2000, month, day) and the XOR of those six bytes.
        /// The buffer is text + 14 bytes long.
        /// </summary>
        public long LoadRemain_LEDInfo(String DataStr, byte DeviceAddr)
        {
            byte[] bt = Encoding.Default.GetBytes(DataStr);
            int i = bt.Length;
            if (i > 250)
            {
                i = 250;
            }
            byte[] buff = new byte[i + 14];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x41;
            buff[4] = 0x41;
            // Unlike the 0x3D frames, this length is written once and counts only the text bytes.
            buff[5] = (byte)i;
            int Num = 0;
            int j;
            for (j = 0; j < i; j++)
            {
                buff[j + 6] = bt[j];
                Num ^= bt[j];
            }
            buff[j + 6] =(byte)(Num);

            Num = 0;
            // The first date is one month before the current local time. The second is one month
            // after it, since AddMonths(2) is applied to the already shifted date.
            DateTime Date_Today = DateTime.Now.AddMonths(-1);
            String Str;

            int iTemp = Date_Today.Year - 2000;
            Str = iTemp.ToString();
            // Decimal printed and read back as hex gives BCD, so day 9 becomes 0x09 and month 11
            // becomes 0x11.
            buff[j + 7] = (byte)((Convert.ToInt32(Str, 16)) & 0xff);
            Num ^= buff[j + 7];

            iTemp = Date_Today.Month;
            Str = iTemp.ToString();
            buff[j + 8] = (byte)(Convert.ToInt32(Str, 16));
            Num ^= buff[j + 8];

            iTemp = Date_Today.Day;
            Str = iTemp.ToString();
            buff[j + 9] = (byte)(Convert.ToInt32(Str, 16));
            Num ^= buff[j + 9];

            Date_Today = Date_Today.AddMonths(2);
            iTemp = Date_Today.Year - 2000;
            Str = iTemp.ToString();
            buff[j + 10] = (byte)((Convert.ToInt32(Str, 16)) & 0xff);
            Num ^= buff[j + 10];

            iTemp = Date_Today.Month;
            Str = iTemp.ToString();
            buff[j + 11] = (byte)(Convert.ToInt32(Str, 16));
            Num ^= buff[j + 11];

            Str = Date_Today.Day.ToString();
            buff[j + 12] = (byte)(Convert.ToInt32(Str, 16));
            Num ^= buff[j + 12];

            // This checksum covers only the six date bytes, separate from the text checksum
            // written earlier.
            buff[j + 13] =(byte)(Num);
            return this.execCommand(buff);
        }

        /// <summary>
        /// A fixed frame in the same layout as LoadRemain_LEDInfo: length 3, three data bytes,
        /// their XOR 0x61 at index 9, then six fixed bytes in the two date-triple positions, with
        /// their XOR of 0 at index 16.
        /// </summary>
        public long ClearRemain_LEDInfo(byte DeviceAddr)
        {
            byte[] buff = new byte[17];
            buff[0] = P_Down;
            buff[1] = DeviceAddr;
            buff[2] = DeviceAddr;
            buff[3] = 0x41;
            buff[4] = 0x41;
            buff[5] = 0x03;
            buff[6] = 0x63;
            buff[7] = 0x6A;
            buff[8] = 0x68;
            buff[9] = 0x61;
            buff[10] = 0x11;
            buff[11] = 0x01;
            buff[12] = 0x01;
            buff[13] = 0x11;
            buff[14] = 0x01;
            buff[15] = 0x01;
            buff[16] = 0x00;
            return this.execCommand(buff);
        }

    }
}
