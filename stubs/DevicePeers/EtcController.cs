/*
 * Stand-in for a lane's ETC controller (the road-side unit's controller), which Tcc_ETCPayMng
 * connects to at the lane's EtcIP on the ETCServerPort setting when IsEnableETCPay is on. Frames
 * are 55 AA, frame number, data length (2 bytes, low byte first), command, data, and the XOR of all
 * bytes after the marker. It sends a heartbeat (F0) every 3 seconds, which the program answers (E0)
 * and needs at least every 10, and acknowledges trade control (C6: 01 start, 00 stop) with E6 and
 * the same control byte. No vehicle with an on-board unit ever comes to this lane, so it reports
 * none (F1) and no ETC payment is ever made: the exit dialog takes the fee as it does without ETC.
 * Every frame it gets is logged.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace DevicePeers
{
    static class EtcController
    {
        const byte TradeControl = 0xC6;
        const byte TradeControlAnswer = 0xE6;
        const byte Heart = 0xF0;

        public static void Serve(Socket client)
        {
            byte number = 0;
            using (Timer heart = new Timer(delegate
            {
                try
                {
                    send(client, number++, Heart, new byte[0]);
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                }
            }, null, 0, 3000))
            {
                byte[] buffer = new byte[1024];
                int count;
                while ((count = client.Receive(buffer)) > 0)
                {
                    Program.Log("got {0}", Program.Hex(buffer, count));
                    // The program sends one frame at a time: command at 5, data from 6.
                    if (count >= 8 && buffer[5] == TradeControl)
                    {
                        send(client, buffer[2], TradeControlAnswer, new[] { buffer[6] });
                    }
                }
            }
        }

        static void send(Socket client, byte number, byte command, byte[] data)
        {
            List<byte> frame = new List<byte> { 0x55, 0xAA, number, (byte)data.Length, (byte)(data.Length >> 8), command };
            frame.AddRange(data);
            byte xor = 0;
            for (int i = 2; i < frame.Count; i++)
            {
                xor ^= frame[i];
            }
            frame.Add(xor);
            lock (client)
            {
                client.Send(frame.ToArray());
            }
        }
    }
}
