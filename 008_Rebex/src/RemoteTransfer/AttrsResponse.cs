/*
 * Parses an ATTRS reply from a received byte range. The first byte must be the Attributes type
 * (105), or InvalidOperationException is thrown before anything else is read. Next come the
 * request id and an attribute block, which is decoded according to the protocol version.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_ATTRS
  // uint32 id
  // ATTRS attrs
  internal class AttrsResponse : SftpPacket {
    private uint requestId;
    private Rebex.Net.SftpAttributes attributes;

    public uint RequestId {
      get { return this.requestId; }
    }

    public Rebex.Net.SftpAttributes Attributes {
      get { return this.attributes; }
    }

    public AttrsResponse(byte[] buffer, int offset, int count, System.Text.Encoding encoding, int version) {
      PacketReader reader = new PacketReader(buffer, offset, count, encoding);

      byte msgType = reader.ReadByte();
      if (msgType != (byte)SftpPacketType.Attributes) {
        throw new System.InvalidOperationException("Invalid message.");
      }

      this.requestId = reader.ReadUInt32();
      // SftpAttributes continues from the reader's position after the id, so the id must be read
      // first.
      attributes = new Rebex.Net.SftpAttributes(reader, version);
    }

    public override System.String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_ATTRS ({0})",
        this.requestId);
    }
  }
}
