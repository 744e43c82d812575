/*
 * Serializes a READDIR request for an open directory handle as type byte, request id and handle
 * bytes. ToString shows the handle in hex through ToHex.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_READDIR
  // uint32 id
  // string handle
  internal class ReaddirRequest : SftpPacket {
    private uint requestId;
    private byte[] handle;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Readdir);
      Write(buffer, requestId);
      Write(buffer, handle, false);
    }

    public ReaddirRequest(uint requestId, byte[] handle) {
      this.requestId = requestId;
      this.handle = handle;
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_READDIR ({0}, 0x{1})", requestId, ToHex(handle));
    }
  }
}
