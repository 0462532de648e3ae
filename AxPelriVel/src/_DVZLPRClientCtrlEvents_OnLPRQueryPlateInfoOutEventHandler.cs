/*
 * Handler signature taking the sender and the query plate argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEvent e);
}
