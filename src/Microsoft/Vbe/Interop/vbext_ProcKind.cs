using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
///  Specifies a procedure type.
/// </summary>
[CompilerGenerated]
public enum vbext_ProcKind
{
  /// <summary>
  /// Integer values 0 to 3 must match the VBE procedure kinds.
  /// </summary>
  vbext_pk_Proc,
  vbext_pk_Let,
  vbext_pk_Set,
  vbext_pk_Get
}
