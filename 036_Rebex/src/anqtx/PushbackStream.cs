/*
 * Lets bytes already read be handed back so later Read calls return them before pulling more from
 * the inner stream, and scans forward for a four-byte little-endian value. On seekable streams
 * unreading only moves the position back. Otherwise the bytes are kept in the inherited aswve
 * array, with pushbackOffset marking the first stored byte and pushbackCount how many remain.
 */
namespace anqtx {
  using System;
  using System.IO;
  using System.Linq;
  internal class PushbackStream : uggpy {
    int pushbackOffset;
    int pushbackCount = 0;
    public PushbackStream(Stream inner, bool leaveOpen) : base(inner, leaveOpen) {
    }
    public void UnreadUInt32(uint value) {
      if (this.CanSeek) {
        // Seekable streams ignore value and step back four bytes, so the restored bytes are
        // whatever was last read there.
        this.Seek(-4, SeekOrigin.Current);
        return;
      }
      byte[] buffer = new byte[4];
      // Least significant byte first, so 0x04030201 is stored as 01 02 03 04.
      buffer[0] = ((byte)(value));
      buffer[1] = ((byte)(value >> 8));
      buffer[2] = ((byte)(value >> 16));
      buffer[3] = ((byte)(value >> 24));
      this.Unread(buffer, 0, 4);
    }
    public virtual void Unread(byte[] data, int offset, int count) {
      if (count == 0) {
        return;
      }
      if (this.CanSeek) {
        this.Seek(-count, SeekOrigin.Current);
        return;
      }
      // Too little room: a new array exactly pushbackCount + count long holds the new bytes
      // followed by the older ones.
      if (this.pushbackCount + count > this.aswve.Length) {
        byte[] array = new byte[this.pushbackCount + count];
        Array.Copy(data, offset, array, 0, count);
        Array.Copy(this.aswve, this.pushbackOffset, array, count, this.pushbackCount);
        this.aswve = array;
        this.pushbackOffset = 0;
        this.pushbackCount = array.Length;
        return;
      }
      // The space before pushbackOffset is too small, so stored bytes move to the array's end.
      // With length 16, nothing stored and count 4, the offset becomes 16 and the data lands at
      // 12..15.
      if (count > this.pushbackOffset) {
        Array.Copy(this.aswve, this.pushbackOffset, this.aswve, this.aswve.Length - this.pushbackCount, this.pushbackCount);
        this.pushbackOffset = this.aswve.Length - this.pushbackCount;
      }
      Array.Copy(data, offset, this.aswve, this.pushbackOffset - count, count);
      this.pushbackOffset -= count;
      this.pushbackCount += count;
    }
    public override int Read(byte[] buffer, int offset, int count) {
      // Pushed-back bytes come first, and a read that finds any returns only those, even if fewer
      // than count.
      if (this.pushbackCount > 0) {
        int length = Math.Min(this.pushbackCount, count);
        Array.Copy(this.aswve, this.pushbackOffset, buffer, offset, length);
        this.pushbackOffset += length;
        this.pushbackCount -= length;
        return length;
      }
      return base.Read(buffer, offset, count);
    }
    public bool FindSignature(uint signature, uint alternateSignature, out uint value) {
      // If zckkr returns false, the search fails at once.
      if (!this.zckkr(out value)) {
        return false;
      }
      if (value == signature || value == alternateSignature) {
        return true;
      }
      if (this.aswve.Length < this.ajvhl) {
        this.aswve = new byte[this.ajvhl];
      }
      int read;
      // Each byte shifts into the top of value, so value holds the last four bytes little-endian.
      // On a match the rest of the buffer is unread, and the next Read starts right after the
      // signature.
      while ((read = this.uxdeu(this.aswve, 0, this.aswve.Length)) != 0) {
        int index = 0;
        while (index < read) {
          value >>= 8;
          value |= (uint) (this.aswve[index] << 24);
          if (value == signature || value == alternateSignature) {
            index++;
            this.Unread(this.aswve, index, read - index);
            return true;
          }
          index++;
        }
      }
      return false;
    }
  }
}
