/*
 * Each method turns a byte array into one fixed-layout structure by copying its leading bytes into
 * a preallocated unmanaged block and marshaling that block back into a new managed object. Every
 * structure type has a static template instance, used only to measure its native size, and one
 * HGlobal block of that size, allocated once when the class is first touched. A lock per method
 * keeps two threads from overwriting the same block between the copy and the read. FreeHGlobal
 * releases the blocks and zeroes their pointers, so it has to come after the last conversion.
 */
using static DallaVia.IPNC_SDK;
using System;
using System.Runtime.InteropServices;

namespace DallaVia.Sdk_F
{
    public class ByteToStruct
    {
        /// <summary>
        /// The template exists only so Marshal.SizeOf can measure the native size. Static
        /// initializers run in textual order, so it is created before the block below is sized from
        /// it.
        /// </summary>
        private static TS_SnapResult snapResult=new TS_SnapResult();
        /// <summary>
        /// Allocated once and reused by every call, never resized, so bytes beyond the structure
        /// size are never looked at.
        /// </summary>
        private static IntPtr structPtr = Marshal.AllocHGlobal(Marshal.SizeOf(snapResult));
        /// <summary>
        /// Copies exactly SizeOf bytes from index 0. With a 64-byte layout, a 100-byte array
        /// contributes bytes 0 to 63 and the rest is ignored, while a 40-byte array makes
        /// Marshal.Copy throw before anything is read. Callers get a boxed struct that they cast
        /// back to TS_SnapResult.
        /// </summary>
        public static Object ByteToSnapResult(byte[] bytes)
        {
            // The lock covers both the copy and the read. Without it, a second caller could
            // overwrite the shared block in between, and the first caller would get a mix of two
            // records. String literals are interned, so every lock on the same text is the same
            // lock.
            lock ("snapLock")
            {
                Marshal.Copy(bytes, 0, structPtr, Marshal.SizeOf(snapResult));
                // PtrToStructure builds a new object, so the returned value does not change when
                // the next call reuses the block.
                return Marshal.PtrToStructure(structPtr, typeof(TS_SnapResult));
            }
        }

        private static White_List_SDK.OffLineRecord_Ex offLineRecord = new White_List_SDK.OffLineRecord_Ex();
        private static IntPtr structPtr_offLine = Marshal.AllocHGlobal(Marshal.SizeOf(offLineRecord));
        /// <summary>
        /// Same copy-then-marshal steps as ByteToSnapResult, but on its own block and lock, so
        /// offline-record and snapshot conversions do not wait on each other.
        /// </summary>
        public static Object ByteToOffLineRecord(byte[] bytes)
        {
            lock ("offLineLock")
            {
                Marshal.Copy(bytes, 0, structPtr_offLine, Marshal.SizeOf(offLineRecord));
                return Marshal.PtrToStructure(structPtr_offLine, typeof(White_List_SDK.OffLineRecord_Ex));
            }
        }

        private static COPYDATASTRUCT copyData = new COPYDATASTRUCT();
        private static IntPtr structPtr_copyData = Marshal.AllocHGlobal(Marshal.SizeOf(copyData));
        /// <summary>
        /// Reads the COPYDATASTRUCT layout from the start of the array through its own block; input
        /// shorter than that layout throws.
        /// </summary>
        public static Object ByteToCopyData(byte[] bytes)
        {
            lock ("copyDataLock")
            {
                Marshal.Copy(bytes, 0, structPtr_copyData, Marshal.SizeOf(copyData));
                return Marshal.PtrToStructure(structPtr_copyData, typeof(COPYDATASTRUCT));
            }
        }

