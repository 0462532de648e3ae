namespace Net_Videos
{
    /// <summary>
    /// One list entry handed to IVideoNetMng.Net_AddOneWhiteList / Net_DeleteOneWhiteList. No
    /// manager here reads a field of it, so it holds none.
    /// </summary>
    public class BlackWhiteInfoList
    {
    }

    /// <summary>
    /// The recogniser's plate result carried in TH_PlateResultImage. Nothing reads it, so it holds
    /// no fields.
    /// </summary>
    public struct TH_PlateResult
    {
    }
}
