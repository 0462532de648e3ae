/*
 * Holds an ip string and a short nNotify code; the constructor stores both exactly as passed,
 * including a null ip.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEvent
    {
        public string ip;
        public short nNotify;
        
        public _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEvent(string ip, 
        short nNotify)
        {
            this.ip = ip;
            this.nNotify = nNotify;
        }
    }
}
