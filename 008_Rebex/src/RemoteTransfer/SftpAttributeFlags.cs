/*
 * Bit masks that select which file attributes are requested. FstatRequest and StatRequest send the
 * mask as a uint32 only when the protocol version is above 3.
 */
namespace RemoteTransfer {
  internal enum SftpAttributeFlags : uint {
    None = 0x00000000,
    Size = 0x00000001,
    UidGid = 0x00000002,
    Permissions = 0x00000004,
    AccessModifyTime = 0x00000008,
    /// <summary>
    /// Shares bit 0x8 with AccessModifyTime, so the two names compare equal and select the same
    /// bit.
    /// </summary>
    ModifyTime = 0x00000008,
    Bit16 = 0x00000010,
    Bit32 = 0x00000020,
    Bit64 = 0x00000040,
    Bit128 = 0x00000080,
    Bit256 = 0x00000100,
    Extended = 0x80000000,
    Standard = (Size | UidGid | Permissions | AccessModifyTime | Bit16 | Bit32 | Bit128),
    Combined181 = (Size | Permissions | Bit16 | Bit32 | Bit128),
    ExtendedStandard = (Extended | Size | UidGid | Permissions | AccessModifyTime | Bit16 | Bit32 | Bit64 | Bit128 | Bit256)
  }
}
