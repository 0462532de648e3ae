/*
 * Handler signature taking the sender and the TCP receive argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnTcpServerRecvEvent e);
}
