/*
 * Turns each SearchIPCallBack call from the LED control's event interface into an event on the
 * owning AxLEDDisplay, packing the six arguments into one event object.
 */
using AxHost = System.Windows.Forms.AxHost;
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using NetLedDisplay;

namespace AxNetLedDisplay
{
    /// <summary>
    ///Receives the control's events and relays SearchIPCallBack to the parent AxLEDDisplay.
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxLEDDisplayEventMulticaster : __LEDDisplay
	{
        ///// member variable that records the parent 
		private AxLEDDisplay parent;
		
        
        ///// <summary>
        ///// Constructor, takes a "parent" of  AxLEDDisplay type.
		///// </summary>
        public AxLEDDisplayEventMulticaster(AxLEDDisplay parent)
		{
			// Every relayed callback goes to this one parent, fixed at construction.
			this.parent = parent;
		}
		
		//relayevent
        public virtual void SearchIPCallBack(System.String devIp, System.String mask, System.String gateStr, System.Int32 port, System.String otherStr, System.String macStr) {
			__LEDDisplay_SearchIPCallBackEvent e = new __LEDDisplay_SearchIPCallBackEvent(devIp, mask, gateStr, port, otherStr, macStr);
			// The parent is passed as sender, so handlers see the wrapper rather than this
			// multicaster.
			parent.RaiseOnSearchIPCallBack(parent, e);
		}
	}
}
