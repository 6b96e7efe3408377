using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop;
using Microsoft.Win32;

namespace SmartIndenter
{
    // common code, object references
    internal static class Globals
    {
        // registry data key
        public const string psREG_KEY = @"HKEY_CURRENT_USER\Software\Office Addins\Smart Indenter";

        // application title
        public const string psAPP_TITLE = "Smart Indenter";

        // the vbe object
        public static VBE vbe { get; set; } = null;

        // the vbe host window handle
        public static IntPtr vbeHWnd { get; set; } = IntPtr.Zero;

        // the command bar menus
        public static Menus menus { get; set; } = null;

        /// <summary>
        /// Gets the named value from the registry
        /// </summary>
        /// <param name="key">The registry key we're after</param>
        /// <param name="defaultValue">the default value, if the key cannot be found</param>
        /// <returns>the registry value for the given key</returns>
        public static string GetRegistryValue(string key, string defaultValue,
            string path = psREG_KEY)
        {
            try
            {
                // GetValue returns null when the key path does not exist, so ToString throws and
                // the catch returns the default. If the key exists but the value does not,
                // defaultValue is returned directly. A DWORD value of 1 comes back as "1".
                return Registry.GetValue(path, key, defaultValue).ToString();
            }
            catch
            {
                return defaultValue;
            }
        }

        // undo data
        public static List<CommandBarControl> undoControls = new List<CommandBarControl>();
        public static List<UndoData> undoStack = new List<UndoData>();

        /// <summary>
        /// Releases a COM object. Objects that are not COM objects, such as managed ones, are left
        /// alone, since Marshal.ReleaseComObject throws for them.
        /// </summary>
        /// <param name="o">the object to release</param>
        /// <returns>the new reference count, or 0 when nothing was released</returns>
        public static int ReleaseComObject(object o)
        {
            return Marshal.IsComObject(o) ? Marshal.ReleaseComObject(o) : 0;
        }

        /// <summary>
        /// finds a command bar by name
        /// </summary>
        /// <param name="name">the command bar name</param>
        /// <returns>the command bar</returns>
        public static CommandBar GetCommandBar(string name)
        {
            // The matching bar is returned unreleased, so the caller owns it. Non-matching bars
            // are released inside the loop. The collection is released in finally on every path,
            // including the early return.
            CommandBars bars = null;
            CommandBar bar = null;
            try
            {
                // get all command bars
                bars = vbe.CommandBars;
                // Command bar collections are indexed from 1.
                for (int i = 1; i <= bars.Count; i++)
                {
                    // find the named command bar and return it
                    bar = bars[i];
                    // string.Equals is an ordinal, case-sensitive match.
                    if (bar.Name.Equals(name))
                    {
                        return bar;
                    }
                    else
                    {
                        _ = ReleaseComObject(bar);
                        bar = null;
                    }
                }
                // not found
                return null;
            }
            catch
            {
                return null;
            }
            finally
            {
                // release memory
                if (bars != null)
                {
                    _ = ReleaseComObject(bars);
                }
                bars = null;
            }
        }

        /// <summary>
        /// "" means not yet decided, "None" means logging is off, and any other value is the log
        /// file path. The decision is made once per process.
        /// </summary>
        private static string logFile = "";
        public static void WriteLogEntry(string message)
        {
            try
            {
                if (logFile.Equals("None"))
                    return;
                if (logFile.Equals(""))
                {
                    string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        "Office Addins");
                    // Logging is on only when SIdebug.txt exists in the "Office Addins" folder
                    // under the roaming application data folder.
                    if (!Directory.Exists(path) || !File.Exists(Path.Combine(path, "SIdebug.txt")))
                    {
                        logFile = "None";
                        return;
                    }
                    // Dots replace colons in the time because colons are not allowed in Windows
                    // file names. Each session gets its own file.
                    logFile = Path.Combine(path, "SmartIndenter " + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss") + ".txt");
                }
                // Append mode; the file is opened and closed for every entry. Any failure is
                // swallowed so logging never interrupts the caller.
                using (StreamWriter outFile = new StreamWriter(logFile, true))
                {
                    outFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message);
                }
            }
            catch
            {
            }
        }
    }

    // contains the necessary data to undo a previously indented procedure
    class UndoData
    {
        public CodeModule Module { get; set; }
        public string Name { get; set; }
        public int StartLine { get; set; }
        public int EndLine { get; set; }
        public string[] OriginalCode { get; set; }
        public string[] IndentedCode { get; set; }
    }
}
