/*
 * Lists the window kinds that Window.Type reports as integers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Specifies the kind of Visual Basic window.
/// </summary>
[Guid("BE39F3DB-1B13-11D0-887F-00A0C90F2744")]
[CompilerGenerated]
public enum vbext_WindowType
{
  /// <summary>
  /// Implicit values run 0 through 12, ending at MainWindow; ToolWindow is pinned to 15, so 13 and
  /// 14 have no name.
  /// </summary>
  vbext_wt_CodeWindow,
  vbext_wt_Designer,
  vbext_wt_Browser,
  vbext_wt_Watch,
  vbext_wt_Locals,
  vbext_wt_Immediate,
  vbext_wt_ProjectWindow,
  vbext_wt_PropertyWindow,
  vbext_wt_Find,
  vbext_wt_FindReplace,
  vbext_wt_Toolbox,
  vbext_wt_LinkedWindowFrame,
  vbext_wt_MainWindow,
  vbext_wt_ToolWindow = 15
}
