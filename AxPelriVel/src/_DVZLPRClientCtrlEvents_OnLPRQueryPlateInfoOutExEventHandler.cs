/*
 * Handler signature taking the sender and the extended query argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEvent e);
}
