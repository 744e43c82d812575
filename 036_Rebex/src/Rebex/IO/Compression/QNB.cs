using System.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Data descriptor of a ZIP item.
	/// </summary>
	internal class QNB
	{
		/// <summary>
		/// Signature of the Data descriptor
		/// </summary>
		public const uint A = 0x8074b50;

		/// <summary>
		/// Size of the descriptor in the archive.
		/// </summary>
		public readonly int B;

		/// <summary>
		/// Indicates whether the sizes are stored as 64-bit values.
		/// </summary>
		public readonly bool C;

		/// <summary>
		/// CRC32 checksum.
		/// </summary>
		public readonly uint D;

		/// <summary>
		/// Compressed size.
		/// </summary>
		public readonly long E;

		/// <summary>
		/// Uncompressed size.
		/// </summary>
		public readonly long H;

		/// <summary>
		/// Nothing in the descriptor yet.
		/// </summary>
		public QNB()
		{
		}


		/// <summary>
		/// Creates a descriptor to be written.
		/// </summary>
		/// <param name="z64">64-bit sizes?</param>
		/// <param name="crc32">CRC32 checksum.</param>
		/// <param name="compressedSize">Compressed size.</param>
		/// <param name="size">Uncompressed size.</param>
		public QNB(bool z64, uint crc32, long compressedSize, long size)
		{
			C = z64;
			D = crc32;
			E = compressedSize;
			H = size;
			// The layout is a 4-byte signature, a 4-byte CRC and two sizes: 4+4+4+4 = 16 bytes, or
			// 4+4+8+8 = 24 with 64-bit sizes.
			B = z64 ? 24 : 16;
		}


		/// <summary>
		/// Reads the descriptor from the archive.
		/// </summary>
		/// <param name="arch">Archive</param>
		/// <param name="z64">64-bit sizes?</param>
		/// <param name="dataOffset">Where to read the descriptor.</param>
		/// <param name="limit">Where the item ends.</param>
		public QNB(XLB arch, bool z64, long dataOffset, long limit)
		{
			// The size starts without the signature: 4+4+4 = 12, or 4+8+8 = 20. Another 4 is added
			// only if a signature is found.
			B = z64 ? 20 : 12;

			// Check if the descriptor could fit in the archive.
			if (arch.Position + dataOffset + B > limit)
			{
				throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(30317), ArchiveProblemType.CorruptedArchive));
			}

			// The seek is relative, so dataOffset counts from the current position, matching the
			// bounds check above.
			long pos = arch.Seek(dataOffset, SeekOrigin.Current);

			D = arch.EB();

			if (D == A)
			{
				// Signature found, the checksum follows it.
				if (arch.Position + B <= limit)
				{
					D = arch.EB();
					B += 4;
				}
			}
			if (z64)
			{
				E = (long)arch.FB();
				H = (long)arch.FB();
			}
			else
			{
				E = arch.EB();
				H = arch.EB();
			}
		}

		/// <summary>
		/// Writes the descriptor to the archive.
		/// </summary>
		/// <param name="arch">Archive file stream.</param>
		public void I(XLB arch)
		{
			// The signature is always written, so B for a written descriptor includes it.
			arch.HB(A);
			arch.HB(D);

			if (C)
			{
				arch.IB(E);
				arch.IB(H);
			}
			else
			{
				arch.HB((uint)E);
				arch.HB((uint)H);
			}
		}
	}
}
