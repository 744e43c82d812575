/*
 * Computes the CRC32 of an entry's uncompressed content from its stored bytes. Write sends the
 * bytes either straight to a sink that only checksums, or through a Deflate decompressor that
 * writes into that sink. Crc32 reads the running checksum.
 */
namespace anqtx {
using System.IO;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
using Rebex.Security.Cryptography;

internal class DecompressedCrc32 {
	Stream output;

	CrcStream crcStream;

	/// <summary>
	/// Gets the calculated CRC32 checksum.
	/// </summary>
	public long Crc32
	{
		get { return this.crcStream.Crc.dymef; }
	}

	public DecompressedCrc32(mtyfq fileItem)
	{
		this.crcStream = new CrcStream();
		// Methods other than no compression and the two Deflate variants are rejected.
		switch (fileItem.rhomm)
		{
		case CompressionMethod.NoCompression:
			this.output = this.crcStream;
			break;

		case CompressionMethod.Deflate:
		case CompressionMethod.EnhancedDeflate:
			this.output = new DecompressionStream(this.crcStream, OpenMode.Write,
				CompressionFormat.Deflate, fileItem.rhomm);
			break;

		default:
			throw new ZipException(
				"Cannot perform operation. Unsupported compression method.",
				ArchiveProblemType.InternalError);
		}
	}

	public void Write(byte[] buffer, int offset, int count)
	{
		output.Write(buffer, offset, count);
	}

	class CrcStream: eukeo {
		owkkn crc;

		/// <summary>
		/// Cyclic redundancy check (crc32) object.
		/// </summary>
		public owkkn Crc
		{
			get { return this.crc; }
			private set { this.crc = value; }
		}

		public CrcStream(): base (Stream.Null)
		{
			this.Crc = new owkkn();
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			// Bytes only update the checksum and are then dropped, so nothing reaches the
			// Stream.Null base.
			this.Crc.Process(buffer, offset, count);
		}
	}
}


}
