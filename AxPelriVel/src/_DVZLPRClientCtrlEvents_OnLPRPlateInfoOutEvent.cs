/*
 * Carries one plate result with twelve values: license, color and ip strings, an int time and
 * eight shorts. The constructor assigns each argument to its same-named public field with no
 * validation or conversion.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEvent
    {
        /// <summary>
        /// Fields are public and writable, so one handler can change them before later subscribers
        /// on the same delegate read the same object.
        /// </summary>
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
        public string ip;
        public short resultType;
        
        /// <summary>
        /// Same parameter order as the offline and Ex plate events minus imgPath, which those carry
        /// between carColor and ip.
        /// </summary>
        public _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEvent(string license, 
        string color, 
        short colorIndex, 
        short nType, 
        short confidence, 
        short bright, 
        short nDirection, 
        int time, 
        short carBright, 
        short carColor, 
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
            this.ip = ip;
            this.resultType = resultType;
        }
    }
}