        private static DeviceStatus_S deviceStatus = new DeviceStatus_S();
        private static IntPtr structPtr_deviceStatus = Marshal.AllocHGlobal(Marshal.SizeOf(deviceStatus));
        /// <summary>
        /// Device status bytes go through a dedicated block and lock, like the other conversions.
        /// </summary>
        public static Object ByteToDeviceStatus(byte[] bytes)
        {
            lock ("deviceStatusLock")
            {
                Marshal.Copy(bytes, 0, structPtr_deviceStatus, Marshal.SizeOf(deviceStatus));
                return Marshal.PtrToStructure(structPtr_deviceStatus, typeof(DeviceStatus_S));
            }
        }

        private static White_List_SDK.payload_man_get_charge_one_record_ex chargeRecord = new White_List_SDK.payload_man_get_charge_one_record_ex();
        private static IntPtr structPtr_chargeRecord = Marshal.AllocHGlobal(Marshal.SizeOf(chargeRecord));
        /// <summary>
        /// Locks on the same literal text as ByteToChargeRuleRecord, so charge-record and
        /// charge-rule conversions wait on each other even though they write to different blocks.
        /// </summary>
        public static Object ByteToChargeRecord(byte[] bytes)
        {
            lock ("chargeRecordLock")
            {
                Marshal.Copy(bytes, 0, structPtr_chargeRecord, Marshal.SizeOf(chargeRecord));
                return Marshal.PtrToStructure(structPtr_chargeRecord, typeof(White_List_SDK.payload_man_get_charge_one_record_ex));
            }
        }

        private static White_List_SDK.payload_man_get_parking_one_record_ex parkingRecord = new White_List_SDK.payload_man_get_parking_one_record_ex();
        private static IntPtr structPtr_parkingRecord = Marshal.AllocHGlobal(Marshal.SizeOf(parkingRecord));
        /// <summary>
        /// Parking records use their own block; the array must hold at least the structure's native
        /// size.
        /// </summary>
        public static Object ByteToParkingRecord(byte[] bytes)
        {
            lock ("parkingRecordLock")
            {
                Marshal.Copy(bytes, 0, structPtr_parkingRecord, Marshal.SizeOf(parkingRecord));
                return Marshal.PtrToStructure(structPtr_parkingRecord, typeof(White_List_SDK.payload_man_get_parking_one_record_ex));
            }
        }

        private static S_IPNC_Dev_Itc_Msg devItc = new S_IPNC_Dev_Itc_Msg();
        private static IntPtr structPtr_Itc = Marshal.AllocHGlobal(Marshal.SizeOf(devItc));
        /// <summary>
        /// Converts into S_IPNC_Dev_Itc_Msg through structPtr_Itc under its own lock.
        /// </summary>
        public static Object ByteToDevItc(byte[] bytes)
        {
            lock ("devItcLock")
            {
                Marshal.Copy(bytes, 0, structPtr_Itc, Marshal.SizeOf(devItc));
                return Marshal.PtrToStructure(structPtr_Itc, typeof(S_IPNC_Dev_Itc_Msg));
            }
        }

        private static payload_man_remote_485_touchuan_req touChuanReq = new payload_man_remote_485_touchuan_req();
        private static IntPtr structPtr_touChuanReq = Marshal.AllocHGlobal(Marshal.SizeOf(touChuanReq));
        /// <summary>
        /// A lock text that starts with digits is still just an interned string, so only calls
        /// locking on this exact text are serialized.
        /// </summary>
        public static Object ByteTo485TouChuanMsg(byte[] bytes)
        {
            lock ("485TouChuanLock")
            {
                Marshal.Copy(bytes, 0, structPtr_touChuanReq, Marshal.SizeOf(touChuanReq));
                return Marshal.PtrToStructure(structPtr_touChuanReq, typeof(payload_man_remote_485_touchuan_req));
            }
        }

        private static White_List_SDK.payload_man_set_database_one_record whilteRecord = new White_List_SDK.payload_man_set_database_one_record();
        private static IntPtr structPtr_whiteRecord = Marshal.AllocHGlobal(Marshal.SizeOf(whilteRecord));
		
