/*
 * Receives the camera control's COM event callbacks and hands each one to the owning wrapper. It
 * packs each callback's arguments into an event-args object and passes the wrapper itself as the
 * sender.
 */
using System;
using System.Runtime.InteropServices;

namespace AxLPKernelExActiveLib {
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented event interface and no generated
    /// class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxLPKernelExActiveEventMulticaster : LPKernelExActiveLib._DLPKernelExActiveEvents {

        /// <summary>
        /// Every callback is forwarded to this wrapper, which is set only in the constructor.
        /// </summary>
        private AxLPKernelExActive parent;

        public AxLPKernelExActiveEventMulticaster(AxLPKernelExActive parent) {
            this.parent = parent;
        }

        public virtual void OnFullScreen(short nWindowID, bool bFullScreen) {
            _DLPKernelExActiveEvents_OnFullScreenEvent e = new _DLPKernelExActiveEvents_OnFullScreenEvent(nWindowID, bFullScreen);
            parent.RaiseOnOnFullScreen(parent, e);
        }

        public virtual void OnDblClick() {
            // The double click carries no data, so a plain EventArgs is sent.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDblClick(parent, e);
        }

        public virtual void VzOnPlateInfoOut(System.String plateLicense, System.String plateColor, short plateColorSerial, short plateType, short plateConfidence, short brightEvaluate, short moveDirection, short recogTime, short carBright, short carColor, int sec, int usec, int frameStamp, System.String ip, short channel, System.String imgPath) {
            // All sixteen arguments pass through unchanged and in their received order.
            _DLPKernelExActiveEvents_VzOnPlateInfoOutEvent e = new _DLPKernelExActiveEvents_VzOnPlateInfoOutEvent(plateLicense, plateColor, plateColorSerial, plateType, plateConfidence, brightEvaluate, moveDirection, recogTime, carBright, carColor, sec, usec, frameStamp, ip, channel, imgPath);
            parent.RaiseOnVzOnPlateInfoOut(parent, e);
        }
    }
}
