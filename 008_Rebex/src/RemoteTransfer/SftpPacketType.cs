/*
 * The type byte at the start of every SFTP packet. Request classes write it first in WriteTo, and
 * response parsers compare the first byte read against it; for example, NameResponse requires Name
 * (104).
 */
namespace RemoteTransfer {
  using System;

  /// <summary>
  /// Packet IDs
  /// </summary>
  internal enum SftpPacketType : byte {
    Init = 1,
    Version = 2,
    Open = 3,
    Close = 4,
    Read = 5,
    Write = 6,
    Lstat = 7,
    Fstat = 8,
    Setstat = 9,
    Fsetstat = 10,
    Opendir = 11,
    Readdir = 12,
    Remove = 13,
    Mkdir = 14,
    Rmdir = 15,
    Realpath = 16,
    Stat = 17,
    Rename = 18,
    Readlink = 19,
    Symlink = 20,
    Link = 21,
    Block = 22,
    Unblock = 23,
    Status = 101,
    Handle = 102,
    Data = 103,
    Name = 104,
    Attributes = 105,

    ExtendedRequest = 200,
    ExtendedReply = 201,
  }
}
