using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Specifies the visual Basic project locked state.
/// </summary>
[Guid("0002E129-0000-0000-C000-000000000046")]
[CompilerGenerated]
public enum vbext_ProjectProtection
{
  /// <summary>
  /// Zero means no protection; a locked project has value 1.
  /// </summary>
  vbext_pp_none,
  vbext_pp_locked
}
