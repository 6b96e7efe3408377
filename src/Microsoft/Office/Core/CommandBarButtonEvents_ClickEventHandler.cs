/*
 * Signature for a button Click handler: it receives the clicked button and a writable
 * CancelDefault flag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

[CompilerGenerated]
public delegate void _CommandBarButtonEvents_ClickEventHandler([In] [MarshalAs(UnmanagedType.Interface)] CommandBarButton Ctrl, [In] [Out] ref bool CancelDefault);
