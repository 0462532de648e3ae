/*
 * Message codes of the IPNC camera SDK that UserControlVideo_G uses and IPNC_SDK.cs does not hold.
 * The WM_COPYDATA kinds are the SDK's own numbering (NET_SDK_DLL_MSG); the barrier payload kinds sit
 * beside the RS-485 pass-through kind 0x3b that LedTCSmallProtocolMng sends; the ITC message kind is
 * the value 3 that the other SetItcInfo call passes.
 */
namespace DallaVia
{
    public static partial class IPNC_SDK
    {
        public enum IPNC_DEV_ITC_MSG
        {
            IPNC_DEV_ITC_MSG_SNAP_RESULT = NET_SDK_DLL_MSG.NET_SDK_DLL_MSG_SNAP_RESULT,
            IPNC_DEV_ITC_MSG_DEVICE_STATUS_RESULT = NET_SDK_DLL_MSG.NET_SDK_DLL_MSG_DEVICE_STATUS,
            PAYLOAD_MSGTYPE_REMOTE_CTRL_BARRIER = 0x39,
            PAYLOAD_MSGTYPE_REMOTE_CTRL_ALL_BARRIER = 0x3a,
            PAYLOAD_MSGTYPE_REMOTE_485_TOUCHUAN = 0x3b
        }

        public enum IPNC_API_USER_MSGTYPE
        {
            BUSINESS_MSGTYPE_ITC = 3
        }

        public enum IPNC_PATH_DRAW_WNDTYPE
        {
            IPNC_PATH_DRAWTYPE_COIL = 1
        }
    }
}
