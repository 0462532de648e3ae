/*
 * Handler signature taking the sender and the list entry argument object.
 */
namespace AxPelriVel
{
    public delegate void _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler(object sender, 
    _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEvent e);
}
