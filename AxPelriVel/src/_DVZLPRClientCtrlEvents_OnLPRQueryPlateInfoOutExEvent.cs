/*
 * Extends the queried plate record with a plateDateTime string, giving fifteen arguments that the
 * constructor copies into public fields one to one. Both the int time and the string plateDateTime
 * are kept, and nothing here checks that they agree.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEvent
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
        public string imgPath;
        public string ip;
        public short resultType;
        public int plateID;
        /// <summary>
        /// Stored as text exactly as received; parsing it, and dealing with null or an empty
        /// string, is left to the handler.
        /// </summary>
        public string plateDateTime;
        
        /// <summary>
        /// Argument order matches the query plate event with plateDateTime added last, so code
        /// building one from the other can pass the same values plus one more.
        /// </summary>
        public _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEvent(string license, 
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
        int plateID, 
        string plateDateTime)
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
            this.plateDateTime = plateDateTime;
        }
    }
}
