/*
 * Declares sequential-layout structs matching Windows SetupAPI device and interface records, so
 * they can be marshaled to native calls.
 */
using System.Runtime.InteropServices;

namespace Db_Models
{
    #region 结构体

    [StructLayout(LayoutKind.Sequential)]
    public struct SP_INTERFACE_DEVICE_DATA
    {
        public int cbSize;
        public GUID InterfaceClassGuid;
        public int Flags;
        public int Reserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SP_DEVICE_INTERFACE_DETAIL_DATA
    {
        public int cbSize;

        /// <summary>
        /// The path is inlined as exactly 255 bytes, so the marshaled struct has a fixed size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] DevicePath;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SP_INTERFACE_DEVICE_DATA_64
    {
        /// <summary>
        /// Unlike SP_INTERFACE_DEVICE_DATA, cbSize is a long here, which shifts later field offsets
        /// and the total size.
        /// </summary>
        public long cbSize;
        public GUID InterfaceClassGuid;
        public int Flags;
        public int Reserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SP_DEVINFO_DATA
    {
        public int cbSize;
        public GUID ClassGuid;
        public int DevInst;
        public int Reserved;
    }

    #endregion 结构体
}
