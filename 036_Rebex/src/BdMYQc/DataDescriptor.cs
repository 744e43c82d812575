using Rebex.IO.Compression;

namespace BdMYQc
{
	/// <summary>
	/// Represents the data descriptor (applies to local headers).
	/// </summary>
	internal class DataDescriptor
	{
		/// <summary>
		/// When present, this signature sits in front of the CRC. Read accepts a descriptor with or
		/// without it, and Write always emits it.
		/// </summary>
		public const uint Signature = 0x08074b50;

		/// <summary>
		/// Gets length of the data descriptor.
		/// </summary>
		public readonly int Length;
		
		/// <summary>
		/// Gets if the descriptor uses ZIP64 format (8-byte size field instead of 4-byte).
		/// </summary>
		public readonly bool IsZip64;
		
		/// <summary>
		/// Gets stored crc32.
		/// </summary>
		public readonly uint Crc32;
		
		/// <summary>
		/// Gets stored compressed length.
		/// </summary>
		public readonly long CompressedLength;
		
		/// <summary>
		/// Gets stored uncompressed length.
		/// </summary>
		public readonly long UncompressedLength;

		/// <summary>
		/// Initializes a new empty data descriptor.
		/// </summary>
		public DataDescriptor()
		{ }

		/// <summary>
		/// Initializes a new data descriptor populated with specified data.
		/// </summary>
		/// <param name="isZip64">Whether to use ZIP64 format.</param>
		/// <param name="crc32">CRC to write.</param>
		/// <param name="compressedLength">Compressed length to write.</param>
		/// <param name="uncompressedLength">Uncompressed length to write.</param>
		public DataDescriptor(bool isZip64, uint crc32, long compressedLength, long uncompressedLength)
		{
			IsZip64 = isZip64;
			Crc32 = crc32;
			CompressedLength = compressedLength;
			UncompressedLength = uncompressedLength;
			// The written size includes the signature: 4 + 4 + 4 + 4 = 16, or with ZIP64 lengths 4
			// + 4 + 8 + 8 = 24.
			Length = isZip64 ? 24 : 16;
		}

		/// <summary>
		/// Initializes a new data descriptor reading fields from a stream at a current position.
		/// </summary>
		public DataDescriptor(cZKgXW stream, bool isZip64, long centralCompressedLength, long maxPosition)
		{
			// The size starts without the optional signature: 4 + 4 + 4 = 12, or 4 + 8 + 8 = 20.
			// It grows by 4 if a signature is found.
			Length = isZip64 ? 20 : 12;

			// The compressed length comes from the central header, because the local header fields
			// are zero when a descriptor is used.
			if (stream.Position + centralCompressedLength + Length > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
			stream.Seek(centralCompressedLength, System.IO.SeekOrigin.Current);

			Crc32 = stream.mkBlG();
			// The first value is treated as a signature only if a full descriptor still fits
			// before maxPosition after it.
			if (Crc32 == Signature && stream.Position + Length <= maxPosition)
			{
				// Crc32 can be prefixed with the Signature
				Crc32 = stream.mkBlG();
				Length += 4;
			}

			if (isZip64)
			{
				CompressedLength = stream.bhvhIAZ();
				UncompressedLength = stream.bhvhIAZ();
			}
			else
			{
				CompressedLength = stream.mkBlG();
				UncompressedLength = stream.mkBlG();
			}
		}

		/// <summary>
		/// Writes the data descriptor to an archive.
		/// </summary>
		public void Write(cZKgXW writer)
		{
			writer.cQcrkm(Signature);
			writer.cQcrkm(Crc32);
			if (IsZip64)
			{
				writer.bxWwueZ(CompressedLength);
				writer.bxWwueZ(UncompressedLength);
			}
			else
			{
				writer.cQcrkm((uint)CompressedLength);
				writer.cQcrkm((uint)UncompressedLength);
			}
		}
	}
}
