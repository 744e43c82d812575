/*
 * Reads and writes the ZIP64 end-of-central-directory record (YGJ) and its locator (LGJ) through
 * the GV stream of a GGJ. YGJ is either built fresh from the GGJ's counters or parsed from an
 * offset; if the signature is not found at that offset, it is searched for. LGJ is parsed from its
 * own offset, and its C holds the position where the ZIP64 record belongs. Writing goes through
 * YGJ.WV, which needs the stream positioned at the locator's C and writes the locator straight
 * after the record.
 */
namespace Rebex.IO.Compression
{
	using System.IO;

	internal class YGJ
	{
		private const uint Signature = 0x06064B50;

		/// <summary>
		/// J is the record size with no extensible data, and C is the size actually used. The
		/// recordSize field always equals C minus 12, so the default 44 pairs with 56.
		/// </summary>
		public const long J = 56;

		private readonly GGJ stream;
		public readonly long C;
		private long recordSize;
		private ZGJ versionMadeBy;
		private UGJ hostSystem;
		public ZGJ N;
		private uint diskNumber;
		private uint directoryDiskNumber;
		public long O;
		public long KV;
		public long VV;
		public long EV;
		private byte[] extensibleData;

		/// <summary>
		/// A new record copies its entry counts and directory values from the GGJ and carries no
		/// extensible data.
		/// </summary>
		public YGJ(GGJ stream)
		{
			this.stream = stream;
			this.C = YGJ.J;
			this.recordSize = 44;
			this.versionMadeBy = ZGJ.N;
			this.N = ZGJ.N;
			this.O = stream.FV;
			this.KV = stream.BV;
			this.VV = stream.PV;
			this.EV = stream.XV;
			this.extensibleData = new byte[0];
		}

		public YGJ(GGJ stream, long offset, long length)
		{
			this.stream = stream;
			this.stream.GV.Seek(offset, SeekOrigin.Begin);
			long position = offset;
			// end is the last offset where a 56-byte record can still start, so an offset past it
			// cannot hold the record.
			long end = length - YGJ.J;

			//check position
			if (offset > end)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Offset in ZIP64 end-of-central-directory record refers to illegal position.", ArchiveProblemType.CorruptedArchive));

			//check header
			if (YGJ.Signature != this.stream.GV.PQ())
			{
				// When the signature is not at offset, AQ searches with end and the span end -
				// offset, and position takes its result. A negative result means the signature was
				// not found.
				position = this.stream.GV.AQ(YGJ.Signature, end, end - offset);
				if (position < 0)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
			}

			//record size (8 bytes)
			this.recordSize = this.stream.GV.NQ();
			// A size below 44 could not cover the fixed fields read next.
			if (this.recordSize < 44)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Size in ZIP64 end-of-central-directory record is invalid.", ArchiveProblemType.CorruptedArchive));

			//versions and disk numbers
			this.versionMadeBy = (ZGJ)this.stream.GV.ReadByte();
			this.hostSystem = (UGJ)this.stream.GV.ReadByte();
			this.N = (ZGJ)this.stream.GV.RQ();
			this.diskNumber = this.stream.GV.PQ();
			this.directoryDiskNumber = this.stream.GV.PQ();

			//entries
			this.O = this.stream.GV.NQ();
			this.KV = this.stream.GV.NQ();

			//directory
			this.VV = this.stream.GV.NQ();
			this.EV = this.stream.GV.NQ();

			//check length
			long limitMagic = position + this.recordSize;
			// limitMagic adds recordSize to the start without the 12 leading bytes, so it falls 12
			// bytes short of the record's full end. It still must not pass length.
			if (limitMagic > length)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Size in ZIP64 end-of-central-directory record refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
			// When the record ends at the stream end, or 12 bytes before it with a size of 44,
			// there is no extensible data. That leaves room for the size field and signature
			// within the 56 fixed bytes.
			if ((limitMagic == length) || (limitMagic + 12 == length && this.recordSize == 44))
			{
				this.extensibleData = new byte[0];
				this.C = YGJ.J;
				return;
			}

			// Example: position 100, recordSize 60 and length 200 give limitMagic 160 and then
			// 172. C becomes 72, recordSize stays 60, and 16 bytes of extensible data are read.
			if (limitMagic + 12 <= length)
				limitMagic += 12;

			this.C = limitMagic - position;
			// Extensible data above 8 MiB is rejected as unsupported rather than allocated.
			if ((this.C - YGJ.J) > (8 * 1024 * 1024))
				throw new ZipException("ZIP64 end-of-central-directory record is too long.", ArchiveProblemType.UnsupportedFeature);
			this.recordSize = this.C - 12;
			this.extensibleData = new byte[this.C - YGJ.J];
			this.stream.GV.Read(this.extensibleData, 0, this.extensibleData.Length);
		}

