/*
 * The LED control's outgoing (event) interface and the sink that __LEDDisplay_EventProvider advises
 * on its connection point: each SearchIPCallBack from the control goes to the delegate the sink holds.
 */
namespace NetLedDisplay {
   using System.Runtime.InteropServices;
   
   [ComImport]
   [Guid("83795C0C-C416-4A73-A759-90769DE689FD")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [TypeLibType(TypeLibTypeFlags.FHidden)]
   public interface __LEDDisplay {
      [DispId(1)]
      void SearchIPCallBack([MarshalAs(UnmanagedType.BStr)] string devIp, [MarshalAs(UnmanagedType.BStr)] string mask, [MarshalAs(UnmanagedType.BStr)] string gateStr, int port, [MarshalAs(UnmanagedType.BStr)] string otherStr, [MarshalAs(UnmanagedType.BStr)] string macStr);
   }
   
   [TypeLibType(TypeLibTypeFlags.FHidden)]
   [ClassInterface(ClassInterfaceType.None)]
   public sealed class __LEDDisplay_SinkHelper : NetLedDisplay.__LEDDisplay {
      
      public NetLedDisplay.__LEDDisplay_SearchIPCallBackEventHandler m_SearchIPCallBackDelegate;
      
      /// <summary>
      /// Cookie returned by Advise; Unadvise needs it to detach this sink.
      /// </summary>
      public int m_dwCookie;
      
      internal __LEDDisplay_SinkHelper() {
         m_dwCookie = 0;
         m_SearchIPCallBackDelegate = null;
      }
      
      public void SearchIPCallBack(string devIp, string mask, string gateStr, int port, string otherStr, string macStr) {
         if ((m_SearchIPCallBackDelegate != null)) {
            m_SearchIPCallBackDelegate(devIp, mask, gateStr, port, otherStr, macStr);
         }
      }
   }
}
