/*
 * Serializes a READ request for length bytes starting at a 64-bit file offset within an open
 * handle. The fields are written in the order listed above the class.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_READ
  // uint32 id
  // string handle
  // uint64 offset
  // uint32 length
  internal class ReadRequest : SftpPacket {
    private uint requestId;
    private byte[] handle;
    private long offset;
    private uint length;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Read);
      Write(buffer, requestId);
      Write(buffer, handle, false);
      Write(buffer, offset);
      Write(buffer, length);
    }

    public ReadRequest(uint requestId, byte[] handle, long offset, int len) {
      this.requestId = requestId;
      this.handle = handle;
      this.offset = offset;
      // The int length is kept as uint because the length field is written as an unsigned 32-bit
      // value.
      this.length = (uint)len;
    }

    public override String ToString() {
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_READ ({0}, 0x{1}, {2}, {3})", requestId, ToHex(handle), offset, length);
    }
  }
}