		/// <summary>
		/// Public 1024-byte block handed out as a raw pointer. Anyone writing to it must stay
		/// within 1024 bytes, and after FreeHGlobal releases it and zeroes the field, no holder may
		/// use it.
		/// </summary>
		public static IntPtr reqMsgPtr = Marshal.AllocHGlobal(1024);
        public static Object ByteToWhiteRecord(byte[] bytes)
        {
            lock ("whiteRecordLock")
            {
                // The size comes from the whilteRecord template, so the spelling of the field name
                // does not matter as long as it is the same field.
                Marshal.Copy(bytes, 0, structPtr_whiteRecord, Marshal.SizeOf(whilteRecord));
                return Marshal.PtrToStructure(structPtr_whiteRecord, typeof(White_List_SDK.payload_man_set_database_one_record));
            }
        }

        private static White_List_SDK.payload_man_delete_record deleteWhilteRecord = new White_List_SDK.payload_man_delete_record();
        private static  IntPtr structPtr_deleteWhiteRecord = Marshal.AllocHGlobal(Marshal.SizeOf(deleteWhilteRecord));
        /// <summary>
        /// Delete requests are read from the front of the array exactly like the other record
        /// types.
        /// </summary>
        public static Object ByteToDeleteWhiteRecord(byte[] bytes)
        {
            lock ("deleteWhiteRecordLock")
            {
                Marshal.Copy(bytes, 0, structPtr_deleteWhiteRecord, Marshal.SizeOf(deleteWhilteRecord));
                return Marshal.PtrToStructure(structPtr_deleteWhiteRecord, typeof(White_List_SDK.payload_man_delete_record));
            }
        }

        private static White_List_SDK.blackWhiteListInfo blackRecord = new White_List_SDK.blackWhiteListInfo();
        private static IntPtr structPtr_blackRecord = Marshal.AllocHGlobal(Marshal.SizeOf(blackRecord));
        /// <summary>
        /// Fills a blackWhiteListInfo from the array using its own block and lock.
        /// </summary>
        public static Object ByteToBlackWhiteRecord(byte[] bytes)
        {
            lock ("blackWhiteRecordLock")
            {
                Marshal.Copy(bytes, 0, structPtr_blackRecord, Marshal.SizeOf(blackRecord));
                return Marshal.PtrToStructure(structPtr_blackRecord, typeof(White_List_SDK.blackWhiteListInfo));
            }
        }

        private static White_List_SDK.payload_man_charge_rule chargeRule = new White_List_SDK.payload_man_charge_rule();
        private static IntPtr structPtr_chargeRule = Marshal.AllocHGlobal(Marshal.SizeOf(chargeRule));
        /// <summary>
        /// Uses its own block but the chargeRecordLock text, which it shares with
        /// ByteToChargeRecord.
        /// </summary>
        public static Object ByteToChargeRuleRecord(byte[] bytes)
        {
            lock ("chargeRecordLock")
            {
                Marshal.Copy(bytes, 0, structPtr_chargeRule, Marshal.SizeOf(chargeRule));
                return Marshal.PtrToStructure(structPtr_chargeRule, typeof(White_List_SDK.payload_man_charge_rule));
            }
        }

        private static payload_man_online_guding_car_open_door_req openDoor = new payload_man_online_guding_car_open_door_req();
        private static IntPtr structPtr_openDoor = Marshal.AllocHGlobal(Marshal.SizeOf(openDoor));
        /// <summary>
        /// Fixed-car open-gate requests are marshaled through structPtr_openDoor. The lock keeps
        /// concurrent requests from overlapping in that block.
        /// </summary>
        public static Object ByteToOpenDoor(byte[] bytes)
        {

            lock ("openDoorLock")
            {
                Marshal.Copy(bytes, 0, structPtr_openDoor, Marshal.SizeOf(openDoor));
                return Marshal.PtrToStructure(structPtr_openDoor, typeof(payload_man_online_guding_car_open_door_req));
            }
        }

