using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

/// <summary>
/// Represents the collection of command bars in the container application.
/// </summary>
[ComImport]
[Guid("000C0302-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface CommandBars : _IMsoDispObj, IEnumerable
{
  /// <summary>
  /// Gets the number of command bars in the collection. Read-only.
  /// </summary>
  [DispId(1610809347)]
  int Count
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610809347)]
    get;
  }

  /// <summary>
  /// Gets a command bar by its 1-based position or by its name. Read-only.
  /// </summary>
  [DispId(0)]
  CommandBar this[[In] [MarshalAs(UnmanagedType.Struct)] object Index]
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }
}
