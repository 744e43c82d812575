/*
 * Serializes a REALPATH request as type byte, request id and the path to resolve. ToString quotes
 * the path for diagnostic output.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_REALPATH
  // uint32 id
  // string path
  internal class RealpathRequest : SftpPacket {
    private uint requestId;
    private string path;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Realpath);
      Write(buffer, requestId);
      Write(buffer, path);
    }

    public RealpathRequest(uint requestId, string path) {
      this.requestId = requestId;
      this.path = path;
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_REALPATH ({0}, '{1}')", requestId, path);
    }
  }
}
