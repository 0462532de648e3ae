/*
 * Handler signature taking the sender and the Ex plate argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEvent e);
}
