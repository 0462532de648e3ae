/*
 * Carries data received on a serial channel: two int handles, the recvData text and an ip; the
 * constructor stores all four as passed.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEvent
    {
        public int lSerialHandle;
        public string recvData;
        public string ip;
        public int lHandle;
        
        public _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEvent(int lSerialHandle, 
        string recvData, 
        string ip, 
        int lHandle)
        {
            this.lSerialHandle = lSerialHandle;
            this.recvData = recvData;
            this.ip = ip;
            this.lHandle = lHandle;
        }
    }
}
