using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.Devices
{
    /// <summary>
    /// A stand-in of stubs/DevicePeers run as its own process, as README starts it (mono
    /// DevicePeers.exe kind address [port]), keeping the lines it logs.
    /// </summary>
    public sealed class DevicePeer : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public DevicePeer(params string[] args)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(DevicePeer).Assembly.Location), "DevicePeers.exe");
            process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = Encoding.Default
                }
            };
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null)
                    lock (lines)
                        lines.Add(e.Data);
            };
            process.Start();
            process.BeginOutputReadLine();
            Assert.True(Logged("listening"), "stand-in " + string.Join(" ", args) + " did not start");
        }

        /// <summary>A port nothing listens on now.</summary>
        public static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        /// <summary>
        /// Waits (taking this thread's window messages meanwhile) until a logged line holds each
        /// of the texts.
        /// </summary>
        public bool Logged(params string[] texts)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < end)
            {
                lock (lines)
                    if (lines.Any(line => texts.All(line.Contains)))
                        return true;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>How often the pattern (a regular expression) stands in the logged lines.</summary>
        public int Count(string pattern)
        {
            lock (lines)
                return lines.Sum(line => Regex.Matches(line, pattern).Count);
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }
}
