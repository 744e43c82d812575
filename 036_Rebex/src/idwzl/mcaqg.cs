/*
 * Holds the CRC and the two sizes that a ZIP entry stores after its compressed data, in the block
 * the existing comment calls a data descriptor. It can be built empty, from known values before
 * writing, or by parsing an archive stream. The parsing constructor skips the compressed data and
 * decides the layout from the bytes left before the limit. It tells apart four layouts: with or
 * without the signature, and with 32-bit or 64-bit sizes. znmcu records how many bytes the
 * descriptor occupies, and it stays 0 for an empty instance. qgbkw always writes the signed
 * layout.
 */
using System.IO;
using Rebex.IO.Compression;

namespace idwzl
{
	internal class mcaqg
	{
		/// <summary>
		///     Data descriptor signature used to assist in locating the descriptor.
		/// </summary>
		public const uint elabp = 0x08074B50;

		private const int zip20Length = 12; // Zip20 Data descriptor (without signature)
		private const int zip64Length = 20; // Zip64 Data descriptor (without signature)

		/// <summary>
		/// Descriptor length in bytes; 0 for the parameterless constructor, which callers treat as
		/// "no descriptor present".
		/// </summary>
		public readonly int znmcu;
		public readonly bool chakm;
		public readonly uint cecal;
		public readonly long laeut;
		public readonly long dpucv;

		public mcaqg()
		{
		}

		/// <summary>
		/// Length counts the signature: 4 + 4 (CRC) + 4 + 4 = 16, or 4 + 4 + 8 + 8 = 24 for 64-bit
		/// sizes, matching what qgbkw writes.
		/// </summary>
		public mcaqg(bool zip64, uint crc, long compressedLength, long uncompressedLength)
		{
			chakm = zip64;
			cecal = crc;
			laeut = compressedLength;
			dpucv = uncompressedLength;
			znmcu = zip64 ? 24 : 16;
		}

		/// <summary>
		/// The stream must be positioned at the start of the entry's compressed data; it is left
		/// just after the descriptor.
		/// </summary>
		public mcaqg(qdwsn stream, bool localZip64, bool centralZip64, long compressedLength, long limit)
		{
			if (stream.Position + compressedLength + zip20Length > limit)
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
			stream.Seek(compressedLength, SeekOrigin.Current);

			// A Zip64 extra field in either the local or the central header allows 64-bit sizes.
			var	zip64 = localZip64 || centralZip64;
			long remaining = limit - stream.Position;
			znmcu = (int) remaining;
			// An exact remaining size picks the layout outright, e.g. 12 bytes means CRC and two
			// 32-bit sizes with no signature, and 24 means signature, CRC and two 64-bit sizes; 20
			// and 24 are accepted only when Zip64 is in use.
			switch (remaining)
			{
				case	12	:
					cecal	=	stream.iundb();
					laeut	=	stream.iundb();
					dpucv	=	stream.iundb();
					return;
				case	16	:
					// Skips the 4 signature bytes without comparing them.
					stream.iundb();
					cecal	=	stream.iundb();
					laeut	=	stream.iundb();
					dpucv	=	stream.iundb();
					return;
				case	20	:
					if (zip64)
					{
						cecal	=	stream.iundb();
						laeut	=	stream.awzvy();
						dpucv	=	stream.awzvy();
						return;
					}
					break;
				case	24	:
					if (zip64)
					{
						stream.iundb();
						cecal	=	stream.iundb();
						laeut	=	stream.awzvy();
						dpucv	=	stream.awzvy();
						return;
					}
					break;
			}

			// Fallback when the remaining size matches no known layout: the first 4 bytes are
			// taken as the CRC unless they equal the signature and a full descriptor still fits
			// after it.
			cecal	=	stream.iundb();
			znmcu	= 4;
			if (cecal == elabp && stream.Position + (localZip64 ? zip64Length : zip20Length) <= limit)
			{
				cecal = stream.iundb();
				znmcu += 4;
			}
			// 64-bit sizes are read only when Zip64 applies and 16 bytes remain; otherwise two
			// 4-byte sizes are read, so znmcu ends as 12, 16, 20 or 24.
			if (zip64 && stream.Position + 16 <= limit)
			{
				laeut = stream.awzvy();
				dpucv = stream.awzvy();
				znmcu += 16;
			}
			else
			{
				laeut = stream.iundb();
				dpucv = stream.iundb();
				znmcu += 8;
			}
		}

		public void qgbkw(qdwsn stream)
		{
			stream.qgwit(elabp);
			stream.qgwit(cecal);
			if (chakm)
			{
				stream.gomyh(laeut);
				stream.gomyh(dpucv);
			}
			else
			{
				// Without Zip64 the sizes are truncated to 32 bits.
				stream.qgwit((uint) laeut);
				stream.qgwit((uint) dpucv);
			}
		}
	}
}
