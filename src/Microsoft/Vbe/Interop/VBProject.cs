using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Represents a Visual Basic project.
/// </summary>
[ComImport]
[Guid("0002E160-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface VBProject
{
  /// <summary>
  /// Returns whether the project is locked for viewing. Read-only.
  /// </summary>
  [DispId(1610809356)]
  vbext_ProjectProtection Protection
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610809356)]
    get;
  }

  /// <summary>
  /// Gets the components of the project. Read-only.
  /// </summary>
  [DispId(1610809358)]
  VBComponents VBComponents
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610809358)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }
}
