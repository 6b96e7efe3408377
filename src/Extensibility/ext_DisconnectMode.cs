using System.Runtime.InteropServices;

namespace Extensibility;

/// The DisconnectMode constants specify how the Add-In is being disconnected.
[Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
public enum ext_DisconnectMode
{
  /// <summary>
  /// Values match the COM ext_DisconnectMode enum and must not change.
  /// </summary>
  ext_dm_HostShutdown = 0,
  ext_dm_UserClosed = 1,
  ext_dm_UISetupComplete = 2,
  ext_dm_SolutionClosed = 3
}
