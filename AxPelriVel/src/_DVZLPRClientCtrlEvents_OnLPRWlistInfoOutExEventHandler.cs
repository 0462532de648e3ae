/*
 * Handler signature taking the sender and the extended list argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEvent e);
}
