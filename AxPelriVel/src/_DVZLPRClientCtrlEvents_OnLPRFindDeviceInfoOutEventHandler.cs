/*
 * Handler signature taking the sender and the found-device argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEvent e);
}
