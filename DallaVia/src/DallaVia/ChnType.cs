/*
 * Stream/channel numbers UserControlVideo_G passes to the IPNC camera SDK. The secondary video is
 * the 720x400 stream (IPNC_SDK.STREAM_TYPE 2); the overlay channel is the algorithm's drawing
 * layer, asked for the detection region and direction.
 */
namespace DallaVia
{
    public enum ChnType
    {
        CHN_SECONDARY_VIDEO = 2,
        CHN_OVERLAY = 3
    }
}
