using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

/// <summary>
/// Represents a command bar in the container application.
/// </summary>
[ComImport]
[Guid("000C0304-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface CommandBar : _IMsoOleAccDispObj
{
  /// <summary>
  /// Gets the controls of the command bar. Read-only.
  /// </summary>
  [DispId(1610874883)]
  CommandBarControls Controls
  {
    // The attributes on every member bind it to the COM dispatch id shown. The order of the
    // members follows the COM vtable and must not change.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874883)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  /// <summary>
  /// Finds a control on the command bar that fits the specified criteria.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610874887)]
  [return: MarshalAs(UnmanagedType.Interface)]
  CommandBarControl FindControl([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Type, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Id, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Tag, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Visible, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Recursive);

  /// <summary>
  /// Returns or sets the name of the command bar.
  /// </summary>
  [DispId(1610874894)]
  string Name
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874894)]
    [return: MarshalAs(UnmanagedType.BStr)]
    get;
    // Strings cross as BSTR in both directions.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874894)]
    [param: In]
    [param: MarshalAs(UnmanagedType.BStr)]
    set;
  }
}