        private static payload_man_online_linshi_car_open_door_req tempOpenDoor = new payload_man_online_linshi_car_open_door_req();
        private static IntPtr structPtr_tempOpenDoor = Marshal.AllocHGlobal(Marshal.SizeOf(tempOpenDoor));
        /// <summary>
        /// Same steps as ByteToOpenDoor, but with the temporary-car request layout and a separate
        /// block and lock.
        /// </summary>
        public static Object ByteToTempOpenDoor(byte[] bytes)
        {

            lock ("tempOpenDoorLock")
            {
                Marshal.Copy(bytes, 0, structPtr_tempOpenDoor, Marshal.SizeOf(tempOpenDoor));
                return Marshal.PtrToStructure(structPtr_tempOpenDoor, typeof(payload_man_online_linshi_car_open_door_req));
            }
        }

        /// <summary>
        /// Each statement pair frees a block only when its pointer is nonzero and then zeroes the
        /// pointer, so calling this twice frees nothing twice. It takes none of the conversion
        /// locks, so it must run only when no conversion is in progress. No conversion may be
        /// called afterwards, because its copy would target a zero pointer.
        /// </summary>
        public static void FreeHGlobal()
        {
            // The if guards only the free. The assignment after the semicolon is a separate
            // statement and always runs.
            if (structPtr != default) Marshal.FreeHGlobal(structPtr); structPtr = IntPtr.Zero;
            if (structPtr_offLine != default) Marshal.FreeHGlobal(structPtr_offLine); structPtr_offLine = IntPtr.Zero;
            if (structPtr_copyData != default) Marshal.FreeHGlobal(structPtr_copyData); structPtr_copyData = IntPtr.Zero;
            if (structPtr_deviceStatus != default) Marshal.FreeHGlobal(structPtr_deviceStatus); structPtr_deviceStatus = IntPtr.Zero;
            if (structPtr_chargeRecord != default) Marshal.FreeHGlobal(structPtr_chargeRecord); structPtr_chargeRecord = IntPtr.Zero;
            if (structPtr_parkingRecord != default) Marshal.FreeHGlobal(structPtr_parkingRecord); structPtr_parkingRecord = IntPtr.Zero;
            if (structPtr_Itc != default) Marshal.FreeHGlobal(structPtr_Itc); structPtr_Itc = IntPtr.Zero;
            if (structPtr_touChuanReq != default) Marshal.FreeHGlobal(structPtr_touChuanReq); structPtr_touChuanReq = IntPtr.Zero;

            if (structPtr_whiteRecord != default) Marshal.FreeHGlobal(structPtr_whiteRecord); structPtr_whiteRecord = IntPtr.Zero;
            if (structPtr_deleteWhiteRecord != default) Marshal.FreeHGlobal(structPtr_deleteWhiteRecord); structPtr_deleteWhiteRecord = IntPtr.Zero;
            if (structPtr_blackRecord != default) Marshal.FreeHGlobal(structPtr_blackRecord); structPtr_blackRecord = IntPtr.Zero;
            if (structPtr_chargeRule != default) Marshal.FreeHGlobal(structPtr_chargeRule); structPtr_chargeRule = IntPtr.Zero;
            // reqMsgPtr is public, so any copy of it that a caller keeps stops being valid here,
            // even though the field itself is reset.
            if (reqMsgPtr != default) Marshal.FreeHGlobal(reqMsgPtr); reqMsgPtr = IntPtr.Zero;
            if (structPtr_openDoor != default) Marshal.FreeHGlobal(structPtr_openDoor); structPtr_openDoor = IntPtr.Zero;
            if (structPtr_tempOpenDoor != default) Marshal.FreeHGlobal(structPtr_tempOpenDoor); structPtr_tempOpenDoor = IntPtr.Zero;
        }
    }
}
