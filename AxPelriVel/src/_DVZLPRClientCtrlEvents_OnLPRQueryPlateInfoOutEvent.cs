/*
 * Carries a queried plate record: the thirteen offline-style fields followed by an int plateID,
 * making fourteen arguments. The constructor assigns each to its same-named public field, leaving
 * any validation to callers and handlers.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEvent
    {
        public string license;
        public string color;
        public short colorIndex;
        public short nType;
        public short confidence;
        public short bright;
        public short nDirection;
        /// <summary>
        /// Kept as the raw int given; no conversion to a date happens in this class.
        /// </summary>
        public int time;
        public short carBright;
        public short carColor;
        public string imgPath;
        public string ip;
        public short resultType;
        /// <summary>
        /// Appended after resultType, so both time and plateID are ints here; a caller swapping
        /// them gets no compiler error.
        /// </summary>
        public int plateID;
        
        public _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEvent(string license, 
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
        short resultType, 
        int plateID)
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
            this.plateID = plateID;
        }
    }
}
