using ZipArchive = Rebex.IO.Compression.ZipArchive;
using Crc32 = Rebex.Crc32;
using System;
using System.IO;
using System.IO.Compression;
namespace gxmkg
{
	/// <summary>
	/// Stream for compressing data.
	/// </summary>
	/// <exclude />
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class dwobk : uqtod
	{
		private ZipArchive archiveEntry;
		private Boolean closeArchive;
		private Crc32 checksum;
		private Int64 storedValue;
		private ajcfo decompressedChecksum;
		/// <summary>
		/// Initializes a new instance of the <see cref="dwobk"/> class.
		/// </summary>
		/// <param name="entry">A <see cref="ZipArchive"/> object
		/// representing a compressed file, directory or archive. Cannot be null.</param>
		/// <param name="baseStream">The stream in which the compressed data should be stored. This parameter is an input.</param>
		/// <param name="closeArchive">A <c>Boolean</c> indicating whether to close underlying
		/// ZIP archive when the stream is closed.</param>
		/// <param name="isCrcReadingEnabled">True to enable readin byte count and CRC32 checksum of extracted data,
		/// false otherwise.</param>
		public dwobk(ZipArchive entry, System.IO.Stream baseStream, Boolean closeArchive, Boolean isCrcReadingEnabled)
			: base(baseStream, false)
		{
			// Exactly one of the three measures below is active, chosen once here; enxec reads
			// whichever one is set.
			this.archiveEntry = entry;
			this.closeArchive = closeArchive;
			if (isCrcReadingEnabled)
			{
				if (entry.HasSourceEntry)
				{
					// When the entry already holds data, the count comes either from recompressing
					// that data through a checksum stream or, if that is not possible, from the
					// stored value.
					if (entry.SourceEntry.IsEncrypted)
						this.decompressedChecksum = new ajcfo(entry.SourceEntry);
					else
						this.storedValue = entry.SourceEntry.Crc;
				}
				else
				{
					this.checksum = new Crc32();
				}
			}
			// The entry is marked here so closing this stream later closes the archive as well.
			if (this.closeArchive)
				this.archiveEntry.StartOperation(true);
		}
		/// <summary>
		/// Gets the number of read and processed bytes.
		/// </summary>
		public Int64 enxec
		{
			get
			{
				if (this.checksum != null)
					return this.checksum.Value;
				if (this.decompressedChecksum != null)
					return this.decompressedChecksum.fpkij;
				return this.storedValue;
			}
		}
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
		public override void Write(byte[] buffer, Int32 offset, Int32 count)
		{
			// register written data to measure its length and calculate CRC32 checksum
			if (this.checksum != null)
				this.checksum.Update(buffer, offset, count);
			// Data is measured before passing it on so the count covers every byte written, even
			// if the base write then fails.
			if (this.decompressedChecksum != null)
				this.decompressedChecksum.ztffi(buffer, offset, count);
			base.Write(buffer, offset, count);
		}
		/// <exclude />
		protected override void xodxv()
		{
			// The archive is closed before the base stream so the entry is finished first.
			if (this.closeArchive)
				// close archive as well
				this.archiveEntry.FinishOperation();
			base.xodxv();
		}
	}
}
