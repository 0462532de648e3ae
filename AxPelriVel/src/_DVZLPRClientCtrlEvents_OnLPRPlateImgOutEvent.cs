/*
 * Holds an imagePath, an ip and a short resultType; the constructor stores the three values as
 * passed, without checking the path.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEvent
    {
        public string imagePath;
        public string ip;
        public short resultType;
        
        public _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEvent(string imagePath, 
        string ip, 
        short resultType)
        {
            this.imagePath = imagePath;
            this.ip = ip;
            this.resultType = resultType;
        }
    }
}
