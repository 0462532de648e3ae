using System.Runtime.InteropServices;

namespace RsuParkingOcxLib
{
	/// <summary> 
	/// ComImport CoClass interface for class RsuParkingOcxClass: the default interface
	/// _DRsuParkingOcx together with the events of _DRsuParkingOcxEvents.
	/// </summary>
	[ComImport]
	[Guid("B7CCA0F3-C244-4D8E-9666-93937485F288")]
	[CoClass(typeof(RsuParkingOcxClass))]
	public interface RsuParkingOcx : _DRsuParkingOcx, _DRsuParkingOcxEvents_Event
	{
	}; // RsuParkingOcx

	/// <summary> 
	/// Event interface of _DRsuParkingOcxEvents; _DRsuParkingOcxEvents_EventProvider connects it.
	/// </summary>
	[ComEventInterface(typeof(_DRsuParkingOcxEvents), typeof(_DRsuParkingOcxEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _DRsuParkingOcxEvents_Event
	{
		event _DRsuParkingOcxEvents_OnRsuNotifyEventHandler OnRsuNotify;
		event _DRsuParkingOcxEvents_OnRsuDataEventHandler OnRsuData;
	}; // _DRsuParkingOcxEvents_Event

	public partial class RsuParkingOcxClass
	{
		public virtual extern event _DRsuParkingOcxEvents_OnRsuNotifyEventHandler OnRsuNotify;
		public virtual extern event _DRsuParkingOcxEvents_OnRsuDataEventHandler OnRsuData;
	}; // RsuParkingOcxClass

	internal sealed partial class _DRsuParkingOcxEvents_EventProvider
	{
		event _DRsuParkingOcxEvents_OnRsuNotifyEventHandler _DRsuParkingOcxEvents_Event.OnRsuNotify
		{
			add { add_OnRsuNotify(value); }
			remove { remove_OnRsuNotify(value); }
		}
		event _DRsuParkingOcxEvents_OnRsuDataEventHandler _DRsuParkingOcxEvents_Event.OnRsuData
		{
			add { add_OnRsuData(value); }
			remove { remove_OnRsuData(value); }
		}
	}; // _DRsuParkingOcxEvents_EventProvider
}; // RsuParkingOcxLib
