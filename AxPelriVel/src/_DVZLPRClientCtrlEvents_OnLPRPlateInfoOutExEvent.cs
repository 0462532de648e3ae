/*
 * Holds a plate result with the same thirteen fields, types and constructor order as the offline
 * plate event, so both can be filled from the same values. The constructor only copies arguments
 * into public fields.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEvent
    {
        public string license;
        public string color;
        public short colorIndex;
        public short nType;
        public short confidence;
        public short bright;
        public short nDirection;
        public int time;
        public short carBright;
        public short carColor;
        /// <summary>
        /// Stored without checking that it is non-empty or that a file exists there.
        /// </summary>
        public string imgPath;
        public string ip;
        public short resultType;
        
        /// <summary>
        /// Five shorts from colorIndex to nDirection come in a row, so misplacing one of them still
        /// compiles; check the order against the field list.
        /// </summary>
        public _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEvent(string license, 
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
