/*
 * Receives the parking control's COM event callbacks and re-raises each one on the owning wrapper,
 * packing the callback's three parameters into an event-argument object and passing the wrapper
 * itself as the sender.
 */
using System.Runtime.InteropServices;

namespace AxRsuParkingOcxLib
{
	/// <summary>
	/// Helper class that forwards ActiveX control events to the Windows Forms wrapper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxRsuParkingOcxEventMulticaster : RsuParkingOcxLib._DRsuParkingOcxEvents
	{
		/// <summary>
		/// Set only in the constructor, and both callbacks raise their events through it.
		/// </summary>
		AxRsuParkingOcx parent;

		public AxRsuParkingOcxEventMulticaster(AxRsuParkingOcx parent)
		{
			this.parent = parent;
		}

		public virtual void OnRsuNotify(uint hHandle, int nType, string strMessage)
		{
			_DRsuParkingOcxEvents_OnRsuNotifyEvent e = new _DRsuParkingOcxEvents_OnRsuNotifyEvent(hHandle, nType, strMessage);
			parent.RaiseOnOnRsuNotify(parent, e);
		}

		/// <summary>
		/// Follows the same pattern as OnRsuNotify, but carries the unit's data.
		/// </summary>
		public virtual void OnRsuData(uint hHandle, int typeData, string strData)
		{
			_DRsuParkingOcxEvents_OnRsuDataEvent e = new _DRsuParkingOcxEvents_OnRsuDataEvent(hHandle, typeData, strData);
			parent.RaiseOnOnRsuData(parent, e);
		}

	}
}
