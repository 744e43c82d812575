/*
 * Serializes a MKDIR request as type byte, request id and path, followed by attributes encoded in
 * the form the negotiated version requires.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_MKDIR
  // uint32 id
  // string path
  // ATTRS attrs
  internal class MkdirRequest : SftpPacket {
    private VersionMessage version;
    private uint requestId;
    private string path;
    private Rebex.Net.SftpAttributes attributes;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Mkdir);
      Write(buffer, requestId);
      Write(buffer, path);
      attributes.WriteTo(buffer, version);
    }

    public MkdirRequest(uint requestId, string path, VersionMessage version) {
      this.version = version;
      this.requestId = requestId;
      this.path = path;
      // Always empty: the constructor takes no attributes, so no attribute values can be sent
      // through this class.
      this.attributes = new Rebex.Net.SftpAttributes();
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_MKDIR ({0}, '{1}')", requestId, path);
    }
  }
}
