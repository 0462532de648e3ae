/*
 * Pairs two plate records, one exit-side and one entry-side, plus an int lprHandle and a short
 * recordType, into a single argument object. Each side has eleven matching fields: IP, Name, SN,
 * License, Color and PlateTime as strings, DGType, PlateType, Confidence and ResultType as shorts,
 * and an int PlateID. The constructor copies all twenty-four arguments into the same-named public
 * fields and does nothing else.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEvent
    {
        public string exitIP;
        public string exitName;
        public string exitSN;
        public short exitDGType;
        public string exitLicense;
        public string exitColor;
        public short exitPlateType;
        public short exitConfidence;
        public int exitPlateID;
        /// <summary>
        /// Plate times arrive as strings and are kept unparsed, on both the exit and the entry
        /// side.
        /// </summary>
        public string exitPlateTime;
        public short exitResultType;
        public string entryIP;
        public string entryName;
        public string entrySN;
        public short entryDGType;
        public string entryLicense;
        public string entryColor;
        public short entryPlateType;
        public short entryConfidence;
        public int entryPlateID;
        public string entryPlateTime;
        public short entryResultType;
        public int lprHandle;
        public short recordType;
        
        /// <summary>
        /// Order is all exit arguments, then all entry arguments, then lprHandle and recordType;
        /// because each side has the same types in the same order, passing entry values in the exit
        /// slots compiles without error, so named arguments are the safer way to call this
        /// constructor.
        /// </summary>
        public _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEvent(string exitIP, 
        string exitName, 
        string exitSN, 
        short exitDGType, 
        string exitLicense, 
        string exitColor, 
        short exitPlateType, 
        short exitConfidence, 
        int exitPlateID, 
        string exitPlateTime, 
        short exitResultType, 
        string entryIP, 
        string entryName, 
        string entrySN, 
        short entryDGType, 
        string entryLicense, 
        string entryColor, 
        short entryPlateType, 
        short entryConfidence, 
        int entryPlateID, 
        string entryPlateTime, 
        short entryResultType, 
        int lprHandle, 
        short recordType)
        {
            this.exitIP = exitIP;
            this.exitName = exitName;
            this.exitSN = exitSN;
            this.exitDGType = exitDGType;
            this.exitLicense = exitLicense;
            this.exitColor = exitColor;
            this.exitPlateType = exitPlateType;
            this.exitConfidence = exitConfidence;
            this.exitPlateID = exitPlateID;
            this.exitPlateTime = exitPlateTime;
            this.exitResultType = exitResultType;
            this.entryIP = entryIP;
            this.entryName = entryName;
            this.entrySN = entrySN;
            this.entryDGType = entryDGType;
            this.entryLicense = entryLicense;
            this.entryColor = entryColor;
            this.entryPlateType = entryPlateType;
            this.entryConfidence = entryConfidence;
            this.entryPlateID = entryPlateID;
            this.entryPlateTime = entryPlateTime;
            this.entryResultType = entryResultType;
            this.lprHandle = lprHandle;
            this.recordType = recordType;
        }
    }
}
