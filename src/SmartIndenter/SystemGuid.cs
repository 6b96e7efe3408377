using System;
using System.Security.Cryptography;
using System.Text;

namespace SmartIndenter
{
  /// <summary>
  /// Identifies this machine
  /// </summary>
  public static class SystemGuid
  {
    /// <summary>
    /// Gets this machine's id: Windows' machine GUID where the registry holds it, else a GUID
    /// derived from the machine's name. The same string is returned on every call.
    /// </summary>
    public static string Value()
    {
      string guid = Globals.GetRegistryValue("MachineGuid", "", @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography");
      if (guid.Equals(""))
      {
        using (MD5 md5 = MD5.Create())
          guid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName))).ToString();
      }
      return guid;
    }
  }
}
