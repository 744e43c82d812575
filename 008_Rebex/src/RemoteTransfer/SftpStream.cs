/*
 * Presents an open remote file handle as a .NET Stream, turning Read, Write, Length and SetLength
 * into calls on the owning SftpSession. Position is tracked locally and passed as the file offset
 * on every read and write, with transfers split into slices of at most 65536 bytes. A null handle
 * marks the stream as closed, and all public members but Close check for it first. After
 * InitializeLength runs, the stream works in append mode.
 */
namespace RemoteTransfer {
  using System;
  using System.IO;


  internal class SftpStream : Stream, IDisposable {
    /// <summary>
    /// A larger Read is split; for example, 150000 bytes become requests of 65536, 65536 and 18928
    /// when each reply is full.
    /// </summary>
    private const int MaxReceiveSize = 65536;
    /// <summary>
    /// The largest slice handed to one WriteData call.
    /// </summary>
    private const int MaxSendSize = 65536;

    private readonly SftpSession sftp;
    private long position;
    /// <summary>
    /// Becomes null once Close has run. CheckDisposed treats null as disposed, and the null test in
    /// Close makes a second Close do nothing.
    /// </summary>
    private FileHandle handle;
    /// <summary>
    /// Read and Write gate the matching operations. Append, whether set here or by
    /// InitializeLength, turns off seeking.
    /// </summary>
    private SftpOpenFlags access;

    private void CheckDisposed() {
      if (this.handle == null) {
        throw new ObjectDisposedException("SftpStream");
      }
    }

    internal SftpStream(SftpSession sftp, FileHandle handle, SftpOpenFlags access) {
      if (sftp == null) {
        throw new ArgumentNullException("sftp");
      }
      if (handle == null) {
        throw new ArgumentNullException("handle");
      }

      this.sftp = sftp;
      this.handle = handle;
      this.access = access;
    }

    /// <summary>
    /// Starts positioning at the server's current size, so later writes extend the file; for
    /// example, with a 1000-byte file the next Write lands at offset 1000. Afterwards CanSeek is
    /// false, and Seek, SetLength, Length and the Position getter all throw.
    /// </summary>
    internal void InitializeLength() {
      this.position = sftp.GetHandleAttributes(this.handle, SftpAttributeFlags.Size, true, null).Size;
      this.access |= SftpOpenFlags.Append;
    }

    public override bool CanRead {
      get {
        CheckDisposed();
        return ((this.access & SftpOpenFlags.Read) != 0);
      }
    }

    public override bool CanSeek {
      get {
        CheckDisposed();
        return ((this.access & SftpOpenFlags.Append) == 0);
      }
    }

    public override bool CanWrite {
      get {
        CheckDisposed();
        return ((this.access & SftpOpenFlags.Write) != 0);
      }
    }

    /// <summary>
    /// Nothing is buffered here because Write passes each slice to the session at once, so Flush
    /// only checks for disposal.
    /// </summary>
    public override void Flush() {
      CheckDisposed();
    }

    public override long Length {
      get {
        CheckDisposed();
        if ((this.access & SftpOpenFlags.Append) != 0) {
          throw new InvalidOperationException("Stream is not seekable.");
        }
        // Not cached: every read of Length is a round trip to the server for the handle's size.
        return sftp.GetHandleAttributes(this.handle, SftpAttributeFlags.Size, true, null).Size;
      }
    }

    public override long Position {
      get {
        CheckDisposed();
        if ((this.access & SftpOpenFlags.Append) != 0) {
          throw new InvalidOperationException("Stream is not seekable.");
        }
        return this.position;
      }
      set {
        CheckDisposed();
        // Delegates to Seek, so it gets the same append-mode refusal and negative-value check.
        Seek(value, SeekOrigin.Begin);
      }
    }

