/*
 * Declares four callback signatures, each taking a string csID first, then event arguments, except
 * TCPClientDisConnected4PulseEventHandler, which takes an int uid.
 */
namespace NetWork.TCP
{
    public delegate void TCPMessageReceivedEventHandler(string csID, TCPMessageReceivedEventArgs args);
    public delegate void TCPClientConnectedEventHandler(string csID,TCPClientConnectedEventArgs args);
    public delegate void TCPClientDisConnectedEventHandler(string csID,TCPClientDisConnectedEventArgs args);
    public delegate void TCPClientDisConnected4PulseEventHandler(string csID, int uid);
}
