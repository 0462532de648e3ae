/*
 * Handler signature taking the sender and the offline plate argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEvent e);
}
