/*
 * Serializes an RMDIR request as type byte, request id and directory path. ToString quotes the
 * path for diagnostic output.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_RMDIR
  // uint32 id
  // string path
  internal class RmdirRequest : SftpPacket {
    private uint requestId;
    private string path;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Rmdir);
      Write(buffer, requestId);
      Write(buffer, path);
    }

    public RmdirRequest(uint requestId, string path) {
      this.requestId = requestId;
      this.path = path;
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_RMDIR ({0}, '{1}')", requestId, path);
    }
  }
}
