using System.Security.Cryptography;
using Rebex.IO.Compression.Streams;
using Rebex.Utils.Checksums;

namespace Rebex.IO.Compression
{
    /// <summary>
    /// Represents a data descriptor that follows the data of a ZIP archive entry.
    /// </summary>
    internal class ZipReaderDataDescriptor
    {
		public readonly uint Crc32;
		public readonly long CompressedLength;
		public readonly long UncompressedLength;

        
		/// <summary>
		/// Reads the descriptor after entry data, guessing its layout from where the next header
		/// signature appears.
		/// </summary>
		public ZipReaderDataDescriptor(CachingStream stream, bool isZip64)
		{
			// read ahead enough values to cover the (optional) signature,
			// crc32 value, compressed and uncompressed lengths (32-bit or 64-bit)
			// and the signature of the following header
			var signatures = new uint[8];

			// Six 32-bit words cover CRC, two 64-bit lengths and the next signature; a seventh is
			// read when the optional descriptor signature is present.
			int sc = -1;
			signatures[++sc] = stream.ReadUInt32();
			signatures[++sc] = stream.ReadUInt32();
			signatures[++sc] = stream.ReadUInt32();
			signatures[++sc] = stream.ReadUInt32();
			signatures[++sc] = stream.ReadUInt32();
			signatures[++sc] = stream.ReadUInt32();
			int si = 0;

			// verify data descriptor signature
			if (signatures[0] == ZipReader.DataDescriptorSignature)
			{
				signatures[++sc] = stream.ReadUInt32();
				si++;
			}

			if (isZip64)
			{
				// Where the next signature is found tells the real layout: e.g. a 32-bit
				// descriptor with signature puts the next header at index 4 instead of 6.
				if (!IsFileHeader(signatures[si + 5]))
				{
					if (IsFileHeader(signatures[si + 4]))
						si = 0;

					else if (IsFileHeader(signatures[si + 3]))
						isZip64 = false;

					else if (IsFileHeader(signatures[si + 2]))
					{
						si = 0;
						isZip64 = false;
					}
				}
			}
			else
			{
				if (!IsFileHeader(signatures[si + 3]))
				{
					if (IsFileHeader(signatures[si + 2]))
						si = 0;

					else if (IsFileHeader(signatures[si + 5]))
						isZip64 = true;

					else if (IsFileHeader(signatures[si + 4]))
					{
						si = 0;
						isZip64 = true;
					}
				}
			}

			Crc32 = signatures[si++];

			// get compressed, uncompressed length
			if (isZip64)
			{
				CompressedLength = LittleEndianStream.ToInt64(signatures[si++], signatures[si++]);
				UncompressedLength = LittleEndianStream.ToInt64(signatures[si++], signatures[si++]);
			}
			else
			{
				CompressedLength = signatures[si++];
				UncompressedLength = signatures[si++];
			}

			// put back data that does not belong to descriptor itself
			for (int i = sc; i >= si; i--)
				stream.PushBack(signatures[i]);
		}

		private static bool IsFileHeader(uint signature)
		{
			return signature == ZipReader.LocalFileHeaderSignature ||
				signature == ZipReader.CentralFileHeaderSignature;
		}
	}
}
