/*
 * Serializes a WRITE request: type byte, request id, handle, 64-bit file offset, then dataCount
 * bytes of the caller's array starting at dataOffset.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_WRITE
  // uint32 id
  // string handle
  // uint64 offset
  // string data
  internal class WriteRequest : SftpPacket {
    private uint requestId;
    private byte[] handle;
    private long offset;
    private byte[] data;
    private int dataOffset;
    private int dataCount;

    public override void WriteTo(PacketWriter buffer) {
      Write(buffer, (byte)SftpPacketType.Write);
      Write(buffer, requestId);
      Write(buffer, handle, false);
      Write(buffer, offset);
      Write(buffer, data, dataOffset, dataCount, false);
    }

    public WriteRequest(uint requestId, byte[] handle, long offset, byte[] buffer, int bufferOffset, int bufferCount) {
      this.requestId = requestId;
      this.handle = handle;
      this.offset = offset;
      // Keeps a reference rather than a copy, so the bytes are taken from the caller's array when
      // WriteTo runs. Changing that array before then changes what is sent.
      this.data = buffer;
      this.dataOffset = bufferOffset;
      this.dataCount = bufferCount;
    }

    public override System.String ToString() {
      // Pluralizes by count: "1 byte" but "0 bytes".
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_WRITE ({0}, 0x{1}, {2}, {3} byte{4})", requestId, ToHex(handle), offset, dataCount, (dataCount != 1 ? "s" : ""));
    }
  }
}
