using System.IO;

namespace Rebex.IO.Compression
{
	internal class Zip64EndOfCentralDirectoryRecord
	{
		const uint Signature = 0x06064b50;  // "PK^F^F" signature

		public const long FixedLength = 56;

		private byte[] extensibleData;   // any added data

		readonly EndOfCentralDirectory owner;

		public readonly long TotalLength;
		long recordSize;        // size of the record without the signature and size fields
		dznbw versionMadeBy;
		deudb madeByHost;
		public dznbw VersionNeeded;
		deudb neededHost;
		uint diskNumber;
		uint centralDirectoryDisk;
		public long EntriesOnDisk;
		public long EntriesTotal;
		public long CentralDirectorySize;
		public long CentralDirectoryOffset;

		public Zip64EndOfCentralDirectoryRecord(EndOfCentralDirectory owner)
		{
			this.owner = owner;
			this.TotalLength = FixedLength;
			recordSize = FixedLength - 12;   // size of structure ID and size fields themselves
			versionMadeBy = dznbw.icabf;
			VersionNeeded = dznbw.icabf;

			this.EntriesOnDisk = owner.EntriesOnDisk;
			this.EntriesTotal = owner.EntriesTotal;
			this.CentralDirectorySize = owner.CentralDirectorySize;
			this.CentralDirectoryOffset = owner.CentralDirectoryOffset;
			this.extensibleData = new byte[0];
		}

		public Zip64EndOfCentralDirectoryRecord(EndOfCentralDirectory owner, long position, long limit)
		{
			this.owner = owner;
			this.owner.DataStream.Seek(position, SeekOrigin.Begin);
			long start = position;

			// The record needs at least FixedLength bytes before the locator, so a start offset
			// beyond that is corrupt.
			if (position > limit - FixedLength)
			{
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException("Offset in ZIP64 end-of-central-directory record refers to illegal position.", ArchiveProblemType.CorruptedArchive));
			}

			// If the signature is not at the stored offset, a backwards search starts from the
			// last place a fixed-size record could begin before the locator.
			if (Signature != this.owner.DataStream.tgpya())  // 4 bytes   signature
			{
				start = this.owner.DataStream.bteiz(Signature, limit - FixedLength, limit - position - 56);     // searching for signature

				if (start < 0L)
				{
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("ZIP archive doesn't contain ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
				}
			}

			// The stored size leaves out the 12 bytes of signature and size fields, so it cannot
			// be below 44.
			this.recordSize = this.owner.DataStream.nseet();  // 8 bytes   size of this structure (while current position is after signature)
			if (this.recordSize < FixedLength - 12)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException("Size in ZIP64 end-of-central-directory record is invalid.", ArchiveProblemType.CorruptedArchive));
			this.versionMadeBy = (dznbw)owner.DataStream.ReadByte();   // 2 bytes   used version by the writer
			this.madeByHost = (deudb)owner.DataStream.ReadByte();
			this.VersionNeeded = (dznbw)owner.DataStream.ReadByte();  // 2 bytes   minimal version required to extract
			this.neededHost = (deudb)owner.DataStream.ReadByte();
			this.diskNumber = this.owner.DataStream.tgpya();     // 4 bytes   disk id
			this.centralDirectoryDisk = this.owner.DataStream.tgpya();     // 4 bytes   disk with the start of the central directory
			this.EntriesOnDisk = this.owner.DataStream.nseet();    // 8 bytes   number of entries on this disk
			this.EntriesTotal = this.owner.DataStream.nseet();    // 8 bytes   total number of entries
			this.CentralDirectorySize = this.owner.DataStream.nseet();    // 8 bytes   central directory size
			this.CentralDirectoryOffset = this.owner.DataStream.nseet();    // 8 bytes   central directory offset

			// check for end of data structure
			long end = start + this.recordSize;
			// The record must not run into the locator position.
			if (end > limit)
			{
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException("Size in ZIP64 end-of-central-directory record refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
			}

			// The size counts either from the signature or from after the size field. Both
			// readings that end exactly at the locator count as having no extensible data, the
			// second only with a size of 44.
			if (end == limit || (end + 12 == limit && this.recordSize == FixedLength - 12))
			{
				this.extensibleData = new byte[0];
				this.TotalLength = FixedLength;   // means it is the same as default
				return;
			}
			else if (end + 12 <= limit)
			{
				// If the record still ends 12 or more bytes short of the locator, the size is
				// taken to leave out the 12 header bytes.
				end += 12;  // resolving incorrect size / central directory start inconsistency
			}

			// For example, with recordSize 100 and the locator 112 bytes after start, TotalLength
			// is 112 and 56 bytes of extensible data are kept.
			this.TotalLength = end - start;  // includes all data stored in extensible data sectors

			// The extensible data is capped at 8 MB so a corrupt size cannot force a huge
			// allocation.
			if (this.TotalLength - FixedLength > 1024 * 1024 * 8) throw new ZipException("ZIP64 end-of-central-directory record is too long.", ArchiveProblemType.UnsupportedFeature); // 8MB => maximal acceptable length
			// The size is normalised so that a rewrite stores a value consistent with the kept
			// extensible data.
			this.recordSize = this.TotalLength - 12;

			// reading the rest, after the original data structure ends
			this.extensibleData = new byte[this.TotalLength - FixedLength];
			this.owner.DataStream.ReadExactly(this.extensibleData, 0, this.extensibleData.Length);
		}

		/// <summary>
		/// Writes the record and then its locator. The stream must already be at the offset the
		/// locator will store.
		/// </summary>
		public void Write(Zip64EndOfCentralDirectoryLocator locator)
		{
			if (owner.DataStream.Position != locator.RecordOffset)
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);

			owner.DataStream.awgqm(Signature);   // 4 bytes   signature
			owner.DataStream.lpgma(recordSize);  // 8 bytes   size of this structure
			owner.DataStream.WriteByte((byte)this.versionMadeBy);
			owner.DataStream.WriteByte((byte)this.madeByHost);
			owner.DataStream.WriteByte((byte)this.VersionNeeded);
			owner.DataStream.WriteByte((byte)this.neededHost);
			owner.DataStream.awgqm(diskNumber);   // 4 bytes   disk id
			owner.DataStream.awgqm(centralDirectoryDisk);   // 4 bytes   disk with the start of the central directory
			owner.DataStream.lpgma(EntriesOnDisk);  // 8 bytes   number of entries on this disk
			owner.DataStream.lpgma(EntriesTotal);  // 8 bytes   total number of entries
			owner.DataStream.lpgma(CentralDirectorySize);  // 8 bytes   central directory size
			owner.DataStream.lpgma(CentralDirectoryOffset);  // 8 bytes   central directory offset

			// writing any other sectors that were there
			if (this.extensibleData.Length > 0) owner.DataStream.Write(this.extensibleData, 0, this.extensibleData.Length);

			// This check runs after the bytes are written, so the stream already holds the record
			// when it throws.
			if (EntriesTotal > int.MaxValue) throw new ZipException("Too many entries in the ZIP archive.", ArchiveProblemType.UnsupportedFeature);

			locator.Write();
		}
	}
}
