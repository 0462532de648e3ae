/*
 * Turns the control's search callback into a .NET event: each __NEtLedDisplay callback packs its
 * six arguments into one event object and passes it to the owning AxNEtLedDisplay.
 */
using System.Runtime.InteropServices;
using TCPIPLedDisplay;

namespace AxTCPIPLedDisplay
{
	[ClassInterface(ClassInterfaceType.None)]
	public class AxNEtLedDisplayEventMulticaster : __NEtLedDisplay
	{
		private AxNEtLedDisplay parent;

		public AxNEtLedDisplayEventMulticaster(AxNEtLedDisplay parent)
		{
			this.parent = parent;
		}

		public virtual void SearchIPCallBack(string devIp, string mask, string gateStr, int port, string otherStr, string macStr)
		{
			__NEtLedDisplay_SearchIPCallBackEvent e = new __NEtLedDisplay_SearchIPCallBackEvent(devIp, mask, gateStr, port, otherStr, macStr);
			// The parent is the sender, so handlers see the hosting control rather than this
			// multicaster.
			parent.RaiseOnSearchIPCallBack(parent, e);
		}
	}
}
