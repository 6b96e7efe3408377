using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

/// <summary>
/// Represents a command bar control; used to programmatically manage controls on command bars.
/// </summary>
[ComImport]
[Guid("000C0308-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface CommandBarControl : _IMsoOleAccDispObj
{
  /// <summary>
  /// Returns or sets the caption text of the control.
  /// </summary>
  [DispId(1610874883)]
  string Caption
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874883)]
    [return: MarshalAs(UnmanagedType.BStr)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874883)]
    [param: In]
    [param: MarshalAs(UnmanagedType.BStr)]
    set;
  }

  /// <summary>
  /// Deletes a control from a command bar.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610874887)]
  void Delete([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Temporary);

  /// <summary>
  /// Returns or sets a value that indicates whether the control is enabled.
  /// </summary>
  [DispId(1610874890)]
  bool Enabled
  {
    // The order of the members follows the COM vtable and must not change.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874890)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874890)]
    [param: In]
    set;
  }

  /// <summary>
  /// Returns the index of the control. 
  /// Indicates the position of the item in the parent CommandBars or CommandBarControls collection. 
  /// Read-only.
  /// </summary>
  [DispId(1610874900)]
  int Index
  {
    // The value is a position among the parent's controls, so it changes when a control is added
    // or removed before this one.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874900)]
    get;
  }

  /// <summary>
  /// Returns or sets a string that the add-in reads when the control is clicked.
  /// </summary>
  [DispId(1610874908)]
  string Parameter
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874908)]
    [return: MarshalAs(UnmanagedType.BStr)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874908)]
    [param: In]
    [param: MarshalAs(UnmanagedType.BStr)]
    set;
  }

  /// <summary>
  /// Returns or sets information about the control; the host raises Click on every control that
  /// shares a Tag.
  /// </summary>
  [DispId(1610874915)]
  string Tag
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874915)]
    [return: MarshalAs(UnmanagedType.BStr)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610874915)]
    [param: In]
    [param: MarshalAs(UnmanagedType.BStr)]
    set;
  }
}
