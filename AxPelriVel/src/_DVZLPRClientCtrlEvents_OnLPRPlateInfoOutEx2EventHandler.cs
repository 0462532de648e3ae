/*
 * Handler signature taking the sender and the Ex2 plate argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2Event e);
}
