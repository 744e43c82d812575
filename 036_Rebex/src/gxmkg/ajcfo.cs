using Crc32 = Rebex.Crc32;
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using CompressionFormat = Rebex.IO.Compression.Streams.CompressionFormat;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
namespace gxmkg
{
	/// <exclude />
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class ajcfo
	{
		private Stream targetStream;
		private ChecksumStream checksumStream;
		public Int64 fpkij
		{
			// This is the checksum object's running value, read from the inner stream that every
			// write ends up in.
			get { return this.checksumStream.Checksum.Value; }
		}
		public ajcfo(yurvf entry)
		{
			this.checksumStream = new ajcfo.ChecksumStream();
			// Uncompressed entries feed the checksum directly; the two supported compressed
			// methods go through a decompressor first; any other method fails at construction.
			switch (entry.ActualCompressionMethod)
			{
				case CompressionMethod.NoCompression: this.targetStream = this.checksumStream; break;
				case CompressionMethod.Deflate:
				case CompressionMethod.EnhancedDeflate:
					this.targetStream = new infbs(this.checksumStream, OpenMode.Write, CompressionFormat.Deflate, entry.ActualCompressionMethod); break;
				default: throw new ZipException("Cannot perform operation. Unsupported compression method.", ArchiveProblemType.InternalError);
			}
		}
		public void ztffi(Byte[] buffer, Int32 offset, Int32 count)
		{
			this.targetStream.Write(buffer, offset, count);
		}
		private class ChecksumStream : uqtod
		{
			#region Properties
			private Crc32 checksum;
			public Crc32 Checksum
			{
				get { return this.checksum; }
				private set { this.checksum = value; }
			}
			#endregion
			#region Construcors
			/// <summary>
			/// The base is the null stream, so written data is only measured and never stored.
			/// </summary>
			public ChecksumStream()
				: base(Stream.Null, false)
			{
				this.Checksum = new Crc32();
			}
			#endregion

			/// <summary>
			/// Writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
			/// </summary>
			/// <param name="buffer">An array of bytes. This method copies <paramref name="count"/> bytes from <paramref name="buffer"/> to the current stream.</param>
			/// <param name="offset">The zero-based byte offset in <paramref name="buffer"/> at which to begin copying bytes to the current stream.</param>
			/// <param name="count">The number of bytes to be written to the current stream.</param>
			/// <exception cref="ArgumentNullException"><paramref name="buffer"/> is <c>null</c>.</exception>
			/// <exception cref="ArgumentException">The sum of offset and count is larger than the buffer length.</exception>
			/// <exception cref="ArgumentOutOfRangeException"><paramref name="offset"/> or <paramref name="count"/> is negative.</exception>
			/// <exception cref="IOException">An I/O error occurs.</exception>
			/// <exception cref="NotSupportedException">The stream does not support write operation.</exception>
			/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
			public override void Write(byte[] buffer, int offset, int count)
			{ this.Checksum.Update(buffer, offset, count); }
		}
	}
}
