/*
 * Declares P/Invoke entry points into the native TWParkDev.dll for a payment device: TWOpen
 * connects by IP and port and fills devId, which the other per-device calls take as their first
 * argument.
 */
using System;
using System.Runtime.InteropServices;

namespace EPayClient.sdk
{
    /*
     TWParkDev 接口
     */
    public class TWParkDev
    {
        /// <summary>
        /// devId is passed by ref so the native side can write the new handle into it.
        /// </summary>
        [DllImport("TWParkDev.dll")]
        public static extern int TWOpen(
                      string strDeviceIp,
                      int port,
                      IntPtr structPtr,
                      ref int devId);

        [DllImport("TWParkDev.dll")]
        public static extern int TWClose(int devId);
        [DllImport("TWParkDev.dll")]
        public static extern string TWGetLastErrorDesc
            ();
        [DllImport("TWParkDev.dll")]
        public static extern string TWGetDevErrorDesc(int devId);
        [DllImport("TWParkDev.dll")]
        public static extern int TWGetStatus(int devId, ref int status,
                                      ref int iCloudStatus);
        /// <summary>
        /// size is passed by ref so the native call can update it along with the buffer at
        /// structPtr.
        /// </summary>
        [DllImport("TWParkDev.dll")]
        public static extern int TWGetSerialNum(int devId, IntPtr structPtr,
                                         ref int size);
        [DllImport("TWParkDev.dll")]
        public static extern int TWGetAppVersion(int devId, IntPtr structPtr,
                                          ref int size);
        /// <summary>
        /// With no CharSet given, string arguments such as ip and gateway are marshaled as ANSI.
        /// </summary>
        [DllImport("TWParkDev.dll")]
        public static extern int TWSetIPInfo(int devId, string ip, int port,
                                      string gateway, string mask);
        /// <summary>
        /// Passes the amount, plate, color and a timeout, plus a buffer pointer whose size goes by
        /// ref.
        /// </summary>
        [DllImport("TWParkDev.dll")]
        public static extern int TWScanAndPay(int devId, int imoney, string
        pLincense, int color, IntPtr structPtr, ref int size, int timeout);
        [DllImport("TWParkDev.dll")]
        public static extern int TWRefund(int devId, string pNumber,
                                   int timeout);
        [DllImport("TWParkDev.dll")]
        public static extern int TWReset(int devId);
        [DllImport("TWParkDev.dll")]
        public static extern int TWSetVolume(int p_iDevID, int nVolume,
                                      int nVehicleInduction);
        [DllImport("TWParkDev.dll")]
        public static extern int TWCancel(int p_iDevID);
        /// <summary>
        /// Takes no device id, unlike the calls above.
        /// </summary>
        [DllImport("TWParkDev.dll")]
        public static extern void TWDestroy();

    }
}
