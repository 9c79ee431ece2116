// Stand-in for Microsoft.WindowsAPICodePack.Shell.dll (the Windows API Code Pack, not served by NuGet).
// The installer only names these namespaces in `using` lines and checks that the dll lies beside the exe;
// each namespace holds one internal placeholder type so that the `using` lines resolve.
namespace Microsoft.WindowsAPICodePack.Shell { internal static class Placeholder { } }
namespace Microsoft.WindowsAPICodePack.Shell.Taskbar { internal static class Placeholder { } }
namespace Microsoft.WindowsAPICodePack.Taskbar { internal static class Placeholder { } }
namespace Microsoft.WindowsAPICodePack.Dialogs { internal static class Placeholder { } }
