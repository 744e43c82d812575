/*
 * Request kinds numbered 1 through 20. Each value equals the SftpPacketType value of the same
 * name; for example, Readdir is 12 in both.
 */
namespace Common {
  using System;

  internal enum SftpRequestType /* : int */ {
    Init = 0x00000001,
    Version = 0x00000002,
    Open = 0x00000003,
    Close = 0x00000004,
    Read = 0x00000005,
    Write = 0x00000006,
    Lstat = 0x00000007,
    Fstat = 0x00000008,
    Setstat = 0x00000009,
    Fsetstat = 0x0000000a,
    Opendir = 0x0000000b,
    Readdir = 0x0000000c,
    Remove = 0x0000000d,
    Mkdir = 0x0000000e,
    Rmdir = 0x0000000f,
    Realpath = 0x00000010,
    Stat = 0x00000011,
    Rename = 0x00000012,
    Readlink = 0x00000013,
    Symlink = 0x00000014
  }
}
