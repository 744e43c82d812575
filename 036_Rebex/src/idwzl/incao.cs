/*
 * Computes a CRC32 over entry data by pushing it through a write chain that ends in a stream that
 * only updates a CRC. With NoCompression the bytes reach that stream unchanged. With Deflate or
 * EnhancedDeflate they first pass through a compressor, so lspgz reflects the compressed output.
 */
using xobhd = gxmkg.uqtod;
using Crc32 = Rebex.Crc32;
using System.IO;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
using Rebex.Security.Cryptography;

namespace idwzl
{
	/// <summary>
	/// Provides a helper class for calculating CRC32 for writing entries
	/// in non-seekable and non-stored mode.
	/// </summary>
	internal class incao
	{
		Stream target;
		CrcStream crcStream;

		public long lspgz
		{
			get
			{
				return crcStream.Crc.Value;
			}
		}

		/// <summary>
		/// Wraps Stream.Null and overrides Write, so bytes written here only update the CRC and are
		/// never stored.
		/// </summary>
		private class CrcStream : xobhd
		{
			private Crc32 crc;

			public CrcStream()
				: base(Stream.Null, false)
			{
				Crc = new Crc32();
			}

			public Crc32 Crc
			{
				get
				{
					return crc;
				}
				private set
				{
					crc = value;
				}
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				Crc.Update(buffer, offset, count);
			}
		}

		public incao(gxmkg.yurvf settings)
		{
			crcStream = new CrcStream();
			switch (settings.ActualCompressionMethod)
			{
				case Rebex.IO.Compression.CompressionMethod.NoCompression:
					target = crcStream;
					break;
				case Rebex.IO.Compression.CompressionMethod.Deflate:
				case Rebex.IO.Compression.CompressionMethod.EnhancedDeflate:
					target = new gxmkg.infbs(crcStream, Rebex.IO.Compression.Streams.OpenMode.Write, Rebex.IO.Compression.Streams.CompressionFormat.Deflate, settings.ActualCompressionMethod);
					break;
				// Any other compression method is rejected at construction, so rzjnm never runs
				// against an unset target.
				default:
					throw new ZipException("Cannot perform operation. Unsupported compression method.", ArchiveProblemType.InternalError);
			}
		}

		/// <summary>
		/// Forwards the data into the head of the chain; lspgz is read from the CRC stream at its
		/// end.
		/// </summary>
		public void rzjnm(byte[] buffer, int offset, int count)
		{
			target.Write(buffer, offset, count);
		}
	}
}
