namespace RemoteTransfer {
  using System;

  // From OpenSSH v3_8p1
  // #define SSH_FXF_READ            0x00000001
  // #define SSH_FXF_WRITE           0x00000002
  // #define SSH_FXF_APPEND          0x00000004
  // #define SSH_FXF_CREAT           0x00000008
  // #define SSH_FXF_TRUNC           0x00000010
  // #define SSH_FXF_EXCL            0x00000020

  [Flags]
  internal enum SftpOpenFlags /* : int */ {
    /// <summary>
    /// The bit values match the SSH_FXF constants listed above; the stream also uses Append to mean
    /// "not seekable".
    /// </summary>
    None = 0x00000000,
    Read = 0x00000001,
    Write = 0x00000002,
    Append = 0x00000004,
    Create = 0x00000008,
    Truncate = 0x00000010,
    Exclusive = 0x00000020,
    Bit64 = 0x00000040,
  }

}
