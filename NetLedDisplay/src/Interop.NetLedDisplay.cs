/*
 * Subscribes .NET handlers to a COM object's search-IP event through its connection point. The
 * connection point is looked up lazily on the first add, and each handler gets its own sink
 * advised with a separate cookie. Removing handlers unadvises their sinks, and removing the last
 * one releases the connection point so a later add looks it up again. All add and remove work runs
 * under a lock on the provider instance.
 */
namespace NetLedDisplay {
   using System;
   using System.Runtime.InteropServices;
   using System.Runtime.InteropServices.ComTypes;
   
   
   public delegate void __LEDDisplay_SearchIPCallBackEventHandler(string devIp, string mask, string gateStr, int port, string otherStr, string macStr);
   
   [ComVisibleAttribute(false)]
   public interface __LEDDisplay_Event {
      void add_SearchIPCallBack(NetLedDisplay.__LEDDisplay_SearchIPCallBackEventHandler pDispatch);
      
      void remove_SearchIPCallBack(NetLedDisplay.__LEDDisplay_SearchIPCallBackEventHandler pDispatch);
   }
   
   [ClassInterfaceAttribute(ClassInterfaceType.None)]
   [ComVisibleAttribute(false)]
   internal sealed partial class __LEDDisplay_EventProvider : NetLedDisplay.__LEDDisplay_Event, IDisposable {
      
      /// <summary>
      /// Supplied by the constructor and queried only in Init.
      /// </summary>
      private IConnectionPointContainer m_ConnectionPointContainer;
      
      /// <summary>
      /// One entry per add call, each holding the advise cookie and the handler it was created for.
      /// </summary>
      private System.Collections.ArrayList m_aEventSinkHelpers;
      
      private IConnectionPoint m_ConnectionPoint;
      
      /// <summary>
      /// Runs only when no connection point is held, meaning on the first add or after the last
      /// handler was removed.
      /// </summary>
      private void Init() {
         IConnectionPoint tmp;
         System.Guid tmp0 = new System.Guid(new byte[] {
                12, 
                92, 
                121, 
                131, 
                22, 
                196, 
                115, 
                74, 
                167, 
                89, 
                144, 
                118, 
                157, 
                230, 
                137, 
                253});
         m_ConnectionPointContainer.FindConnectionPoint(ref tmp0, out tmp);
         m_ConnectionPoint = ((IConnectionPoint)(tmp));
         m_aEventSinkHelpers = new System.Collections.ArrayList();
      }

      /// <summary>
      /// Adding the same handler twice advises two sinks, so it needs two removes to detach fully.
      /// </summary>
      public void add_SearchIPCallBack(NetLedDisplay.__LEDDisplay_SearchIPCallBackEventHandler handler) {
         lock (this) {
            if ((m_ConnectionPoint == null)) {
               this.Init();
            }
            NetLedDisplay.__LEDDisplay_SinkHelper tmp = new NetLedDisplay.__LEDDisplay_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(tmp, out cookie);
            tmp.m_dwCookie = cookie;
            tmp.m_SearchIPCallBackDelegate = handler;
            m_aEventSinkHelpers.Add(tmp);
         }
      }
      
      /// <summary>
      /// Only the first sink whose delegate equals the handler is unadvised; a handler never added
      /// leaves everything unchanged.
      /// </summary>
      public void remove_SearchIPCallBack(NetLedDisplay.__LEDDisplay_SearchIPCallBackEventHandler handler) {
         lock (this) {
            if ((m_aEventSinkHelpers != null)) {
               int limit = m_aEventSinkHelpers.Count;
               int i = 0;
               if ((i < limit)) {
                  do {
                     NetLedDisplay.__LEDDisplay_SinkHelper tmp = ((NetLedDisplay.__LEDDisplay_SinkHelper)(m_aEventSinkHelpers[i]));
                     if (((tmp.m_SearchIPCallBackDelegate != null) 
                                 && tmp.m_SearchIPCallBackDelegate.Equals(handler))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        // The count was taken before removal, so a value of 1 means the list is
                        // now empty, for example when it was 1 and is now 0.
                        if (!((limit <= 1))) {
                           break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                     }
                     i = (i + 1);
                  }
                  while ((i < limit));
               }
            }
         }
      }

      /// <summary>
      /// The cast fails with InvalidCastException when the object lacks IConnectionPointContainer.
      /// </summary>
      public __LEDDisplay_EventProvider(object container) {
         m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
      }
      
      public void Dispose() {
         typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
         System.GC.SuppressFinalize(this);
      }
   }
}
