using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Represents the Visual Basic Environment (VBE).
/// </summary>
[ComImport]
[Guid("0002E166-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface VBE : Application
{
  /// <summary>
  /// Retrieves the version of the VBE that is being used.
  /// </summary>
  [DispId(100)]
  string Version
  {
    // The order of the members follows the COM vtable; the DispIds must match the VBE type
    // library.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(100)]
    [return: MarshalAs(UnmanagedType.BStr)]
    get;
  }

  /// <summary>
  /// Gets all of the command bars in the VBE, including shortcut menus. Read-only.
  /// </summary>
  [DispId(108)]
  CommandBars CommandBars
  {
    // Holds the menus and toolbars of the VBE, where the add-in places its controls.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(108)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  /// <summary>
  /// Gets and sets the current Visual Basic project. Read/write.
  /// </summary>
  [DispId(201)]
  VBProject ActiveVBProject
  {
    // The project that project-wide commands act on.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(201)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(201)]
    [param: In]
    [param: MarshalAs(UnmanagedType.Interface)]
    set;
  }

  /// <summary>
  /// Returns or sets the selected <see cref="VBComponent"/>. Read-only.
  /// </summary>
  [DispId(202)]
  VBComponent SelectedVBComponent
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(202)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  /// <summary>
  /// Gets the main window of the VBE. Read-only.
  /// </summary>
  [DispId(204)]
  Window MainWindow
  {
    // Main VBE window, whose handle can be used to hook window messages.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(204)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  /// <summary>
  /// Returns or sets the current window.
  /// </summary>
  [DispId(205)]
  Window ActiveWindow
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(205)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  /// <summary>
  /// Returns or sets the active code pane. Read/write.
  /// </summary>
  [DispId(206)]
  CodePane ActiveCodePane
  {
    // The code pane used to find the procedure or module being worked on.
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(206)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(206)]
    [param: In]
    [param: MarshalAs(UnmanagedType.Interface)]
    set;
  }
}
