using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core;

/// <summary>
/// Base dispatch interface of the Office objects. The add-in calls none of its members.
/// </summary>
[ComImport]
[Guid("000C0300-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface _IMsoDispObj
{
}
