using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SmartIndenter
{
  /// <summary>
  /// Finds the path of a known folder, such as the user's Downloads folder.
  /// </summary>
  public static class KnownFolders
  {
    // the shell's KNOWNFOLDERID of each folder
    private static readonly Dictionary<KnownFolder, Guid> mFolderIds = new Dictionary<KnownFolder, Guid>()
    {
      { KnownFolder.Contacts, new Guid("56784854-C6CB-462B-8169-88E350ACB882") },
      { KnownFolder.Downloads, new Guid("374DE290-123F-4565-9164-39C4925E467B") },
      { KnownFolder.Favorites, new Guid("1777F761-68AD-4D8A-87BD-30B759FA33DD") },
      { KnownFolder.Links, new Guid("BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968") },
      { KnownFolder.SavedGames, new Guid("4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4") },
      { KnownFolder.SavedSearches, new Guid("7D1D3A04-DEBB-4115-95CF-2F29DA2920DA") }
    };

    [DllImport("shell32", CharSet = CharSet.Unicode, ExactSpelling = true)]
    private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out string ppszPath);

    /// <summary>
    /// Gets the current path of a known folder
    /// </summary>
    /// <param name="knownFolder">the folder</param>
    /// <returns>the folder's path; without the shell (as under Mono), the folder of that name in
    /// the user's home folder</returns>
    public static string GetPath(KnownFolder knownFolder)
    {
      try
      {
        if (SHGetKnownFolderPath(mFolderIds[knownFolder], 0, IntPtr.Zero, out string path) == 0)
          return path;
      }
      catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
      {
      }
      return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), knownFolder.ToString());
    }
  }
}
