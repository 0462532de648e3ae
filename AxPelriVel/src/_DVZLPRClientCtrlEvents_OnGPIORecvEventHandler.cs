/*
 * Handler shape for the GPIO receive event: a sender plus one argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnGPIORecvEvent e);
}
