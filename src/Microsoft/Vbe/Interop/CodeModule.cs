using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Represents the code of a component. Lines are numbered from 1.
/// </summary>
[ComImport]
[Guid("0002E16E-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface CodeModule
{
  /// <summary>
  /// Returns the name of the module: the name of its component. Read-only here.
  /// </summary>
  [DispId(0)]
  string Name
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.BStr)]
    get;
  }

  /// <summary>
  /// Returns Count lines from StartLine, joined by CR LF.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610743814)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string get_Lines([In] int StartLine, [In] int Count);

  /// <summary>
  /// Returns the number of lines of code in the module. Read-only.
  /// </summary>
  [DispId(1610743815)]
  int CountOfLines
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743815)]
    get;
  }

  /// <summary>
  /// Replaces one line of code with the given text.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610743818)]
  void ReplaceLine([In] int Line, [In] [MarshalAs(UnmanagedType.BStr)] string String);

  /// <summary>
  /// Returns the line where the named procedure starts, with the comments and blank lines above
  /// it.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610743819)]
  int get_ProcStartLine([In] [MarshalAs(UnmanagedType.BStr)] string ProcName, [In] vbext_ProcKind ProcKind);

  /// <summary>
  /// Returns the number of lines of the named procedure, counted from its ProcStartLine.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610743820)]
  int get_ProcCountLines([In] [MarshalAs(UnmanagedType.BStr)] string ProcName, [In] vbext_ProcKind ProcKind);

  /// <summary>
  /// Returns the name of the procedure that holds the given line, and its kind; an empty string in
  /// the declarations.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610743822)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string get_ProcOfLine([In] int Line, out vbext_ProcKind ProcKind);
}
