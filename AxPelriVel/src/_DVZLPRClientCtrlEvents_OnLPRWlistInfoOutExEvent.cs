/*
 * Extended list entry with fourteen fields: the Wlist fields plus bEnableTM, bEnableOverdule,
 * strTMEnable and strPlateComment. The constructor copies each argument into its public field and
 * enforces no relation between the flags and the strings beside them.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEvent
    {
        public int lVehicleID;
        public string strPlateID;
        public bool bEnable;
        /// <summary>
        /// bEnableTM and bEnableOverdule sit beside strTMEnable and strOverdule, but nothing here
        /// ties a flag to whether its string is null or empty.
        /// </summary>
        public bool bEnableTM;
        public bool bEnableOverdule;
        public string strTMEnable;
        public string strOverdule;
        public bool bUsingTimeSeg;
        public bool bAlarm;
        public string strPlateCode;
        public string strPlateComment;
        public int lCustomerID;
        public string strCustomerName;
        public string strCustomerCode;
        
        /// <summary>
        /// Five bools appear among the first nine parameters, so a reordered call can compile while
        /// setting the wrong flags; named arguments avoid that.
        /// </summary>
        public _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEvent(int lVehicleID, 
        string strPlateID, 
        bool bEnable, 
        bool bEnableTM, 
        bool bEnableOverdule, 
        string strTMEnable, 
        string strOverdule, 
        bool bUsingTimeSeg, 
        bool bAlarm, 
        string strPlateCode, 
        string strPlateComment, 
        int lCustomerID, 
        string strCustomerName, 
        string strCustomerCode)
        {
            this.lVehicleID = lVehicleID;
            this.strPlateID = strPlateID;
            this.bEnable = bEnable;
            this.bEnableTM = bEnableTM;
            this.bEnableOverdule = bEnableOverdule;
            this.strTMEnable = strTMEnable;
            this.strOverdule = strOverdule;
            this.bUsingTimeSeg = bUsingTimeSeg;
            this.bAlarm = bAlarm;
            this.strPlateCode = strPlateCode;
            this.strPlateComment = strPlateComment;
            this.lCustomerID = lCustomerID;
            this.strCustomerName = strCustomerName;
            this.strCustomerCode = strCustomerCode;
        }
    }
}
