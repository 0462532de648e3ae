/*
 * Stand-in for the cloud-pay server that Tcc_CloudPayMng keeps a link to (the PayServerIp and
 * PayServerPort settings) when BolinkPay is on. The program sends it JSON text: the exit fee of a
 * car (upload_price) and, with BarPay or CcbPay on, a scanned pay code (cloud_barpay). No driver
 * ever pays through it: it logs what it gets and sends no paid notice (outpark), so the exit dialog
 * takes the fee as it does without the cloud.
 */
using System.Net.Sockets;
using System.Text;

namespace DevicePeers
{
    static class CloudPayServer
    {
        public static void Serve(Socket client)
        {
            byte[] buffer = new byte[8192];
            int count;
            while ((count = client.Receive(buffer)) > 0)
            {
                Program.Log("got {0}", Encoding.UTF8.GetString(buffer, 0, count));
            }
        }
    }
}
