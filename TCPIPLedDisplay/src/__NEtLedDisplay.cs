/*
 * The control's outgoing (event) interface: the display calls SearchIPCallBack once for each board
 * that answers a search. __NEtLedDisplay_Event is its .NET event form, which
 * __NEtLedDisplay_EventProvider connects through the control's connection point.
 */
namespace TCPIPLedDisplay {
    using System.Runtime.InteropServices;

    [ComImport, Guid("6087DBED-71D0-40D9-9927-0BAAF7A043D4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __NEtLedDisplay {
        [DispId(1)]
        void SearchIPCallBack([MarshalAs(UnmanagedType.BStr)] string IP, [MarshalAs(UnmanagedType.BStr)] string sName, [MarshalAs(UnmanagedType.BStr)] string sMAC, int Status, [MarshalAs(UnmanagedType.BStr)] string _Width, [MarshalAs(UnmanagedType.BStr)] string _Height);
    }

    [ComVisible(false)]
    public delegate void __NEtLedDisplay_SearchIPCallBackEventHandler(string IP, string sName, string sMAC, int Status, string _Width, string _Height);

    [ComEventInterface(typeof(__NEtLedDisplay), typeof(__NEtLedDisplay_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __NEtLedDisplay_Event {
        event __NEtLedDisplay_SearchIPCallBackEventHandler SearchIPCallBack;
    }

    internal sealed partial class __NEtLedDisplay_EventProvider {
        event __NEtLedDisplay_SearchIPCallBackEventHandler __NEtLedDisplay_Event.SearchIPCallBack {
            add { this.add_SearchIPCallBack(value); }
            remove { this.remove_SearchIPCallBack(value); }
        }
    }
}
