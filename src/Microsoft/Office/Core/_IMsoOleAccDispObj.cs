using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

/// <summary>
/// Base interface of the accessible Office objects, such as command bars and their controls. The
/// add-in calls none of its members.
/// </summary>
[ComImport]
[Guid("000C0301-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface _IMsoOleAccDispObj : _IMsoDispObj
{
}
