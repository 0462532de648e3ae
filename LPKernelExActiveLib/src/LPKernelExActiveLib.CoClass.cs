/*
 * The two interop types LPKernelExActiveClass names but this library lacked: the coclass interface
 * LPKernelExActive (what `new LPKernelExActive()` creates) and _DLPKernelExActiveEvents_Event, the
 * .NET event view of _DLPKernelExActiveEvents.
 */
namespace LPKernelExActiveLib
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// The control's events as the class exposes them; like its methods they go to the COM object.
  /// </summary>
  public partial class LPKernelExActiveClass
  {
    public virtual extern event _DLPKernelExActiveEvents_OnFullScreenEventHandler OnFullScreen;
    public virtual extern event _DLPKernelExActiveEvents_OnDblClickEventHandler OnDblClick;
    public virtual extern event _DLPKernelExActiveEvents_VzOnPlateInfoOutEventHandler VzOnPlateInfoOut;
  }

  /// <summary>
  /// The coclass interface: the dispatch interface plus its events, created as LPKernelExActiveClass.
  /// </summary>
  [ComImport, Guid("9DE84EA2-42A4-46D6-A8DF-4939B25D07DD"), CoClass(typeof(LPKernelExActiveClass))]
  public interface LPKernelExActive : _DLPKernelExActive, _DLPKernelExActiveEvents_Event
  {
  }

  /// <summary>
  /// One .NET event for each method of _DLPKernelExActiveEvents, with the delegate types declared
  /// beside it.
  /// </summary>
  [ComVisible(false), TypeLibType((short) 16)]
  public interface _DLPKernelExActiveEvents_Event
  {
    event _DLPKernelExActiveEvents_OnFullScreenEventHandler OnFullScreen;
    event _DLPKernelExActiveEvents_OnDblClickEventHandler OnDblClick;
    event _DLPKernelExActiveEvents_VzOnPlateInfoOutEventHandler VzOnPlateInfoOut;
  }
}
