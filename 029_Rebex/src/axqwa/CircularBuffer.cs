/*
 * Stores bytes in a fixed-size ring. Write appends just after the stored data and Read removes
 * bytes from readIndex, and each wraps past the array end using at most two copies. Both methods
 * take the same lock, so readIndex and length change together. A write larger than FreeSpace
 * throws instead of overwriting unread bytes. A read returns only what is stored and may return
 * fewer bytes than asked.
 */
namespace axqwa {
  internal class CircularBuffer {
    private readonly byte[] buffer;

    /// <summary>
    /// Position of the oldest unread byte, kept in 0..Capacity-1.
    /// </summary>
    private int readIndex;

    /// <summary>
    /// Count of stored bytes. The write position is derived from readIndex plus this count instead
    /// of being stored.
    /// </summary>
    private int length;

    public int Capacity => buffer.Length;

    public int FreeSpace => this.buffer.Length - this.length;

    public int Length => length;

    private readonly object syncRoot = new object();

    public CircularBuffer(int capacity) {
      this.buffer = new byte[capacity];
    }

    public void Write(byte[] data, int offset, int count) {
      lock (this.syncRoot) {
        if (count > this.FreeSpace) {
          throw new System.InvalidOperationException("Not enough space in the buffer.");
        }

        // Example: capacity 8, readIndex 6 and length 1 give writeIndex 7. Writing 3 bytes then
        // puts 1 byte at index 7 and 2 bytes at indices 0-1.
        int writeIndex = (this.readIndex + this.length) % this.buffer.Length;
        this.length += count;
        int tailSpace = this.buffer.Length - writeIndex;
        if (count <= tailSpace) {
          System.Array.Copy(data, offset, this.buffer, writeIndex, count);
          return;
        }

        System.Array.Copy(data, offset, this.buffer, writeIndex, tailSpace);
        System.Array.Copy(data, offset + tailSpace, this.buffer, 0, count - tailSpace);
      }
    }

    public int Read(byte[] data, int offset, int count) {
      lock (this.syncRoot) {
        // A request larger than the stored count is trimmed to it, and an empty buffer returns 0
        // with nothing copied.
        count = System.Math.Min(count, this.length);
        if (count == 0) {
          return 0;
        }

        int tailData = this.buffer.Length - this.readIndex;
        if (count <= tailData) {
          System.Array.Copy(this.buffer, this.readIndex, data, offset, count);
          this.readIndex = (this.readIndex + count) % this.buffer.Length;
        } else {
          System.Array.Copy(this.buffer, this.readIndex, data, offset, tailData);
          // After a wrapped read, the new read position equals the number of bytes taken from the
          // start of the array.
          this.readIndex = count - tailData;
          System.Array.Copy(this.buffer, 0, data, offset + tailData, this.readIndex);
        }

        this.length -= count;
        return count;
      }
    }
  }
}
