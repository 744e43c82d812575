/*
 * Serializes an FSETSTAT request: type byte, request id, handle bytes, then the supplied
 * attributes. The layout of the attributes is chosen by the VersionMessage passed in. The
 * attributes object is held by reference and is only read when WriteTo runs.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_FSETSTAT
  // uint32 id
  // string handle
  // ATTRS attrs
  internal class FsetstatRequest : SftpPacket {
    private VersionMessage version;
    private uint requestId;
    private byte[] handle;
    private Rebex.Net.SftpAttributes attributes;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Fsetstat);
      Write(buffer, requestId);
      Write(buffer, handle, false);
      // The attribute block comes last, so its length varies with the version while the fields
      // before it stay fixed.
      attributes.WriteTo(buffer, version);
    }

    public FsetstatRequest(uint requestId, byte[] handle, Rebex.Net.SftpAttributes attributes, VersionMessage version) {
      this.version = version;
      this.requestId = requestId;
      this.handle = handle;
      this.attributes = attributes;
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_FSETSTAT ({0}, 0x{1})", requestId, ToHex(handle));
    }
  }
}
