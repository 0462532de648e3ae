/*
 * Holds an lprHandle, the recvData text and an int dataLen; the constructor stores dataLen as
 * passed without comparing it to recvData.Length.
 */
namespace AxPelriVel
{
    public class _DVZLPRClientCtrlEvents_OnTcpServerRecvEvent
    {
        public int lprHandle;
        public string recvData;
        public int dataLen;
        
        public _DVZLPRClientCtrlEvents_OnTcpServerRecvEvent(int lprHandle, 
        string recvData, 
        int dataLen)
        {
            this.lprHandle = lprHandle;
            this.recvData = recvData;
            this.dataLen = dataLen;
        }
    }
}
