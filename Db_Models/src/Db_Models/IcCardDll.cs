/*
 * Declares structs whose only job is to match native memory layouts for interop: a GUID split into
 * inline byte arrays of 4, 2, 2 and 8 elements (16 bytes in all), plus HID device attribute and
 * capability records. None of them has logic. Whether marshalling lines up depends entirely on
 * field order, field types and the SizeConst counts.
 */
using System;
using System.Runtime.InteropServices;

namespace Db_Models
{   
    #region 使用WGA头文件
    public struct GUID
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public System.Byte[] Data1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public System.Byte[] Data2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public System.Byte[] Data3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public System.Byte[] Data4;
    }
    #endregion

    #region 使用NeuStarIC_Driver头文件
    public struct HIDD_ATTRIBUTES
    {
        /// <summary>
        /// Size is a 32-bit int and the three IDs are 16-bit, matching the native field widths.
        /// Changing any of these types shifts the offset of every later field.
        /// </summary>
        public int Size;
        public ushort VendorID;
        public ushort ProductID;
        public ushort VersionNumber;
    }

    /// <summary>
    /// The fields are in native declaration order and must not be reordered. Reserved must be
    /// exactly 17 shorts for the struct size to match.
    /// </summary>
    public struct HIDP_CAPS
    {
        public short Usage;
        public short UsagePage;
        public short InputReportByteLength;
        public short OutputReportByteLength;
        public short FeatureReportByteLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public short[] Reserved;
        public short NumberLinkCollectionNodes;
        public short NumberInputButtonCaps;
        public short NumberInputValueCaps;
        public short NumberInputDataIndices;
        public short NumberOutputButtonCaps;
        public short NumberOutputValueCaps;
        public short NumberOutputDataIndices;
        public short NumberFeatureButtonCaps;
        public short NumberFeatureValueCaps;
        public short NumberFeatureDataIndices;
    }
    #endregion
}
