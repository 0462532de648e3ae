/*
 * Stand-ins for the devices and servers a lane talks to over sockets, each a plain peer that
 * answers the program's own protocol (see each class's head): started with the peer's kind and the
 * address to listen on, and for the ETC controller and the cloud-pay server the port, as the
 * program's settings name them. Each logs to standard output what it is sent.
 *
 *   mono DevicePeers.exe led 127.0.0.5 [port]      an LED board (port 27001 by default)
 *   mono DevicePeers.exe etc 127.0.0.1 port        the lane's ETC controller (EtcIP, ETCServerPort)
 *   mono DevicePeers.exe cloudpay 127.0.0.1 port   the cloud-pay server (PayServerIp, PayServerPort)
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DevicePeers
{
    static class Program
    {
        static int Main(string[] args)
        {
            IPAddress address;
            if (args.Length < 2 || !IPAddress.TryParse(args[1], out address))
            {
                Console.Error.WriteLine("usage: DevicePeers.exe led|etc|cloudpay address [port]");
                return 2;
            }
            int port = args.Length > 2 ? int.Parse(args[2]) : LedBoard.BoardPort;
            switch (args[0])
            {
                case "led":
                    LedBoard.StartSearchAnswer(address, port);
                    Serve(address, port, "LED board", LedBoard.Serve);
                    break;
                case "etc":
                    Serve(address, port, "ETC controller", EtcController.Serve);
                    break;
                case "cloudpay":
                    Serve(address, port, "cloud-pay server", CloudPayServer.Serve);
                    break;
                default:
                    Console.Error.WriteLine("unknown peer " + args[0]);
                    return 2;
            }
            return 0;
        }

        /// <summary>Accepts connections at address:port and serves each on its own thread.</summary>
        static void Serve(IPAddress address, int port, string name, Action<Socket> serve)
        {
            TcpListener listener = new TcpListener(address, port);
            listener.Start();
            Log("{0} stand-in listening on {1}:{2}", name, address, port);
            while (true)
            {
                Socket client = listener.AcceptSocket();
                Log("connected: {0}", client.RemoteEndPoint);
                new Thread(() =>
                {
                    try
                    {
                        serve(client);
                    }
                    catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ObjectDisposedException)
                    {
                    }
                    client.Close();
                    Log("closed");
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>One line of the log on standard output, with the time.</summary>
        public static void Log(string format, params object[] args)
        {
            lock (typeof(Program))
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + string.Format(format, args));
            }
        }

        /// <summary>Uppercase hex of the bytes, as the program's own logs write frames.</summary>
        public static string Hex(byte[] data, int count)
        {
            return BitConverter.ToString(data, 0, count).Replace("-", "");
        }
    }
}
