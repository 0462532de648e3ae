/*
 * Namespaces of this library that files of 021/022 import (one `using` each) without using any
 * type from them. Each holds one internal marker so that the import resolves; nothing else is
 * written for them.
 */
namespace Tcc_UserLibriary.CarRes { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.CommDialog { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.CommMessage { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.ConstItemClass { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.ConstItemData { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.CustomerTreeView { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.FileOperate.Models { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.Flow { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.Interface { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.Language { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.LedSmall { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.Logger.Infos { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.RegexHelper { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.RulesAttribute { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.Singleton { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.Timed { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.Vesion { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.VoiceSvr { internal static class NamespaceMarker { } }
namespace Tcc_UserLibriary.XML { internal static class NamespaceMarker { } }
