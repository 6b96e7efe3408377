using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

/// <summary>
/// Represents a pop-up control on a command bar: a menu that holds other controls.
/// </summary>
[ComImport]
[Guid("000C030A-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface CommandBarPopup : CommandBarControl
{
  /// <summary>
  /// Gets the controls of the pop-up menu. Read-only.
  /// </summary>
  [DispId(1610940417)]
  CommandBarControls Controls
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610940417)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }
}
