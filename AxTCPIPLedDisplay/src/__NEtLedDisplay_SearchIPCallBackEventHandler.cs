/*
 * Sets the handler signature for search results: a sender and the found device's details.
 */
namespace AxTCPIPLedDisplay
{
	public delegate void __NEtLedDisplay_SearchIPCallBackEventHandler(object sender, __NEtLedDisplay_SearchIPCallBackEvent e);
}
