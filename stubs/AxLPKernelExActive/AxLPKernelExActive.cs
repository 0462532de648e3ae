/*
 * Stand-in for AxLPKernelExActiveLib.AxLPKernelExActive, the Windows Forms host (AxHost) of the
 * LPKernelExActive ID-capture video ActiveX control. There is no COM here and Mono's AxHost cannot
 * create a window, so this is a plain control with the members the program calls. It behaves as the
 * control does with no camera attached: every login fails (-1), so nothing is played or captured.
 * The two event-args classes and the Raise methods are the ones 001's event multicaster hands the
 * control's callbacks to.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxLPKernelExActiveLib
{
    public class AxLPKernelExActive : Control, ISupportInitialize
    {
        /// <summary>Returned by every call that would need a camera.</summary>
        private const short NoDevice = -1;

        /// <summary>Saved control state from the form's resources; kept, not interpreted.</summary>
        public AxHost.State OcxState { get; set; }

        public event _DLPKernelExActiveEvents_OnFullScreenEventHandler OnFullScreen;
        public event EventHandler OnDblClick;
        public event _DLPKernelExActiveEvents_VzOnPlateInfoOutEventHandler VzOnPlateInfoOut;

        public void BeginInit() { }
        public void EndInit() { }

        public short Vz_Login(string ip, short port, string username, string password, bool bUseNameToken, string rtspname, string rtsppassword, bool bUseRtspToken, short deviceType) { return NoDevice; }
        public short Vz_Logout(short userid) { return NoDevice; }
        public short Vz_StartRealplay(short userid, short channel, short windowid) { return NoDevice; }
        public short Vz_StopRealplay(short windowid) { return NoDevice; }
        public short Vz_CapturePic(short userid, short channel, string sPicFileName) { return NoDevice; }

        public void RaiseOnOnFullScreen(object sender, _DLPKernelExActiveEvents_OnFullScreenEvent e)
        {
            OnFullScreen?.Invoke(sender, e);
        }

        public void RaiseOnOnDblClick(object sender, EventArgs e)
        {
            OnDblClick?.Invoke(sender, e);
        }

        public void RaiseOnVzOnPlateInfoOut(object sender, _DLPKernelExActiveEvents_VzOnPlateInfoOutEvent e)
        {
            VzOnPlateInfoOut?.Invoke(sender, e);
        }
    }

    public delegate void _DLPKernelExActiveEvents_OnFullScreenEventHandler(object sender, _DLPKernelExActiveEvents_OnFullScreenEvent e);

    public delegate void _DLPKernelExActiveEvents_VzOnPlateInfoOutEventHandler(object sender, _DLPKernelExActiveEvents_VzOnPlateInfoOutEvent e);

    public class _DLPKernelExActiveEvents_OnFullScreenEvent
    {
        public short nWindowID;
        public bool bFullScreen;

        public _DLPKernelExActiveEvents_OnFullScreenEvent(short nWindowID, bool bFullScreen)
        {
            this.nWindowID = nWindowID;
            this.bFullScreen = bFullScreen;
        }
    }

    public class _DLPKernelExActiveEvents_VzOnPlateInfoOutEvent
    {
        public string plateLicense;
        public string plateColor;
        public short plateColorSerial;
        public short plateType;
        public short plateConfidence;
        public short brightEvaluate;
        public short moveDirection;
        public short recogTime;
        public short carBright;
        public short carColor;
        public int sec;
        public int usec;
        public int frameStamp;
        public string ip;
        public short channel;
        public string imgPath;

        public _DLPKernelExActiveEvents_VzOnPlateInfoOutEvent(string plateLicense, string plateColor, short plateColorSerial, short plateType, short plateConfidence, short brightEvaluate, short moveDirection, short recogTime, short carBright, short carColor, int sec, int usec, int frameStamp, string ip, short channel, string imgPath)
        {
            this.plateLicense = plateLicense;
            this.plateColor = plateColor;
            this.plateColorSerial = plateColorSerial;
            this.plateType = plateType;
            this.plateConfidence = plateConfidence;
            this.brightEvaluate = brightEvaluate;
            this.moveDirection = moveDirection;
            this.recogTime = recogTime;
            this.carBright = carBright;
            this.carColor = carColor;
            this.sec = sec;
            this.usec = usec;
            this.frameStamp = frameStamp;
            this.ip = ip;
            this.channel = channel;
            this.imgPath = imgPath;
        }
    }
}
