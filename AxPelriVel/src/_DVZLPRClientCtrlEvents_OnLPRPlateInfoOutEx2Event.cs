/*
 * Extends the plate result with imgPath, imgPlatePath, four plateLeft/Top/Right/Bottom shorts and
 * a string plateTime, and holds an int plateID where the other plate events hold an int time. The
 * constructor copies all nineteen arguments into matching public fields and nothing more.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2Event
    {
        public string license;
        public string color;
        public short colorIndex;
        public short nType;
        public short confidence;
        public short bright;
        public short nDirection;
        /// <summary>
        /// Fills the int slot after nDirection that time fills in the sibling plate events.
        /// </summary>
        public int plateID;
        public short carBright;
        public short carColor;
        public string imgPath;
        /// <summary>
        /// These four shorts are stored independently; nothing here checks that plateLeft &lt;=
        /// plateRight or plateTop &lt;= plateBottom, so a handler must not assume that order.
        /// </summary>
        public short plateLeft;
        public short plateTop;
        public short plateRight;
        public short plateBottom;
        /// <summary>
        /// Second path string, separate from imgPath; both are kept as passed and may be null.
        /// </summary>
        public string imgPlatePath;
        public string plateTime;
        public string ip;
        public short resultType;
        
        public _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2Event(string license, 
        string color, 
        short colorIndex, 
        short nType, 
        short confidence, 
        short bright, 
        short nDirection, 
        int plateID, 
        short carBright, 
        short carColor, 
        string imgPath, 
        short plateLeft, 
        short plateTop, 
        short plateRight, 
        short plateBottom, 
        string imgPlatePath, 
        string plateTime, 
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
            this.plateID = plateID;
            this.carBright = carBright;
            this.carColor = carColor;
            this.imgPath = imgPath;
            this.plateLeft = plateLeft;
            this.plateTop = plateTop;
            this.plateRight = plateRight;
            this.plateBottom = plateBottom;
            this.imgPlatePath = imgPlatePath;
            this.plateTime = plateTime;
            this.ip = ip;
            this.resultType = resultType;
        }
    }
}
