/*
 * Handler signature taking the sender and the plate image argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEvent e);
}
