/*
 * Handler signature taking the sender and the common-notify argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEvent e);
}
