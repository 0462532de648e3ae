/*
 * Bundles an address string and four ints for one found-device report; the constructor assigns
 * each parameter to its same-named public field without validation.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEvent
    {
        public string szIPAddr;
        public int usPort1;
        public int usPort2;
        public int sL;
        public int sH;
        
        /// <summary>
        /// All four trailing parameters are int, so swapped arguments compile without any error.
        /// </summary>
        public _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEvent(string szIPAddr, 
        int usPort1, 
        int usPort2, 
        int sL, 
        int sH)
        {
            this.szIPAddr = szIPAddr;
            this.usPort1 = usPort1;
            this.usPort2 = usPort2;
            this.sL = sL;
            this.sH = sH;
        }
    }
}
