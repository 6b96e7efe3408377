using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Represents the components of a project.
/// </summary>
[ComImport]
[DefaultMember("Item")]
[Guid("0002E162-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface VBComponents
{
  /// <summary>
  /// Returns a component by its 1-based position or by its name.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(0)]
  [return: MarshalAs(UnmanagedType.Interface)]
  VBComponent Item([In] [MarshalAs(UnmanagedType.Struct)] object index);

  /// <summary>
  /// Returns the number of components in the project. Read-only.
  /// </summary>
  [DispId(1610743810)]
  int Count
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743810)]
    get;
  }
}
