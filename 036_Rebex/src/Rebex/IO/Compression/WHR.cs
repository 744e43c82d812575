/*
 * Models the data descriptor that follows an entry's compressed data. One constructor reads it
 * from the archive, another builds one to write, and the default one stands for no descriptor,
 * with Length 0.
 */
using System.IO;

namespace Rebex.IO.Compression
{
	internal class WHR
	{
		public const uint HEADER_SIGNATURE = 0x08074b50;

		public readonly int Length;
		public readonly bool IsZip64;
		public readonly uint Crc32;
		public readonly long CompressedSize;
		public readonly long UncompressedSize;

		public WHR()
		{
		}

		public WHR(JBR br, bool isZip64, long compressedLength, long archiveLength)
		{
			// Without the optional signature, 12 bytes hold the CRC plus two 4-byte sizes; Zip64
			// sizes take 8 bytes each, giving 20.
			Length = isZip64 ? 20 : 12;

			// Rejects a descriptor that would end past archiveLength.
			if (br.Position + compressedLength + Length > archiveLength)
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.",
						ArchiveProblemType.CorruptedArchive));

			// skip compressed data
			br.Seek(compressedLength, SeekOrigin.Current);

			Crc32 = br.DA();

			if (Crc32 == HEADER_SIGNATURE && br.Position + Length <= archiveLength)
			{
				// optional data descriptor signature precedes the CRC-32
				Crc32 = br.DA();
				Length += 4;
			}

			if (isZip64)
			{
				CompressedSize = br.UA();
				UncompressedSize = br.UA();
			}
			else
			{
				CompressedSize = br.DA();
				UncompressedSize = br.DA();
			}
		}

		public WHR(bool isZip64, uint crc32, long compressedSize, long uncompressedSize)
		{
			IsZip64 = isZip64;
			Crc32 = crc32;
			CompressedSize = compressedSize;
			UncompressedSize = uncompressedSize;
			// Written descriptors always start with the signature: 4 + 4 + 4 + 4 = 16 bytes, or 24
			// with 8-byte sizes.
			Length = isZip64 ? 24 : 16;
		}

		public void Write(JBR bw)
		{
			bw.OA(HEADER_SIGNATURE);
			bw.OA(this.Crc32);

			if (IsZip64)
			{
				bw.NA(CompressedSize);
				bw.NA(UncompressedSize);
			}
			else
			{
				bw.OA((uint)CompressedSize);
				bw.OA((uint)UncompressedSize);
			}
		}
	}
}
