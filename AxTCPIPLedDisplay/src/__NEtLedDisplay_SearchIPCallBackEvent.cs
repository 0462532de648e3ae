/*
 * Holds one discovered display's network settings in public fields, which the constructor fills
 * once in argument order before the object is handed to search-callback subscribers.
 */
namespace AxTCPIPLedDisplay
{
	public class __NEtLedDisplay_SearchIPCallBackEvent
	{
		public string devIp;

		public string mask;

		public string gateStr;

		public int port;

		public string otherStr;

		public string macStr;

		public __NEtLedDisplay_SearchIPCallBackEvent(string devIp, string mask, string gateStr, int port, string otherStr, string macStr)
		{
			this.devIp = devIp;
			this.mask = mask;
			this.gateStr = gateStr;
			this.port = port;
			this.otherStr = otherStr;
			this.macStr = macStr;
		}
	}
}
