/*
 * Presents an open remote file handle as a byte stream. Reads, writes, length queries and
 * truncation each become requests on the session, and reads and writes are split into pieces of at
 * most maxChunkSize bytes. The stream keeps only the current offset, which every read and write
 * passes explicitly and then advances. Mode flags decide whether the stream can read, write and
 * seek; abhzx moves to the remote end and turns seeking off. Disposal closes the handle and clears
 * it, after which every member throws ObjectDisposedException.
 */
using System;
using System.IO;
using Rebex;
using Rebex.Net;

namespace sjqkt;

internal class vkqdy : usxzo
{
	public const int gojvu = 65536;

	private readonly osxbe session;

	/// <summary>
	/// Largest piece sent in one read or write request.
	/// </summary>
	private readonly int maxChunkSize;

	private bool flushEnabled;

	/// <summary>
	/// Offset passed with each read and write request; it changes only in Seek, Read, Write and
	/// abhzx.
	/// </summary>
	private long position;

	/// <summary>
	/// Null once the stream is disposed; CheckDisposed tests exactly this.
	/// </summary>
	private coyrc handle;

	private koutm mode;

	public override bool CanRead
	{
		get
		{
			CheckDisposed();
			if ((mode & koutm.aadlh) != 0)
			{
				return true;
			}
			return false;
		}
	}

	public override bool CanSeek
	{
		get
		{
			CheckDisposed();
			if ((mode & koutm.tmhtg) != 0)
			{
				return false;
			}
			return true;
		}
	}

	public override bool CanWrite
	{
		get
		{
			CheckDisposed();
			if ((mode & koutm.endmp) != 0)
			{
				return true;
			}
			return false;
		}
	}

	internal coyrc kgiym => handle;

	public override long Length
	{
		get
		{
			CheckDisposed();
			if ((mode & koutm.tmhtg) != 0)
			{
				throw new InvalidOperationException("Stream is not seekable.");
			}
			// Asked of the server on every call rather than cached.
			return session.cesnv(handle, cwbqj.tcxok, true, null).Length;
		}
	}

	public override long Position
	{
		get
		{
			CheckDisposed();
			if ((mode & koutm.tmhtg) != 0)
			{
				throw new InvalidOperationException("Stream is not seekable.");
			}
			return position;
		}
		set
		{
			CheckDisposed();
			Seek(value, SeekOrigin.Begin);
		}
	}

	/// <summary>
	/// Rejects a null session or handle; the mode, chunk size and flush setting are stored as
	/// given.
	/// </summary>
	internal vkqdy(osxbe sftp, coyrc handle, koutm mode, int maxChunkSize, bool flushEnabled)
	{
		if (sftp == null)
		{
			throw new ArgumentNullException("sftp");
		}
		if (handle == null)
		{
			throw new ArgumentNullException("handle");
		}
		session = sftp;
		this.handle = handle;
		this.mode = mode;
		this.maxChunkSize = maxChunkSize;
		this.flushEnabled = flushEnabled;
	}

	private void CheckDisposed()
	{
		if (handle == null)
		{
			throw new ObjectDisposedException("SftpStream");
		}
	}

	internal void abhzx()
	{
		// Moves to the current remote size and then forbids seeking, so later writes land at that
		// end and Position, Seek, Length and SetLength throw.
		position = session.cesnv(handle, cwbqj.tcxok, true, null).Length;
		mode |= koutm.tmhtg;
	}

	public override void Flush()
	{
		CheckDisposed();
		// When flushing is disabled, Flush only checks for disposal and sends nothing.
		if (flushEnabled)
		{
			session.cpwhy(handle, null);
		}
	}

