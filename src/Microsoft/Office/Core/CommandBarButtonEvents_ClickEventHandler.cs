using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

/// <summary>
/// Signature of the Click event of a command bar button; setting CancelDefault to true stops the
/// control's built-in action.
/// </summary>
[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler")]
[CompilerGenerated]
public delegate void _CommandBarButtonEvents_ClickEventHandler([In] [MarshalAs(UnmanagedType.Interface)] CommandBarButton Ctrl, [In] [Out] ref bool CancelDefault);
