/*
 * Serializes a READLINK request as type byte, request id and path string. ToString quotes the path
 * for diagnostic output.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_READLINK
  // uint32 id
  // string path
  internal class ReadlinkRequest : SftpPacket {
    private uint requestId;
    private string path;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Readlink);
      Write(buffer, requestId);
      Write(buffer, path);
    }

    public ReadlinkRequest(uint requestId, string path) {
      this.requestId = requestId;
      this.path = path;
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_READLINK ({0}, '{1}')", requestId, path);
    }
  }
}
