/*
 * Serializes an OPEN request for filename: the open-mode bits become a uint32 field, followed by
 * an attribute block. That block is always empty because the constructor creates a fresh
 * SftpAttributes; its encoding depends on the negotiated version.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_OPEN
  // uint32 id
  // string filename
  // uint32 pflags
  // ATTRS attributes
  internal class OpenRequest : SftpPacket {
    private VersionMessage version;
    private uint requestId;
    private string filename;
    private uint pFlags;
    private Rebex.Net.SftpAttributes attributes;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Open);
      Write(buffer, requestId);
      Write(buffer, filename);
      Write(buffer, pFlags);
      attributes.WriteTo(buffer, version);
    }

    public OpenRequest(uint requestId, string filename, SftpOpenFlags pflags, VersionMessage version) {
      this.version = version;
      this.requestId = requestId;
      this.filename = filename;
      // Stored as uint so that WriteTo emits the bits as the 32-bit pflags field; for example,
      // Read|Write becomes 3.
      this.pFlags = (uint)pflags;
      this.attributes = new Rebex.Net.SftpAttributes();
    }

    public override System.String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_OPEN ({0}, '{1}', {2})", requestId, filename, pFlags);
    }
  }
}
