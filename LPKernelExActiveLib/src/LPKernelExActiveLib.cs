/*
 * Exposes a COM licence-plate recognition control to .NET. LPKernelExActiveClass and the
 * _DLPKernelExActive interface declare the same calls, and each call is matched to the control by
 * its DispId. Most calls take a short userid and channel, and the Vz_Login, Vz_Logout and
 * start/stop pairs bracket them. Results come back as short status values, except for the two
 * methods that return bool. Events run the other way: the control calls
 * _DLPKernelExActiveEvents_SinkHelper through the _DLPKernelExActiveEvents interface, and the
 * helper passes each callback to the delegate stored for it, if one is set.
 */
namespace LPKernelExActiveLib
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// ComImport with a Guid lets the runtime create the COM control when this class is constructed.
  /// ComSourceInterfaces names _DLPKernelExActiveEvents as the interface the control fires events
  /// on, and the trailing null characters end that list of names.
  /// </summary>
  [ComImport, TypeLibType((short) 34), ClassInterface((short) 0), Guid("32316DD4-93D8-4411-B957-573A1EAFA2CD"), ComSourceInterfaces("LPKernelExActiveLib._DLPKernelExActiveEvents\0\0")]
  public partial class LPKernelExActiveClass : _DLPKernelExActive, LPKernelExActive, _DLPKernelExActiveEvents_Event
  {
    /// <summary>
    /// Every extern member here has no C# body, so the runtime sends the call to the COM object
    /// using the DispId in its attribute. These ids must stay equal to the ones on
    /// _DLPKernelExActive, or a call through one type would reach a different method than the same
    /// call through the other.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
    public extern virtual void AboutBox();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
    public extern virtual void SetDbClickAllow([In] bool bAllow);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
    public extern virtual void SetWindowStyle([In] short nSytle);
    /// <summary>
    /// All strings are passed as BSTRs. Two separate credential sets go in: username and password
    /// with bUseNameToken, and rtspname and rtsppassword with bUseRtspToken.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
    public extern virtual short Vz_Login([In, MarshalAs(UnmanagedType.BStr)] string ip, [In] short port, [In, MarshalAs(UnmanagedType.BStr)] string username, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] bool bUseNameToken, [In, MarshalAs(UnmanagedType.BStr)] string rtspname, [In, MarshalAs(UnmanagedType.BStr)] string rtsppassword, [In] bool bUseRtspToken, [In] short deviceType);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
    public extern virtual short Vz_Logout([In] short userid);
    /// <summary>
    /// Live view is tied to a windowid here, but Vz_StopRealplay takes only that windowid. The
    /// caller must therefore remember which window each userid and channel was played into.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
    public extern virtual short Vz_StartRealplay([In] short userid, [In] short channel, [In] short windowid);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
    public extern virtual short Vz_StopRealplay([In] short windowid);
    /// <summary>
    /// Vz_StartRecognition and Vz_StopRecognition both take the same userid and channel pair, so a
    /// stop has to name exactly the pair that was started.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
    public extern virtual short Vz_StartRecognition([In] short userid, [In] short channel);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
    public extern virtual short Vz_StopRecognition([In] short userid, [In] short channel);
    /// <summary>
    /// The rectangle arguments come in the order left, right, top, bottom, not left, top, right,
    /// bottom. For example, a box spanning x 100 to 500 and y 50 to 300 is passed as (userid,
    /// channel, 100, 500, 50, 300).
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
    public extern virtual short Vz_SetTHRect([In] short userid, [In] short channel, [In] short left, [In] short right, [In] short top, [In] short bottom);
    /// <summary>
    /// Saving is switched on or off per userid and channel, with imgPath passed as a BSTR.
    /// Vz_GetEnableSaveImage reads the switch back as a bool, not as a short status.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
    public extern virtual short Vz_EnableSaveImage([In] short userid, [In] short channel, [In] bool bEnable, [In, MarshalAs(UnmanagedType.BStr)] string imgPath);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
    public extern virtual bool Vz_GetEnableSaveImage([In] short userid, [In] short channel);
    /// <summary>
    /// The smaller bound comes first: minSize, then maxSize.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
    public extern virtual short Vz_SetPlateSize([In] short userid, [In] short channel, [In] short minSize, [In] short maxSize);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
    public extern virtual short Vz_SetDurTime([In] short userid, [In] short channel, [In] short time);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
    public extern virtual short Vz_EnableDrawRule([In] short userid, [In] short channel, [In] bool bEnable);
    /// <summary>
    /// Both capture methods take the same arguments and write to sPicFileName. They differ only in
    /// the dispatch id they call, 0x12 here and 0x15 for Vz_CapturePicFromStream.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
    public extern virtual short Vz_CapturePic([In] short userid, [In] short channel, [In, MarshalAs(UnmanagedType.BStr)] string sPicFileName);
    /// <summary>
    /// Vz_StartRecord names the output file. Vz_StopRecord takes only userid and channel, so at
    /// most the pair identifies which recording to end.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
    public extern virtual short Vz_StartRecord([In] short userid, [In] short channel, [In, MarshalAs(UnmanagedType.BStr)] string sRecordFileName);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
    public extern virtual short Vz_StopRecord([In] short userid, [In] short channel);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x15)]
    public extern virtual short Vz_CapturePicFromStream([In] short userid, [In] short channel, [In, MarshalAs(UnmanagedType.BStr)] string sPicFileName);
    /// <summary>
    /// The three flags are passed independently, so any combination of IP, licence and time can be
    /// switched on.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x16)]
    public extern virtual short Vz_SetImagePathCombin([In] short userid, [In] short channel, [In] bool bEnableIP, [In] bool bEnableLicense, [In] bool bEnableTime);
    /// <summary>
    /// The window handle is passed as a 32-bit int. This call pairs with Vz_StopRealplayNoWindow,
    /// which, unlike Vz_StopRealplay, is keyed by userid and channel rather than by a window id.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x17)]
    public extern virtual short Vz_StartRealplayNoWindow([In] short userid, [In] short channel, [In] int hwnd);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
    public extern virtual short Vz_StopRealplayNoWindow([In] short userid, [In] short channel);
    /// <summary>
    /// Takes no arguments and returns a bool directly, unlike the Vz_ calls, which return a short.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x19)]
    public extern virtual bool GetSoftDogStatus();
  }
  
  /// <summary>
  /// The control calls these three methods, and any .NET object implementing the interface, such as
  /// the sink helper below, receives them. The parameter order and types must stay the same as the
  /// delegate types further down.
  /// </summary>
  [ComImport, TypeLibType((short) 4096), Guid("3FB55605-B259-40FA-8698-E297B5E71CDD"), InterfaceType((short) 2)]
  public interface _DLPKernelExActiveEvents
  {
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
    void OnFullScreen([In] short nWindowID, [In] bool bFullScreen);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
    void OnDblClick();
    /// <summary>
    /// Delivers one recognition result as sixteen separate values: plate text and colour, several
    /// short scores, the time fields sec and usec, frameStamp, the source ip and channel, and
    /// imgPath.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
    void VzOnPlateInfoOut([In, MarshalAs(UnmanagedType.BStr)] string plateLicense, [In, MarshalAs(UnmanagedType.BStr)] string plateColor, [In] short plateColorSerial, [In] short plateType, [In] short plateConfidence, [In] short brightEvaluate, [In] short moveDirection, [In] short recogTime, [In] short carBright, [In] short carColor, [In] int sec, [In] int usec, [In] int frameStamp, [In, MarshalAs(UnmanagedType.BStr)] string ip, [In] short channel, [In, MarshalAs(UnmanagedType.BStr)] string imgPath);
  }
  
  /// <summary>
  /// Declares the same members with the same DispIds as LPKernelExActiveClass. Any method added or
  /// changed must be changed in both, with a matching id.
  /// </summary>
  [ComImport, Guid("9DE84EA2-42A4-46D6-A8DF-4939B25D07DD"), TypeLibType((short) 0x1000), InterfaceType((short) 2)]
  public interface _DLPKernelExActive
  {
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
    void AboutBox();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
    void SetDbClickAllow([In] bool bAllow);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
    void SetWindowStyle([In] short nSytle);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
    short Vz_Login([In, MarshalAs(UnmanagedType.BStr)] string ip, [In] short port, [In, MarshalAs(UnmanagedType.BStr)] string username, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] bool bUseNameToken, [In, MarshalAs(UnmanagedType.BStr)] string rtspname, [In, MarshalAs(UnmanagedType.BStr)] string rtsppassword, [In] bool bUseRtspToken, [In] short deviceType);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
    short Vz_Logout([In] short userid);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
    short Vz_StartRealplay([In] short userid, [In] short channel, [In] short windowid);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
    short Vz_StopRealplay([In] short windowid);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
    short Vz_StartRecognition([In] short userid, [In] short channel);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
    short Vz_StopRecognition([In] short userid, [In] short channel);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
    short Vz_SetTHRect([In] short userid, [In] short channel, [In] short left, [In] short right, [In] short top, [In] short bottom);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
    short Vz_EnableSaveImage([In] short userid, [In] short channel, [In] bool bEnable, [In, MarshalAs(UnmanagedType.BStr)] string imgPath);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
    bool Vz_GetEnableSaveImage([In] short userid, [In] short channel);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
    short Vz_SetPlateSize([In] short userid, [In] short channel, [In] short minSize, [In] short maxSize);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
    short Vz_SetDurTime([In] short userid, [In] short channel, [In] short time);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
    short Vz_EnableDrawRule([In] short userid, [In] short channel, [In] bool bEnable);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
    short Vz_CapturePic([In] short userid, [In] short channel, [In, MarshalAs(UnmanagedType.BStr)] string sPicFileName);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
    short Vz_StartRecord([In] short userid, [In] short channel, [In, MarshalAs(UnmanagedType.BStr)] string sRecordFileName);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
    short Vz_StopRecord([In] short userid, [In] short channel);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x15)]
    short Vz_CapturePicFromStream([In] short userid, [In] short channel, [In, MarshalAs(UnmanagedType.BStr)] string sPicFileName);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x16)]
    short Vz_SetImagePathCombin([In] short userid, [In] short channel, [In] bool bEnableIP, [In] bool bEnableLicense, [In] bool bEnableTime);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x17)]
    short Vz_StartRealplayNoWindow([In] short userid, [In] short channel, [In] int hwnd);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
    short Vz_StopRealplayNoWindow([In] short userid, [In] short channel);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x19)]
    bool GetSoftDogStatus();
  }
  
  /// <summary>
  /// ComVisible(false) keeps these delegate types out of what COM sees; they exist only for .NET
  /// subscribers.
  /// </summary>
  [ComVisible(false)]
  public delegate void _DLPKernelExActiveEvents_OnDblClickEventHandler();
  
  [ComVisible(false)]
  public delegate void _DLPKernelExActiveEvents_OnFullScreenEventHandler([In] short nWindowID, [In] bool bFullScreen);
  
  /// <summary>
  /// Mirrors VzOnPlateInfoOut parameter for parameter, so the sink can pass the control's values
  /// straight through without reordering them.
  /// </summary>
  [ComVisible(false)]
  public delegate void _DLPKernelExActiveEvents_VzOnPlateInfoOutEventHandler([In, MarshalAs(UnmanagedType.BStr)] string plateLicense, [In, MarshalAs(UnmanagedType.BStr)] string plateColor, [In] short plateColorSerial, [In] short plateType, [In] short plateConfidence, [In] short brightEvaluate, [In] short moveDirection, [In] short recogTime, [In] short carBright, [In] short carColor, [In] int sec, [In] int usec, [In] int frameStamp, [In, MarshalAs(UnmanagedType.BStr)] string ip, [In] short channel, [In, MarshalAs(UnmanagedType.BStr)] string imgPath);
  
  /// <summary>
  /// Receives the control's callbacks by implementing _DLPKernelExActiveEvents. Each method
  /// forwards to one public delegate field, so the sink does nothing by itself until those fields
  /// are filled.
  /// </summary>
  [ClassInterface((short) 0), TypeLibType((short) 16)]
  public sealed class _DLPKernelExActiveEvents_SinkHelper : _DLPKernelExActiveEvents
  {
    /// <summary>
    /// Each delegate field is public and holds the single delegate for its event, which may be a
    /// combined one. Assigning a field replaces what was there, and null means no handler.
    /// </summary>
    public _DLPKernelExActiveEvents_OnDblClickEventHandler m_OnDblClickDelegate;
    public _DLPKernelExActiveEvents_OnFullScreenEventHandler m_OnFullScreenDelegate;
    public _DLPKernelExActiveEvents_VzOnPlateInfoOutEventHandler m_VzOnPlateInfoOutDelegate;
    /// <summary>
    /// Starts at 0 from the constructor, and no method in this class changes it.
    /// </summary>
    public int m_dwCookie;
    
    public void OnDblClick()
    {
      // When no handler is set, the callback simply returns. A double-click with nobody subscribed
      // is therefore ignored rather than causing a null dereference.
      if (this.m_OnDblClickDelegate != null)
      {
        this.m_OnDblClickDelegate.Invoke();
      }
    }
    
    public void OnFullScreen(short nWindowID, bool bFullScreen)
    {
      // Uses the same null guard as OnDblClick, then passes nWindowID and bFullScreen through
      // unchanged.
      if (this.m_OnFullScreenDelegate != null)
      {
        this.m_OnFullScreenDelegate.Invoke(nWindowID, bFullScreen);
      }
    }
    
    public void VzOnPlateInfoOut(string plateLicense, string plateColor, short plateColorSerial, short plateType, short plateConfidence, short brightEvaluate, short moveDirection, short recogTime, short carBright, short carColor, int sec, int usec, int frameStamp, string ip, short channel, string imgPath)
    {
      // Plate results are dropped silently when no handler is assigned, so nothing is queued for a
      // handler attached later.
      if (this.m_VzOnPlateInfoOutDelegate != null)
      {
        // All sixteen values go to the delegate in the order the control sent them, and the
        // strings arrive already converted from BSTR.
        this.m_VzOnPlateInfoOutDelegate.Invoke(plateLicense, plateColor, plateColorSerial, plateType, plateConfidence, brightEvaluate, moveDirection, recogTime, carBright, carColor, sec, usec, frameStamp, ip, channel, imgPath);
      }
    }
    
    /// <summary>
    /// The constructor is internal, so only code in this assembly can create a sink. It starts with
    /// every delegate null and the cookie at 0, so each callback is a no-op until a delegate is
    /// assigned.
    /// </summary>
    internal _DLPKernelExActiveEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_OnFullScreenDelegate = null;
      this.m_OnDblClickDelegate = null;
      this.m_VzOnPlateInfoOutDelegate = null;
    }
  }
}
