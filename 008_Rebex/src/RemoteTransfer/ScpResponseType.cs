/*
 * Byte-sized codes that name the kinds of reply and record in an SCP exchange.
 */
namespace RemoteTransfer {
  internal enum ScpResponseType : byte {
    Ok = 0,
    Warning = 1,
    Fatal = 2,
    FileRecord = 0x43,
    DirectoryRecord = 0x44,
    EndRecord = 0x45,
    TimeRecord = 0x54
  }
}
