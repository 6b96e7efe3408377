using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Represents a component of a project, such as a module, class or form.
/// </summary>
[ComImport]
[Guid("0002E164-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface VBComponent
{
  /// <summary>
  /// Gets the code module of the component. Read-only.
  /// </summary>
  [DispId(1610743812)]
  CodeModule CodeModule
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743812)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }
}
