/*
 * Serializes a SETSTAT request: type byte, request id, path, then the caller's attributes encoded
 * for the given version. The attributes object is held by reference and only serialized when
 * WriteTo runs.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_SETSTAT
  // uint32 id
  // string path
  // ATTRS attrs
  internal class SetstatRequest : SftpPacket {
    private VersionMessage version;
    private uint requestId;
    private string path;
    private Rebex.Net.SftpAttributes attributes;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Setstat);
      Write(buffer, requestId);
      Write(buffer, path);
      // The attributes go last, so the encoding chosen by the version affects only the tail of the
      // packet.
      attributes.WriteTo(buffer, version);
    }

    public SetstatRequest(uint requestId, string path, Rebex.Net.SftpAttributes attributes, VersionMessage version) {
      this.version = version;
      this.requestId = requestId;
      this.path = path;
      this.attributes = attributes;
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_SETSTAT ({0}, '{1}')", requestId, path);
    }
  }
}