    public override int Read(byte[] buffer, int offset, int count) {
      CheckDisposed();
      if (buffer == null) {
        throw new ArgumentNullException("buffer", "Buffer cannot be null.");
      }
      if (offset < 0) {
        throw Common.ArgumentChecks.OutOfRange("offset", offset, "Argument is out of range of valid values.");
      }
      if (count < 0) {
        throw Common.ArgumentChecks.OutOfRange("count", count, "Argument is out of range of valid values.");
      }
      // Rejects ranges that run past the buffer; for example, length 10, offset 8 and count 5 fail
      // because only 2 slots remain.
      if ((buffer.Length - offset) < count) {
        throw new ArgumentException("Invalid offset.");
      }
      if ((this.access & SftpOpenFlags.Read) == 0) {
        throw new InvalidOperationException("Stream is not readable.");
      }

      // Kept so the return value is the number of bytes actually copied, which is below count when
      // end of file is reached.
      int initialOffset = offset;
      while (count > 0) {
        int bytesToReadThisTime = Math.Min(count, MaxReceiveSize);
        // Each request reads at the current position. If fewer bytes come back, the loop asks
        // again for the rest from the advanced position.
        byte[] data = sftp.ReadData(this.handle, this.position, bytesToReadThisTime, null);
        // An empty reply ends the loop, which is how end of file shows up, so a Read at the end
        // returns 0. A count of 0 sends no request.
        if (data.Length == 0) { break; }

        data.CopyTo(buffer, offset);

        this.position += data.Length;
        offset += data.Length;
        count -= data.Length;
      }
      return offset - initialOffset;
    }

    public override long Seek(long offset, SeekOrigin origin) {
      CheckDisposed();
      if ((this.access & SftpOpenFlags.Append) != 0) {
        throw new InvalidOperationException("Stream is not seekable.");
      }

      long newPosition = 0;
      switch (origin) {
      case SeekOrigin.Begin:
        newPosition = offset;
        break;
      case SeekOrigin.Current:
        newPosition = this.position + offset;
        break;
      case SeekOrigin.End:
        // End costs a server round trip through Length; for example, size 500 with offset -100
        // gives 400.
        newPosition = this.Length + offset;
        break;
      default:
        throw Common.ArgumentChecks.OutOfRange("origin", origin, "Argument is out of range of valid values.");
      }

      // Positions past the end are accepted. Only negative results throw, and they leave the old
      // position unchanged.
      if (newPosition < 0) {
        throw Common.ErrorFactory.Create("An attempt was made to move the position before the beginning of the stream.");
      }
      this.position = newPosition;

      return this.position;
    }

    public override void SetLength(long value) {
      CheckDisposed();
      if ((this.access & SftpOpenFlags.Append) != 0) {
        throw new InvalidOperationException("Stream is not seekable.");
      }
      if ((this.access & SftpOpenFlags.Write) == 0) {
        throw new InvalidOperationException("Stream is not writable.");
      }

      // Only the size is set in the attributes that are sent. The local position is left as it is,
      // even if it now lies past the new end.
      Rebex.Net.SftpAttributes attributes = new Rebex.Net.SftpAttributes();
      attributes.Length = value;
      sftp.SetHandleAttributes(this.handle, attributes, null);
    }

    public override void Write(byte[] buffer, int offset, int count) {
      CheckDisposed();
      if (buffer == null) {
        throw new ArgumentNullException("buffer", "Buffer cannot be null.");
      }
      if (offset < 0) {
        throw Common.ArgumentChecks.OutOfRange("offset", offset, "Argument is out of range of valid values.");
      }
      if (count < 0) {
        throw Common.ArgumentChecks.OutOfRange("count", count, "Argument is out of range of valid values.");
      }
      if ((buffer.Length - offset) < count) {
        throw new ArgumentException("Invalid offset.");
      }
      if ((this.access & SftpOpenFlags.Write) == 0) {
        throw new InvalidOperationException("Stream is not writable.");
      }

      while (count > 0) {
        int bytesToWriteThisTime = Math.Min(count, MaxSendSize);
        sftp.WriteData(this.handle, this.position, buffer, offset, bytesToWriteThisTime, null);
        // Position advances by the whole slice when WriteData returns. A count of 0 sends nothing.
        this.position += bytesToWriteThisTime;
        offset += bytesToWriteThisTime;
        count -= bytesToWriteThisTime;
      }
    }

    public override void Close() {
      if (this.handle != null) {
        // The handle is cleared only after CloseHandle returns, so if that call throws, the stream
        // stays open and Close can be tried again.
        sftp.CloseHandle(handle, true, null);
        handle = null;
      }
    }

    protected override void Dispose(bool disposing) {
      base.Dispose(disposing);
      // The remote handle is closed only when disposing is true; with false, nothing is sent to
      // the server.
      if (disposing) { Close(); }
    }
  }
}
