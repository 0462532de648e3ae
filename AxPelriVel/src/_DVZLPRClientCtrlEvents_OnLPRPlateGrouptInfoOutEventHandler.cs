/*
 * Handler signature taking the sender and the paired exit/entry argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEvent e);
}
