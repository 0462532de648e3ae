/*
 * Carries three integers for a GPIO receive handler; the constructor copies each argument into its
 * same-named public field unchanged.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnGPIORecvEvent
    {
        public int handle;
        public int nGPIOId;
        public int nVal;
        
        public _DVZLPRClientCtrlEvents_OnGPIORecvEvent(int handle, 
        int nGPIOId, 
        int nVal)
        {
            this.handle = handle;
            this.nGPIOId = nGPIOId;
            this.nVal = nVal;
        }
    }
}
