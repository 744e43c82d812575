using wcixk = przdo.heyrl;
using ZipArchive = Rebex.IO.Compression.ZipArchive;
using Crc32 = Rebex.Crc32;
using ZipItem = Rebex.IO.Compression.ZipItem;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
namespace gxmkg
{
	/// <summary>
	/// Stream for decompressing data.
	/// </summary>
	/// <exclude />
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class yuzjg : uqtod
	{
		private ZipArchive entry;
		private Boolean closeArchive;
		private Crc32 checksum;
		private ZipItem fileInfo;
		private String archivePath;
		private Int64 totalRead;
		private object syncRoot;
		/// <summary>
		/// Initializes a new instance of the <see cref="yuzjg"/> class.
		/// </summary>
		/// <param name="entry">An <see cref="ZipArchive"/> object representing an entry in ZIP archive.</param>
		/// <param name="baseStream">The stream from which read data.</param>
		/// <param name="closeArchive">A <b>System.Boolean</b> value specifying whether to close automatically underlying stream when this stream is closed.</param>
		/// <param name="isCrcReadingEnabled">True if CRC32 calculation should be performed, false otherwise.</param>
		/// <param name="fileInfo">A <see cref="ZipItem"/> class instance containing information about
		/// compressed entry.</param>
		/// <param name="archivePath">Archive name (path), used only to throw exceptions. Can be null or empty.</param>
		public yuzjg(ZipArchive entry, System.IO.Stream baseStream, Boolean closeArchive, Boolean isCrcReadingEnabled, ZipItem fileInfo, String archivePath)
			: base(baseStream, false)
		{
			this.entry = entry;
			this.closeArchive = closeArchive;
			this.fileInfo = fileInfo;
			this.archivePath = archivePath;
			this.syncRoot = new object();
			if (isCrcReadingEnabled)
				this.checksum = new Crc32();
		}
		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
		/// </summary>
		/// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.</param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
		/// <param name="count">The maximum number of bytes to be read from the current stream.</param>
		/// <returns>
		/// The total number of bytes read into the buffer. This can be less than the number of bytes requested if that number of bytes are not currently available, or zero if the end of the stream has been reached.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="buffer"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">The sum of offset and count is larger than the buffer length.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="offset"/> or <paramref name="count"/> is negative.</exception>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support reading.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override Int32 Read(byte[] buffer, Int32 offset, Int32 count)
		{
			try
			{
				// Each read is added to the running total so data longer than the stored
				// uncompressed length is rejected as soon as it exceeds it.
				var readed = base.Read(buffer, offset, count);
				this.totalRead += readed;
				if (this.totalRead > this.fileInfo.Length)
					throw ZipArchive.CreateCorruptedDataException("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, this.fileInfo, this.archivePath);
				if (this.checksum != null)
				{
					if (readed > 0)
						checksum.Update(buffer, offset, readed);
					// The checksum is compared either at end of data or on reaching the stored
					// length, whichever comes first.
					if (readed <= 0 || this.totalRead == this.fileInfo.Length)
					{
						if (this.checksum.Value != this.fileInfo.vlfjh)
							throw new ZipException("CRC32 check failed.", ArchiveProblemType.CrcCheckFailed, this.fileInfo.Path, this.archivePath);
					}
				}
				return readed;
			}
			catch (wcixk nex)
			{
				throw ZipArchive.CreateCorruptedDataException("Compressed data is corrupted.", nex, this.fileInfo, this.archivePath);
			}
			catch (System.Security.Cryptography.CryptographicException cex)
			{
				throw ZipArchive.CreateCorruptedDataException("Specified password is incorrect or encrypted data is corrupted.", cex, this.fileInfo, this.archivePath);
			}
		}
		/// <exclude />
		protected override void xodxv()
		{
			// The flag is cleared under the lock so the archive is closed only once, even if close
			// is called repeatedly or concurrently.
			lock (this.syncRoot)
			{
				if (this.closeArchive)
					this.entry.FinishOperation();
				this.closeArchive = false;
			}
			base.xodxv();
		}
	}
}
