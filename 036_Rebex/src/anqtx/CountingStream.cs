/*
 * Wraps a stream and counts bytes read, keeping a running total and the size of the latest
 * non-empty read.
 */
namespace anqtx {
  using System.IO;
  internal class CountingStream : uggpy {
    long totalBytesRead;
    int lastReadCount = 0;
    public long TotalBytesRead { get { return this.totalBytesRead; } }
    public int LastReadCount { get { return this.lastReadCount; } }
    public Stream InnerStream { get { return this.ogvfz; } }
    public CountingStream(Stream inner, bool leaveOpen) : base(inner, leaveOpen) {
    }
    public override int Read(byte[] buffer, int offset, int count) {
      int read = base.Read(buffer, offset, count);
      // A zero return means end of stream, so it leaves both counters unchanged and LastReadCount
      // keeps the last positive size.
      if (read > 0) {
        this.lastReadCount = read;
        this.totalBytesRead += read;
      }
      return read;
    }
  }
}
