using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

/// <summary>
/// Represents a button control on a command bar.
/// </summary>
[ComImport]
[Guid("000C030E-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface CommandBarButton : CommandBarControl
{
  /// <summary>
  /// Occurs when the button is clicked; the host passes the button that was clicked.
  /// </summary>
  event _CommandBarButtonEvents_ClickEventHandler Click;
}
