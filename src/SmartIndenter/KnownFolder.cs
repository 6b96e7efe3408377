namespace SmartIndenter
{
  /// <summary>
  /// Equivalent to SHGetKnownFolderPath #define KNOWNFOLDERS(x) for .net apps
  /// </summary>
  public enum KnownFolder
  {
    /// <summary>
    /// Names of known folders; the member order sets the integer values.
    /// </summary>
    Contacts,
    Downloads,
    Favorites,
    Links,
    SavedGames,
    SavedSearches
  }
}
