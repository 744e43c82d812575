/*
 * Holds a data descriptor for an item: a CRC-32 plus the compressed and uncompressed lengths that
 * follow the compressed data. It is either built from known values, parsed from a stream, or
 * written by B. The parameterless constructor leaves J at zero, which callers treat as meaning
 * there is no descriptor.
 */
namespace Rebex.IO.Compression
{
	using System.IO;

	internal class KCJ
	{
		public const uint D = 0x08074B50;
		public readonly int J; // size of the data descriptor
		public readonly bool L; // zip64

		public readonly uint C; // crc32
		public readonly long Q; // compressed length
		public readonly long M; // uncompressed length

		public KCJ() { }


		public KCJ(bool zip64, uint crc32, long compLength, long expLength)
		{
			L = zip64;
			C = crc32;
			Q = compLength;
			M = expLength;

			// The written size is a 4-byte signature plus a 4-byte CRC, followed by two lengths of
			// 8 bytes each (zip64, giving 24) or 4 bytes each (giving 16).
			J = zip64 ? 4 + 4 + 2 * 8 : 4 + 3 * 4;
		}

		public KCJ(DLJ br, bool zip64, long expectedCompSize, long streamEnd)
		{
			J = zip64 ? 4 + 2 * 8 : 3 * 4;
			if (((Stream)br).Position + expectedCompSize + J > streamEnd)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));

			((Stream)br).Seek(expectedCompSize, SeekOrigin.Current);

			C = br.PQ();
			// The signature before the CRC is optional. When it is present and room remains, the
			// next 4 bytes are the real CRC and J grows by 4.
			if (C == D)
			{
				if (((Stream)br).Position + J <= streamEnd)
				{
					C = br.PQ();
					J += 4;
				}
			}

			if (zip64)
			{
				Q = br.NQ();
				M = br.NQ();
			}
			else
			{
				Q = br.PQ();
				M = br.PQ();
			}
		}

		public void B(DLJ bw)
		{
			bw.IQ(D);
			bw.IQ(C);

			if (L)
			{
				bw.UQ(Q);
				bw.UQ(M);
			}
			else
			{
				bw.IQ((uint)Q);
				bw.IQ((uint)M);
			}
		}
	}
}