	public override int Read(byte[] buffer, int offset, int count)
	{
		CheckDisposed();
		if (buffer == null)
		{
			throw new ArgumentNullException("buffer", "Buffer cannot be null.");
		}
		if (offset < 0)
		{
			throw pljdr.ynlkj("offset", offset, "Argument is out of range of valid values.");
		}
		if (count < 0)
		{
			throw pljdr.ynlkj("count", count, "Argument is out of range of valid values.");
		}
		if (buffer.Length - offset < count)
		{
			throw new ArgumentException("Invalid offset.");
		}
		if ((mode & koutm.aadlh) == 0)
		{
			throw new InvalidOperationException("Stream is not readable.");
		}
		int start = offset;
		while (count > 0)
		{
			// Example: count 100000 with maxChunkSize 32768 asks for 32768, 32768, 32768 and then
			// 1696 bytes, if each reply is full.
			int chunk = Math.Min(count, maxChunkSize);
			byte[] data = session.yecmh(handle, position, chunk, null);
			// A null reply ends the read. An empty reply ends it only once some bytes were already
			// copied. A short reply just makes the next request smaller.
			if (data == null || (data.Length == 0 && offset > start))
			{
				break;
			}
			data.CopyTo(buffer, offset);
			position += data.Length;
			offset += data.Length;
			count -= data.Length;
		}
		// Returns the number of bytes actually copied, which may be fewer than requested.
		return offset - start;
	}

	public override long Seek(long offset, SeekOrigin origin)
	{
		CheckDisposed();
		if ((mode & koutm.tmhtg) != 0)
		{
			throw new InvalidOperationException("Stream is not seekable.");
		}
		long newPosition = 0L;
		switch (origin)
		{
		case SeekOrigin.Begin:
			newPosition = offset;
			break;
		case SeekOrigin.Current:
			newPosition = position + offset;
			break;
		case SeekOrigin.End:
			// Seeking from the end costs a round trip through Length.
			newPosition = Length + offset;
			break;
		default:
			throw pljdr.ynlkj("origin", origin, "Argument is out of range of valid values.");
		}
		// Moving past the end is allowed; only a negative result is rejected, and position stays
		// unchanged. Example: at position 10, Current with offset -20 gives -10 and throws.
		if (newPosition >= 0)
		{
			position = newPosition;
		}
		else
		{
			throw nfjsr.aylea("An attempt was made to move the position before the beginning of the stream.", Array.Empty<object>());
		}
		return position;
	}

	public override void SetLength(long value)
	{
		CheckDisposed();
		if ((mode & koutm.tmhtg) != 0)
		{
			throw new InvalidOperationException("Stream is not seekable.");
		}
		if ((mode & koutm.endmp) == 0)
		{
			throw new InvalidOperationException("Stream is not writable.");
		}
		// Sends an attribute update that carries only the new size; position is not adjusted, even
		// if it now lies past the new end.
		SftpAttributes sftpAttributes = new SftpAttributes();
		sftpAttributes.aytxx = value;
		mewxc(sftpAttributes);
	}

	internal void mewxc(SftpAttributes attributes)
	{
		session.lnmhw(handle, attributes, null);
	}

	public override void Write(byte[] buffer, int offset, int count)
	{
		CheckDisposed();
		if (buffer == null)
		{
			throw new ArgumentNullException("buffer", "Buffer cannot be null.");
		}
		if (offset < 0)
		{
			throw pljdr.ynlkj("offset", offset, "Argument is out of range of valid values.");
		}
		if (count < 0)
		{
			throw pljdr.ynlkj("count", count, "Argument is out of range of valid values.");
		}
		if (buffer.Length - offset < count)
		{
			throw new ArgumentException("Invalid offset.");
		}
		if ((mode & koutm.endmp) == 0)
		{
			throw new InvalidOperationException("Stream is not writable.");
		}
		while (count > 0)
		{
			int chunk = Math.Min(count, maxChunkSize);
			session.vkkmh(handle, position, buffer, offset, chunk, null);
			// Position moves by each piece as it is sent, so a request that fails throws with
			// position already covering the earlier pieces.
			position += chunk;
			offset += chunk;
			count -= chunk;
		}
	}

	protected override void vsoru()
	{
		base.vsoru();
		if (handle != null)
		{
			// Closes the remote handle and then clears it, so a second dispose does nothing and
			// later calls throw ObjectDisposedException.
			session.ddspw(handle, true, null);
			handle = null;
		}
	}
}
