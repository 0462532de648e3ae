/*
 * Handler signature taking the sender and the serial data argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEvent e);
}
