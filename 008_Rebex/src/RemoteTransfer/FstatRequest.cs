/*
 * Serializes an FSTAT request for an open handle. The uint32 attribute mask after the handle is
 * written only when protocolVersion is greater than 3.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_FSTAT
  // uint32 id
  // string handle
  internal class FstatRequest : SftpPacket {
    private int protocolVersion;
    private uint requestId;
    private byte[] handle;
    private SftpAttributeFlags flags;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Fstat);
      Write(buffer, requestId);
      Write(buffer, handle, false);
      // With version 3 the packet ends after the handle, so any flags given to the constructor are
      // not sent; version 4 appends them.
      if (this.protocolVersion > 3) {
        Write(buffer, (uint)flags);
      }
    }

    public FstatRequest(uint requestId, byte[] handle, SftpAttributeFlags flags, int version) {
      this.protocolVersion = version;
      this.requestId = requestId;
      this.handle = handle;
      this.flags = flags;
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_FSTAT ({0}, 0x{1})", requestId, ToHex(handle));
    }
  }
}
