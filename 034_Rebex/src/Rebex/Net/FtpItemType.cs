namespace Rebex.Net
{
  /// <summary>
  /// File item type.
  /// </summary>
  public enum FtpItemType
  {
    /// <summary>
    /// File.
    /// </summary>
    File = 0,

    /// <summary>
    /// Directory.
    /// </summary>
    Directory = 1,

    /// <summary>
    /// Symbolic link.
    /// </summary>
    Symlink = 2,
  }
}
