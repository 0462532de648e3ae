/*
 * Carries one offline plate record: license, color, imgPath and ip strings, an int time and eight
 * shorts. The constructor copies all thirteen arguments into public fields in declaration order,
 * with no conversion or checks, so a null string or a negative short reaches handlers as given.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEvent
    {
        public string license;
        public string color;
        public short colorIndex;
        public short nType;
        public short confidence;
        public short bright;
        public short nDirection;
        /// <summary>
        /// Stored as the raw int passed in; no date conversion happens here.
        /// </summary>
        public int time;
        public short carBright;
        public short carColor;
        public string imgPath;
        public string ip;
        public short resultType;
        
        public _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEvent(string license, 
        string color, 
        short colorIndex, 
        short nType, 
        short confidence, 
        short bright, 
        short nDirection, 
        int time, 
        short carBright, 
        short carColor, 
        string imgPath, 
        string ip, 
        short resultType)
        {
            this.license = license;
            this.color = color;
            this.colorIndex = colorIndex;
            this.nType = nType;
            this.confidence = confidence;
            this.bright = bright;
            this.nDirection = nDirection;
            this.time = time;
            this.carBright = carBright;
            this.carColor = carColor;
            this.imgPath = imgPath;
            this.ip = ip;
            this.resultType = resultType;
        }
    }
}