		/// <summary>
		/// Fields are written in the order the parsing constructor reads them, after checking that
		/// the stream sits at locator.C. After the extensible data, an entry count in KV above
		/// int.MaxValue throws; otherwise the locator is written right after the record.
		/// </summary>
		public void WV(LGJ locator)
		{
			//check header postion compatibility
			if (this.stream.GV.Position != locator.C)
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);

			//magic
			this.stream.GV.IQ(YGJ.Signature);

			//record size (8 bytes)
			this.stream.GV.UQ(this.recordSize);

			//versions
			this.stream.GV.WriteByte((byte)this.versionMadeBy);
			this.stream.GV.WriteByte((byte)this.hostSystem);
			this.stream.GV.XQ((ushort)this.N);

			//disks
			this.stream.GV.IQ(this.diskNumber);
			this.stream.GV.IQ(this.directoryDiskNumber);

			//entries
			this.stream.GV.UQ(this.O);
			this.stream.GV.UQ(this.KV);

			//directory
			this.stream.GV.UQ(this.VV);
			this.stream.GV.UQ(this.EV);

			//ZIP64 extensible data sector
			if (this.extensibleData.Length > 0)
				this.stream.GV.Write(this.extensibleData, 0, this.extensibleData.Length);

			//check values
			if (this.KV > int.MaxValue)
				throw new ZipException("Too many entries in the ZIP archive.", ArchiveProblemType.UnsupportedFeature);

			//write locator
			locator.N();
		}
	}

	internal class LGJ
	{
		/// <summary>
		/// The locator has a fixed size of J bytes, and its C is the offset that YGJ.WV requires
		/// the stream to be at.
		/// </summary>
		private const uint Signature = 0x07064B50;

		public const long J = 20;

		private uint diskNumber;
		public long C;
		private uint totalDisks;

		private readonly GGJ stream;

		public LGJ(GGJ stream)
		{
			this.stream = stream;
			this.totalDisks = 1;
		}

		public LGJ(GGJ stream, long offset)
		{
			this.stream = stream;
			this.stream.GV.Seek(offset, SeekOrigin.Begin);

			//header magic
			if (LGJ.Signature != this.stream.GV.PQ())
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot find ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));

			//disks
			this.diskNumber = this.stream.GV.PQ();
			this.C = this.stream.GV.NQ();
			// Only a single-disk archive passes the check below: disk number 0 and at most one
			// disk in total.
			this.totalDisks = this.stream.GV.PQ();

			//check value
			if ((this.diskNumber > 0) || (this.totalDisks > 1))
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
		}

		/// <summary>
		/// Probes for the locator signature without throwing. A negative offset returns false
		/// without seeking; otherwise the probe moves the stream position.
		/// </summary>
		public static bool B(GGJ stream, long offset)
		{
			if (offset < 0)
				return (false);
			stream.GV.Seek(offset, SeekOrigin.Begin);
			return (LGJ.Signature == stream.GV.PQ());
		}

		/// <summary>
		/// Writes the fields in the order the parsing constructor reads them. A new locator has
		/// disk number 0 and totalDisks 1.
		/// </summary>
		public void N()
		{
			this.stream.GV.IQ(LGJ.Signature);
			this.stream.GV.IQ(this.diskNumber);
			this.stream.GV.UQ(this.C);
			this.stream.GV.IQ(this.totalDisks);
		}
	}
}
