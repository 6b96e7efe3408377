using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Represents a Visual Basic window.
/// </summary>
[ComImport]
[Guid("0002E16B-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface Window
{
  /// <summary>
  ///Returns an integer value that identifies the type of window. Read-only.
  /// </summary>
  [DispId(112)]
  vbext_WindowType Type
  {
    // Identifies what kind of window this is.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(112)]
    get;
  }

  /// <summary>
  /// Native window handle, given as a 32-bit int.
  /// </summary>
  [DispId(120)]
  int HWnd
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(120)]
    get;
  }
}
