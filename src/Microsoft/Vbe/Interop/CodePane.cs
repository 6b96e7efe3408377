using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Represents a code pane: the window that shows a code module and its selection.
/// </summary>
[ComImport]
[Guid("0002E176-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface CodePane
{
  /// <summary>
  /// Returns the selection in the code pane. Lines and columns are 1-based.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610743811)]
  void GetSelection(out int StartLine, out int StartColumn, out int EndLine, out int EndColumn);

  /// <summary>
  /// Sets the selection in the code pane.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610743812)]
  void SetSelection([In] int StartLine, [In] int StartColumn, [In] int EndLine, [In] int EndColumn);

  /// <summary>
  /// Gets the code module shown in the code pane. Read-only.
  /// </summary>
  [DispId(1610743816)]
  CodeModule CodeModule
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743816)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }
}
