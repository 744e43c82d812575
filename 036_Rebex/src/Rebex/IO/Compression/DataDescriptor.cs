/*
 * Holds the CRC-32 and the compressed and uncompressed sizes that a ZIP entry may store after its
 * data, either built from known values for writing or parsed from a stream. The parsing
 * constructor skips the compressed data and infers the layout from how many bytes remain before
 * limit. Length records the bytes the descriptor occupies, and a default instance has Length 0,
 * meaning no descriptor.
 */
using mmxzw = gxmkg.mmxzw;
using Rebex;

namespace Rebex.IO.Compression
{
	// Data descriptor provider

	// Multithreading: Not thread-safe.

	internal class DataDescriptor
	{
		public const uint Signature = 0x08074B50;
		/// <summary>
		/// Field sizes without the signature: CRC plus two 32-bit sizes is 4+4+4 = 12 bytes, and
		/// CRC plus two 64-bit sizes is 4+8+8 = 20 bytes.
		/// </summary>
		const int ShortLength = 12;
		const int LongLength = 20;

		public readonly int Length;
		public readonly bool IsZip64;
		public readonly uint Crc32;
		public readonly long CompressedLength;
		public readonly long UncompressedLength;

		public DataDescriptor()
		{
		}

		public DataDescriptor(bool zip64, uint crc, long compressed, long uncompressed)
		{
			IsZip64 = zip64;
			Crc32 = crc; CompressedLength = compressed; UncompressedLength = uncompressed;
			// Counts the signature that Write always emits, so the total is 4+4+4+4 = 16 bytes, or
			// 4+4+8+8 = 24 bytes with 64-bit sizes.
			Length = zip64 ? 24 : 16;
		}

		public DataDescriptor(mmxzw stream, bool localZip64, bool centralZip64, long compressed, long limit)
		{
			// Rejects a compressed size that leaves no room for even a 12-byte descriptor; for
			// example, position 100, compressed 50 and limit 160 gives 162 > 160 and throws.
			if (stream.Position + compressed + ShortLength > limit)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException(
					"Cannot read data descriptor. Compressed size refers beyond the valid position range.",
					ArchiveProblemType.CorruptedArchive));

			stream.Seek(compressed, System.IO.SeekOrigin.Current);

			bool zip64 = localZip64 | centralZip64;
			long remaining = limit - stream.Position;

			Length = (int)remaining;

			// An exact remaining count picks the layout: 12 and 16 are 32-bit sizes without and
			// with a leading signature, and 20 and 24 are the 64-bit forms, which are accepted
			// only when either header marks Zip64.
			switch (remaining)
			{
				case 12:
					Crc32 = stream.ReadUInt32();
					CompressedLength = stream.ReadUInt32();
					UncompressedLength = stream.ReadUInt32();
					break;
				case 16:
					stream.ReadUInt32();
					Crc32 = stream.ReadUInt32();
					CompressedLength = stream.ReadUInt32();
					UncompressedLength = stream.ReadUInt32();
					break;
				case 20 when zip64:
					Crc32 = stream.ReadUInt32();
					CompressedLength = stream.ReadInt64();
					UncompressedLength = stream.ReadInt64();
					break;
				case 24 when zip64:
					stream.ReadUInt32();
					Crc32 = stream.ReadUInt32();
					CompressedLength = stream.ReadInt64();
					UncompressedLength = stream.ReadInt64();
					break;
				// Any other count is parsed field by field, and Length is rebuilt from what is
				// actually read.
				default:
					Crc32 = stream.ReadUInt32();
					Length = 4;

					if (Crc32 == Signature)
					{
						// The first value is treated as a signature only when the remaining fields
						// still fit before limit; otherwise it stays as the CRC.
						if (stream.Position + (localZip64 ? LongLength : ShortLength) <= limit)
						{
							Crc32 = stream.ReadUInt32();
							Length += 4;
						}
					}

					if (zip64 && stream.Position + 16 <= limit)
					{
						CompressedLength = stream.ReadInt64();
						UncompressedLength = stream.ReadInt64();
						Length += 16;
					}
					else
					{
						CompressedLength = stream.ReadUInt32();
						UncompressedLength = stream.ReadUInt32();
						Length += 8;
					}
					break;
			}
		}

		public void Write(mmxzw stream)
		{
			stream.WriteUInt32(Signature);

			stream.WriteUInt32(Crc32);

			if (IsZip64)
			{
				stream.WriteInt64(CompressedLength);
				stream.WriteInt64(UncompressedLength);
			}
			else
			{
				stream.WriteUInt32((uint)CompressedLength);
				stream.WriteUInt32((uint)UncompressedLength);
			}
		}
	}
}
