using System;

namespace Rebex.Net
{
  /// <summary>
  /// File permissions.
  /// </summary>
  [Flags]
  public enum FtpItemPermissions
  {
    /// <summary>
    /// no (absent modification rights)
    /// </summary>
    None = 0x00,

    /// <summary>
    /// can execute, change to directory
    /// </summary>
    OthersExecute = 0x01,

    /// <summary>
    /// can upload, remove files, (if a folder) create new, delete subfolders or rename subfolders or files
    /// </summary>
    OthersWrite = 0x02,

    /// <summary>
    /// can retrieve, list contents (if a directory)
    /// </summary>
    OthersRead = 0x04,

    /// <summary>
    /// can execute (applies to same-named group)
    /// </summary>
    GroupExecute = 0x08,

    /// <summary>
    /// can upload, remove file (applies to group)
    /// </summary>
    GroupWrite = 0x10,

    /// <summary>
    /// can list (applies to group)
    /// </summary>
    GroupRead = 0x20,

    /// <summary>
    /// can execute (applies to owner)
    /// </summary>
    OwnerExecute = 0x40,

    /// <summary>
    /// can upload, remove file (applies to owner)
    /// </summary>
    OwnerWrite = 0x80,

    /// <summary>
    /// can retrieve, list contents
    /// </summary>
    OwnerRead = 0x100,

    /// <summary>
    /// sticky bit
    /// </summary>
    Sticky = 0x200,

    /// <summary>
    /// set group id on execution
    /// </summary>
    SetGid = 0x400,

    /// <summary>
    /// set user id on execution
    /// </summary>
    SetUid = 0x800,
  }
}
