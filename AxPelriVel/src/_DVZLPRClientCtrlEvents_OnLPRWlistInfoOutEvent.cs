/*
 * Holds one list entry: lVehicleID and lCustomerID ints, plate, strOverdule and customer strings,
 * and three bools, all copied one to one by the constructor into public fields.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEvent
    {
        public int lVehicleID;
        public string strPlateID;
        public bool bEnable;
        /// <summary>
        /// Kept as an unparsed string; bool flags such as bUsingTimeSeg are not checked against it.
        /// </summary>
        public string strOverdule;
        public bool bUsingTimeSeg;
        public bool bAlarm;
        public string strPlateCode;
        public int lCustomerID;
        public string strCustomerName;
        public string strCustomerCode;
        
        /// <summary>
        /// Two int and three bool parameters are interleaved with strings; the bool arguments in
        /// particular are easy to swap without a compiler error.
        /// </summary>
        public _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEvent(int lVehicleID, 
        string strPlateID, 
        bool bEnable, 
        string strOverdule, 
        bool bUsingTimeSeg, 
        bool bAlarm, 
        string strPlateCode, 
        int lCustomerID, 
        string strCustomerName, 
        string strCustomerCode)
        {
            this.lVehicleID = lVehicleID;
            this.strPlateID = strPlateID;
            this.bEnable = bEnable;
            this.strOverdule = strOverdule;
            this.bUsingTimeSeg = bUsingTimeSeg;
            this.bAlarm = bAlarm;
            this.strPlateCode = strPlateCode;
            this.lCustomerID = lCustomerID;
            this.strCustomerName = strCustomerName;
            this.strCustomerCode = strCustomerCode;
        }
    }
}
