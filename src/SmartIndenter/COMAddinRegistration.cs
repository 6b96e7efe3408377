using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;
using System.ComponentModel;

namespace SmartIndenter
{
    /// <summary>
    /// Utility class that contains methods called during COM registration operations for the component.
    /// </summary>
    /// <remarks>
    /// For more information, see http://msdn.microsoft.com/library/en-us/vsto-aut/html/vbconregasmextensions.asp.
    /// <para>
    /// This is a sample registration class that is provided as a tool to deploy and register the managed .NET component as a COM object. For more information,
    /// see http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpguide/html/cpconregasminvokingrcw.asp and
    /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpguide/html/cpconregasminvokingrcw.asp.
    /// </para>
    /// </remarks>
    [Guid("7870E1C7-AD3F-456E-A48E-150A56651B35")]
    [ProgId("IndenterVBA.Register")]
    [Description("Smart Indenter registration helper")]
    [ComVisible(true)]
    public class COMAddinRegistration
    {
        /// <summary>
        /// Registers the specified command line arguments.
        /// </summary>
        /// <param name="t">The t.</param>
        [ComRegisterFunction]
        public static void RegisterFunction(Type t)
        {
            // Add the COM add-in registry entries.
            AddCOMAddinEntries(@"Software\Microsoft\VBA\VBE\6.0\Addins\IndenterVBA.Connect");
            // Registers under both the Addins and Addins64 keys so the add-in is listed for 32-bit
            // and 64-bit editor hosts. These methods run when the assembly is registered or
            // unregistered for COM.
            AddCOMAddinEntries(@"Software\Microsoft\VBA\VBE\6.0\Addins64\IndenterVBA.Connect");
        }

        /// <summary>
        /// Adds the subkeys and values to the specified registry subkey to load the add-in.
        /// </summary>
        /// <param name="keyName"> The specified registry subkey for the add-in. For example, @"Software\Microsoft\Office\Excel\Addins\IndenterVBA.Connect"; </param>
        private static void AddCOMAddinEntries(string keyName)
        {
            // An existing key is left untouched, so values the user changed, such as LoadBehavior,
            // survive re-registration. Values are written only when the key is absent.
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyName, true))
            {
                if (rk == null) //if no such key     
                {
                    // Registry.SetValue creates the key, and any missing parent keys, from the
                    // full HKEY_CURRENT_USER path.
                    Registry.SetValue("HKEY_CURRENT_USER\\" + keyName, "Description", "Smart Indenter for VBA", RegistryValueKind.String);
                    Registry.SetValue("HKEY_CURRENT_USER\\" + keyName, "FriendlyName", "Smart Indenter for VBA", RegistryValueKind.String);
                    // LoadBehavior 3 asks the editor to load the add-in at startup.
                    Registry.SetValue("HKEY_CURRENT_USER\\" + keyName, "LoadBehavior", 3, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Unregisters the specified t.
        /// </summary>
        /// <param name="t">The t.</param>
        [ComUnregisterFunction]
        public static void UnregisterFunction(Type t)
        {
            // Remove the COM add-in registry entries.
            RemoveCOMAddinEntries(@"Software\Microsoft\VBA\VBE\6.0\Addins\IndenterVBA.Connect");
            // Both keys are removed, matching what RegisterFunction writes.
            RemoveCOMAddinEntries(@"Software\Microsoft\VBA\VBE\6.0\Addins64\IndenterVBA.Connect");
        }

        /// <summary>
        /// Removes the specified registry subkey.
        /// </summary>
        /// <param name="keyName"> The specified registry subkey. For example, @"Software\Microsoft\Office\Excel\Addins\IndenterVBA.Connect"; </param>
        private static void RemoveCOMAddinEntries(string keyName)
        {
            // Opened only to test that the key exists. DeleteSubKeyTree removes the key and all
            // its subkeys, and it throws if the key is missing.
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyName, true))
            {
                if (rk != null)
                    Registry.CurrentUser.DeleteSubKeyTree(keyName);
            }
        }
    }
}
