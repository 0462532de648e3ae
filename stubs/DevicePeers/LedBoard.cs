/*
 * Stand-in for an LED display board on the network (a plain board, no vendor's). It listens at the
 * address it is started with, on the board port of the program's LED protocols (27001), and answers
 * over TCP the frames 021's LedTCSmallProtocolMng sends through LedTcpSmallProtocolMng (and 017's
 * LedTcpProtocolMng), the way TcpSocketNetMng reads the answers:
 *  - display frames (FF FE A5, address, command, flag, 2-byte length, data, CRC16) are answered
 *    5A FE FF, command, status, 2-byte length, data, CRC16: status 0 (done), or 1 when the frame's
 *    CRC is wrong; the address read (0x02) answers the board's address, 1;
 *  - voice, advert and settings frames (led by P_Down, A5) are answered P_Up (B5) "00".
 * It logs each text it is sent: the area texts of the area, remaining-space and program frames
 * (0x0B, 0x0C, 0x0D), the advert (0x61) and the remaining-days text (0x41); other commands by
 * number. Texts are read in the code page the program writes them in (Encoding.Default).
 * It also answers the device search of the LED_Search_SDK stand-in: the address read, broadcast by
 * UDP to the board port, gets the same answer, sent from the board's own address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Net_Devices;

namespace DevicePeers
{
    static class LedBoard
    {
        public const int BoardPort = 27001;
        const byte BoardAddress = 1;
        const byte ReadAddress = 0x02;
        const byte P_Down = 0xA5;
        static readonly byte[] P_UpDone = { 0xB5, 0x30, 0x30 };

        public static void Serve(Socket client)
        {
            List<byte> pending = new List<byte>();
            byte[] buffer = new byte[4096];
            int count;
            while ((count = client.Receive(buffer)) > 0)
            {
                pending.AddRange(buffer.Take(count));
                byte[] answer;
                while ((answer = take(pending)) != null)
                {
                    client.Send(answer);
                }
            }
        }

        /// <summary>
        /// The answer to the first whole frame in pending (taken out of it), or null while none is
        /// whole. A display frame is whole at its length; any other frame is what has arrived, as
        /// the program sends one frame and waits for its answer.
        /// </summary>
        static byte[] take(List<byte> pending)
        {
            if (pending.Count >= 8 && pending[0] == 0xFF && pending[1] == 0xFE && pending[2] == 0xA5)
            {
                int total = 8 + (pending[6] << 8) + pending[7] + 2;
                if (pending.Count < total)
                {
                    return null;
                }
                byte[] frame = pending.Take(total).ToArray();
                pending.RemoveRange(0, total);
                return display(frame);
            }
            if (pending.Count > 0 && pending[0] == P_Down)
            {
                byte[] frame = pending.ToArray();
                pending.Clear();
                logSoundFrame(frame);
                return P_UpDone;
            }
            if (pending.Count >= 8 || (pending.Count > 0 && pending[0] != 0xFF))
            {
                Program.Log("not a board frame: {0}", Program.Hex(pending.ToArray(), pending.Count));
                pending.Clear();
            }
            return null;
        }

        static byte[] display(byte[] frame)
        {
            byte command = frame[4];
            byte[] check = Commu_Funs.CmdDataAddCRC16(frame.Take(frame.Length - 2).ToArray());
            bool crcRight = check[check.Length - 2] == frame[frame.Length - 2] && check[check.Length - 1] == frame[frame.Length - 1];
            byte[] data = frame.Skip(8).Take(frame.Length - 10).ToArray();
            switch (command)
            {
                case 0x0B:
                case 0x0C:
                    logAreas(command, data, 0);
                    break;
                case 0x0D:
                    logAreas(command, data, 22);   // after the program header
                    break;
                default:
                    Program.Log("display command 0x{0:X2}", command);
                    break;
            }
            return Answer(command, (byte)(crcRight ? 0 : 1), command == ReadAddress ? new[] { BoardAddress } : new byte[0]);
        }

        /// <summary>5A FE FF, command, status, length, data and the CRC16 of all after the header.</summary>
        public static byte[] Answer(byte command, byte status, byte[] data)
        {
            List<byte> answer = new List<byte> { 0x5A, 0xFE, 0xFF, command, status, (byte)(data.Length >> 8), (byte)data.Length };
            answer.AddRange(data);
            byte[] checkedPart = answer.Skip(3).ToArray();
            answer.AddRange(LedCalcCRC.Get_CRC16(checkedPart, checkedPart.Length));
            return answer.ToArray();
        }

        /// <summary>
        /// The area blocks from data[at]: a count, then per area its 2-byte length, number, layout
        /// and, from byte 19, the 2-byte text length and the text.
        /// </summary>
        static void logAreas(byte command, byte[] data, int at)
        {
            int pos = at + 1;
            for (int i = 0; at < data.Length && i < data[at] && pos + 21 <= data.Length; i++)
            {
                int textLength = (data[pos + 19] << 8) + data[pos + 20];
                Program.Log("0x{0:X2} area {1}: {2}", command, data[pos + 2], Encoding.Default.GetString(data, pos + 21, Math.Min(textLength, data.Length - pos - 21)));
                pos += 2 + (data[pos] << 8) + data[pos + 1];
            }
        }

        /// <summary>
        /// P_Down, address twice, then 0x3D twice, the length twice and the sub-command (0x61 the
        /// advert: its length at 8, the text from 9), or 0x41 twice and the text length at 5 (the
        /// remaining-days text from 6).
        /// </summary>
        static void logSoundFrame(byte[] frame)
        {
            if (frame.Length > 9 && frame[3] == 0x3D && frame[7] == 0x61)
            {
                Program.Log("0x61 advert: {0}", Encoding.Default.GetString(frame, 9, Math.Min(frame[8], frame.Length - 9)));
            }
            else if (frame.Length > 6 && frame[3] == 0x41)
            {
                Program.Log("0x41 text: {0}", Encoding.Default.GetString(frame, 6, Math.Min(frame[5], frame.Length - 6)));
            }
            else
            {
                Program.Log("voice/settings command {0}", Program.Hex(frame, Math.Min(frame.Length, 8)));
            }
        }

        /// <summary>
        /// Answers the address read broadcast by UDP to the board port, from the board's address.
        /// Boards on this machine share the port for broadcasts (ReuseAddress).
        /// </summary>
        public static void StartSearchAnswer(IPAddress address, int port)
        {
            UdpClient search = new UdpClient();
            search.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            search.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            UdpClient reply = new UdpClient(new IPEndPoint(address, 0));
            new Thread(() =>
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] frame = search.Receive(ref from);
                    if (frame.Length == 10 && frame[0] == 0xFF && frame[1] == 0xFE && frame[2] == 0xA5 && frame[4] == ReadAddress)
                    {
                        byte[] answer = Answer(ReadAddress, 0, new[] { BoardAddress });
                        reply.Send(answer, answer.Length, from);
                        Program.Log("search from {0} answered", from);
                    }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
