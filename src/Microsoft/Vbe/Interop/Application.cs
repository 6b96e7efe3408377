using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop;

/// <summary>
/// Base interface of the VBE object. The add-in calls its members through <see cref="VBE"/>.
/// </summary>
[ComImport]
[Guid("0002E158-0000-0000-C000-000000000046")]
[CompilerGenerated]
public interface Application
{
}
