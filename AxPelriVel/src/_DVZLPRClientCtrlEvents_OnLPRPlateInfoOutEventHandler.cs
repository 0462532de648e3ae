/*
 * Handler signature taking the sender and the plate info argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEvent e);
}
