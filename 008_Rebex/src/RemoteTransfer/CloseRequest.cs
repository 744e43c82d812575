/*
 * Serializes a CLOSE request as the type byte, the request id and the handle bytes, in that order.
 * ToString renders the handle through ToHex for diagnostic text.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_CLOSE
  // uint32 id
  // string handle
  internal class CloseRequest : SftpPacket {
    private uint requestId;
    private byte[] handle;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Close);
      Write(buffer, requestId);
      Write(buffer, handle, false);
    }

    public CloseRequest(uint requestId, byte[] handle) {
      this.requestId = requestId;
      this.handle = handle;
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_CLOSE ({0}, 0x{1})", requestId, ToHex(handle));
    }
  }
}
