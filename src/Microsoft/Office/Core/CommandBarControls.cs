using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

/// <summary>
/// Represents a collection of CommandBarControl objects.
/// </summary>
[ComImport]
[DefaultMember("Item")]
[Guid("000C0306-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface CommandBarControls : _IMsoDispObj, IEnumerable
{
  /// <summary>
  /// Adds a new control to the collection of controls for a command bar; 
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
  [DispId(1610809344)]
  [return: MarshalAs(UnmanagedType.Interface)]
  CommandBarControl Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Type, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Id, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Parameter, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Before, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Temporary);
}
