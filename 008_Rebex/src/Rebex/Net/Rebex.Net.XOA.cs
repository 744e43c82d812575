/*
 * Exposes an open remote SFTP file as a Stream. Read, Write, Length and SetLength go straight to
 * the AAA session with the stored handle, and nothing is buffered locally. The stream keeps its
 * own position and advances it by the bytes moved. The access flags decide what is allowed: D
 * enables reading, A enables writing, and O marks the stream as not seekable. Disposal closes the
 * handle once and sets it to null, after which the other members throw ObjectDisposedException.
 */
using Rebex.Threading;
using System;
using System.IO;
using System.Net.Sockets;

namespace Rebex.Net
{
	internal class XOA : XTA
	{
		private readonly AAA sftp;

		/// <summary>
		/// This is the file offset for the next read or write. Each request carries it explicitly,
		/// so only this field decides where the data goes.
		/// </summary>
		private long position;

		/// <summary>
		/// A null handle means the stream is disposed; EnsureNotDisposed relies on this.
		/// </summary>
		private FAA handle;

		private TOA access;

		private void EnsureNotDisposed()
		{
			if (handle == null)
			{
				throw new ObjectDisposedException("SftpStream");
			}
		}

		/// <summary>
		/// Both sftp and handle are required, while access is stored as given, so the caller alone
		/// decides what the stream may do.
		/// </summary>
		internal XOA(AAA sftp, FAA handle, TOA access)
		{
			if (sftp == null)
			{
				throw new ArgumentNullException("sftp");
			}
			if (handle == null)
			{
				throw new ArgumentNullException("handle");
			}
			this.sftp = sftp;
			this.handle = handle;
			this.access = access;
		}

		/// <summary>
		/// Switches the stream to append mode. It takes the file's current size from its attributes
		/// as the position, then sets O so that Seek, Position, Length and SetLength refuse to
		/// work. Call it before writing, so that the first write lands at the end.
		/// </summary>
		internal void J()
		{
			position = sftp.VG(handle, OAA.D, true, null).Length;
			access |= TOA.O;
		}

		public override bool CanRead
		{
			get
			{
				EnsureNotDisposed();
				if ((access & TOA.D) != 0)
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
				// Only O affects this result; neither read nor write access is required for
				// seeking.
				EnsureNotDisposed();
				if ((access & TOA.O) != 0)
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
				EnsureNotDisposed();
				if ((access & TOA.A) != 0)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Write sends each chunk at once and nothing is held back, so Flush only checks disposal.
		/// </summary>
		public override void Flush()
		{
			EnsureNotDisposed();
		}

		public override long Length
		{
			get
			{
				EnsureNotDisposed();
				if ((access & TOA.O) != 0)
				{
					throw new InvalidOperationException("Stream is not seekable.");
				}
				// Nothing is cached, so every call asks the server and reflects the writes already
				// sent.
				return sftp.VG(handle, OAA.D, true, null).Length;
			}
		}

		public override long Position
		{
			get
			{
				EnsureNotDisposed();
				if ((access & TOA.O) != 0)
				{
					throw new InvalidOperationException("Stream is not seekable.");
				}
				return position;
			}
			set
			{
				EnsureNotDisposed();
				// The setter goes through Seek, so negative values and non-seekable streams throw
				// there.
				Seek(value, SeekOrigin.Begin);
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			EnsureNotDisposed();
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			}
			if (offset < 0)
			{
				throw GDA.CF("offset", offset, "Argument is out of range of valid values.");
			}
			if (count < 0)
			{
				throw GDA.CF("count", count, "Argument is out of range of valid values.");
			}
			// This checks that the range fits. For example, a 10-byte buffer with offset 8 allows
			// a count of at most 2.
			if (buffer.Length - offset < count)
			{
				throw new ArgumentException("Invalid offset.");
			}
			if ((access & TOA.D) == 0)
			{
				throw new InvalidOperationException("Stream is not readable.");
			}
			// start keeps the caller's offset, so the return value is the total number of bytes
			// copied, 0 at end of file.
			int start = offset;
			while (count > 0)
			{
				// Each request asks for at most 65536 bytes. If every reply is full, a count of
				// 150000 takes 65536, 65536, then 18928.
				int chunkSize = Math.Min(count, 65536);
				byte[] chunk = sftp.UG(handle, position, chunkSize, null);
				// Stops on end of file, or on an empty chunk.
				if (chunk == null || chunk.Length == 0)
				{
					break;
				}
				chunk.CopyTo(buffer, offset);
				// Everything advances by the bytes actually received, which may be fewer than
				// asked; the next pass then asks again from the new position.
				position += chunk.Length;
				offset += chunk.Length;
				count -= chunk.Length;
			}
			return offset - start;
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			EnsureNotDisposed();
			if ((access & TOA.O) != 0)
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
				// End asks the server for the size, so it costs a round trip. For example, offset
				// -10 on a 100-byte file gives 90.
				newPosition = Length + offset;
				break;
			default:
				throw GDA.CF("origin", origin, "Argument is out of range of valid values.");
			}
			// Positions past the end are accepted. A negative result throws and leaves the
			// position unchanged.
			if (newPosition >= 0)
			{
				position = newPosition;
			}
			else
			{
				throw RTA.R("An attempt was made to move the position before the beginning of the stream.", new object[0]);
			}
			return position;
		}

		public override void SetLength(long value)
		{
			EnsureNotDisposed();
			if ((access & TOA.O) != 0)
			{
				throw new InvalidOperationException("Stream is not seekable.");
			}
			if ((access & TOA.A) == 0)
			{
				throw new InvalidOperationException("Stream is not writable.");
			}
			// Only the size attribute is sent, through the handle. The position stays as it was,
			// so it can end up past the new end.
			SftpAttributes sftpAttributes = new SftpAttributes();
			sftpAttributes.Size = value;
			sftp.RG(handle, sftpAttributes, null);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			EnsureNotDisposed();
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			}
			if (offset < 0)
			{
				throw GDA.CF("offset", offset, "Argument is out of range of valid values.");
			}
			if (count < 0)
			{
				throw GDA.CF("count", count, "Argument is out of range of valid values.");
			}
			if (buffer.Length - offset < count)
			{
				throw new ArgumentException("Invalid offset.");
			}
			if ((access & TOA.A) == 0)
			{
				throw new InvalidOperationException("Stream is not writable.");
			}
			// Splits the data into requests of at most 65536 bytes, advancing the position without
			// waiting on any reply count. For example, 100000 bytes go out as 65536 bytes at
			// position, then 34464 bytes at position plus 65536. A count of 0 sends nothing.
			while (count > 0)
			{
				int chunkSize = Math.Min(count, 65536);
				sftp.WG(handle, position, buffer, offset, chunkSize, null);
				position += chunkSize;
				offset += chunkSize;
				count -= chunkSize;
			}
		}

		protected override void Z()
		{
			// Base cleanup runs first. Setting the handle to null makes a second disposal skip the
			// close and makes the other members throw.
			base.Z();
			if (handle != null)
			{
				sftp.JG(handle, true, null);
				handle = null;
			}
		}
	}
}
