/*
 * Drives a licence-plate camera through an ActiveX client control and exposes it through the
 * IVideoNetMng operations. Net_Init must run first: it creates the control, docks it in the given
 * parent and subscribes to its plate event, and Net_Login then opens the device and keeps the
 * handle in logHandle. Every later device call checks logHandle > 0, so before login (-1) or after
 * logout (0) it does nothing and returns 0. Exceptions are caught, written to a text log through
 * SysExceptInfo and reported as -1.
 */
using Db_Models;

namespace Net_Videos
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public class C_VideoNetMng : IVideoNetMng
    {
        /// <summary>
        /// Null until Net_Init runs; Net_Login uses it without a handle check, so calling Net_Login
        /// first ends in its catch block and returns -1.
        /// </summary>
        private AxPelriVel.AxVZLPRClientCtrl videoNetClient1;
        private Tcc_ChannelInfo channelInfo;
        private Tcc_DeviceInfo deviceInfo;
        private string imageSavePath;
        /// <summary>
        /// Static, so all instances share whichever delegate ShowResult1 assigned last.
        /// </summary>
        private static ShowResultCrossThread showResultHandler;
        /// <summary>
        /// Starts at -1 and is set by the open call; only values above zero count as connected.
        /// </summary>
        private int logHandle = -1;

        public C_VideoNetMng(Tcc_ChannelInfo channelInfo, Tcc_DeviceInfo deviceInfo, string imageSavePath)
        {
            this.channelInfo = channelInfo;
            this.deviceInfo = deviceInfo;
            // Only an empty string falls back to the executable's folder; null is kept as null.
            if (imageSavePath != string.Empty)
            {
                this.imageSavePath = imageSavePath;
            }
            else
            {
                this.imageSavePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            }
        }

		public Tcc_ChannelInfo ChannelInfo
		{
			get { return channelInfo; }
		}

		public Tcc_DeviceInfo DeviceInfo
		{
			get { return deviceInfo; }
		}

		public string ImageSavePath
		{
			get { return imageSavePath; }
		}

		public int LogHandle
		{
			get { return logHandle; }
		}

		/// <summary>
		/// Nothing here is caught, so a failure creating the control reaches the caller; otherwise
		/// it returns 0.
		/// </summary>
		public int Net_Init( Control parent )
		{
			videoNetClient1 = new AxPelriVel.AxVZLPRClientCtrl();
			// 
			// videoNetClient1
			// 
			this.videoNetClient1.Name = "axVZLPRClientCtrl1";
			this.videoNetClient1.Parent = parent;
			this.videoNetClient1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.videoNetClient1.Visible = true;

			// Without this subscription no recognised plate reaches videoOnLPRPlateInfoOutEx.
			this.videoNetClient1.OnLPRPlateInfoOutEx += new AxPelriVel._DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler(videoOnLPRPlateInfoOutEx);

			return 0;
		}

		#region 视频 抓拍

		/// <summary>
		/// Drops plates that are empty or only whitespace, then forwards only results whose
		/// resultType is 1.
		/// </summary>
		private void videoOnLPRPlateInfoOutEx( object sender , AxPelriVel._DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEvent e )
		{
			if(e.license.Trim() == string.Empty)
			{
				return;
			}
			if(e.resultType == 1)
			{
				ShowResult1( e.license );
			}
		}

		public void ShowResult1( string license )
		{
			showResultHandler = new ShowResultCrossThread(() =>
                {
                    
                });
		}
		#endregion

		public int Net_Login()
		{
			// Changes only in the catch block: if the open returns zero or a negative handle the
			// method still reports 0, so callers must read LogHandle to know whether login worked.
			int result = 0;
			try
			{
				logHandle = videoNetClient1.VzLPRClientOpen(deviceInfo.DeviceIP, (short)deviceInfo.DevicePort, "admin", "admin");
				videoNetClient1.SetWindowStyle((short)1);
				if(logHandle > 0)
				{
					// Full images for this connection go to the folder chosen in the constructor.
					videoNetClient1.SetIsSaveFullImage( logHandle , true , imageSavePath );
				}
			}
			catch(Exception err)
			{
				result = -1;
				SysExceptInfo exceptInfo = new SysExceptInfo(err);
				exceptInfo.WriteExceptLogToTxt();
			}
			return result;
		}

		public int Net_Logout()
		{
			int result = 0;
			try
			{
				if(logHandle > 0)
				{
					this.videoNetClient1.VzLPRClientClose(logHandle);
					// Reset to 0 rather than -1; both fail the > 0 checks, so a second logout
					// closes nothing.
					logHandle = 0;
				}
			}
			catch(Exception err)
			{
				result = -1;
				SysExceptInfo exceptInfo = new SysExceptInfo(err);
				exceptInfo.WriteExceptLogToTxt();
			}
			return result;
		}

		public int Net_StartRealPlay()
		{
			int result = 0;
			try
			{
				if(logHandle > 0)
				{
					this.videoNetClient1.VzLPRClientStartPlay(logHandle, (short)0);
				}
			}
			catch(Exception err)
			{
				result = -1;
				SysExceptInfo exceptInfo = new SysExceptInfo(err);
				exceptInfo.WriteExceptLogToTxt();
			}
			return result;
		}

		public int Net_StopRealPlay()
		{
			int result = 0;
			try
			{
				if(logHandle > 0)
				{
					this.videoNetClient1.VzLPRClientStopPlay((short)0);
				}
			}
			catch(Exception err)
			{
				result = -1;
				SysExceptInfo exceptInfo = new SysExceptInfo(err);
				exceptInfo.WriteExceptLogToTxt();
			}
			return result;
		}

		public int Net_SetDateTime( DateTime newDateTime )
		{
			int result = 0;
			try
			{
				if(logHandle > 0)
				{
					this.videoNetClient1.VzLPRSetDateTime(logHandle, newDateTime.ToString("yyy-MM-dd HH:mm:ss"));
				}
			}
			catch(Exception err)
			{
				result = -1;
				SysExceptInfo exceptInfo = new SysExceptInfo(err);
				exceptInfo.WriteExceptLogToTxt();
			}
			return result;
		}

		public int Net_CaptureImage(string pathFileName , int nQuality )
		{
			int result = 0;
			try
			{
				if(logHandle > 0)
				{
					// An empty name makes the control use imageSavePath as given.
					if(pathFileName != string.Empty)
					{
						videoNetClient1.VzLPRClientCaptureImg((short)0, pathFileName);
					}
					else
					{
						videoNetClient1.VzLPRClientCaptureImg((short)0, imageSavePath);
					}
				}
			}
			catch(Exception err)
			{
				result = -1;
				SysExceptInfo exceptInfo = new SysExceptInfo(err);
				exceptInfo.WriteExceptLogToTxt();
			}
			return result;
		}

		public int Net_ForceTrigger()
		{
			int result = 0;
			try
			{
				if(logHandle > 0)
				{
					this.videoNetClient1.VzLPRClientForceTrigger((short)0);
				}
			}
			catch(Exception err)
			{
				result = -1;
				SysExceptInfo exceptInfo = new SysExceptInfo(err);
				exceptInfo.WriteExceptLogToTxt();
			}
			return result;
		}

		public int Net_SetIoOutput( short chnID , short output , int dalay )
		{
			int result = 0;
			try
			{
				if(logHandle > 0)
				{
					this.videoNetClient1.VzLPRClientSetIOOutput((short)0, chnID, output);
				}
			}
			catch(Exception err)
			{
				result = -1;
				SysExceptInfo exceptInfo = new SysExceptInfo(err);
				exceptInfo.WriteExceptLogToTxt();
			}
			return result;
		}

		/// <summary>
		/// Net_Init() creates the control without a parent. The others that the control offers no
		/// call for report failure (-1); plates arrive through the event Net_Init wires, and
		/// Net_Cleanup closes the connection.
		/// </summary>
		public int Net_Init() { return Net_Init(null); }
		public int Net_FindDevices(ref int deviceNum, ref string deviceIPList, int timeOut) { return -1; }
		public int Net_SnapDataCallback() { return 0; }
		public int Net_SetVirtualLoop(byte[] parameters) { return -1; }
		public int Net_GetPlateResult(ref TH_PlateResultImage PlateResult) { return -1; }
		public int Net_GetVideoVersion(ref byte[] version) { return -1; }
		public int Net_AddOneWhiteList(BlackWhiteInfoList infoList) { return -1; }
		public int Net_DeleteOneWhiteList(BlackWhiteInfoList infoList) { return -1; }
		/// <summary>
		/// Only logs out; the control and its event subscription stay alive.
		/// </summary>
		public int Net_Cleanup() { return Net_Logout(); }

		delegate void ShowResultCrossThread();
    }
}
