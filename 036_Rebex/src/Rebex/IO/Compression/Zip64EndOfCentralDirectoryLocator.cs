using System.IO;

namespace Rebex.IO.Compression
{
	internal class Zip64EndOfCentralDirectoryLocator
	{
		const uint Signature = 0x07064b50;  // "PK^F^G" signature
		public const long Length = 20;

		readonly EndOfCentralDirectory owner;

		uint recordDisk;
		public long RecordOffset;
		uint diskCount;

		public Zip64EndOfCentralDirectoryLocator(EndOfCentralDirectory owner)
		{
			this.owner = owner;
			this.diskCount = 1;
		}

		/// <summary>
		/// Reads the 20-byte locator at the given position and fails on a wrong signature.
		/// </summary>
		public Zip64EndOfCentralDirectoryLocator(EndOfCentralDirectory owner, long position)
		{
			this.owner = owner;
			owner.DataStream.Seek(position, SeekOrigin.Begin);

			if (Signature != owner.DataStream.tgpya())  // 4 bytes   signature
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot find ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
			this.recordDisk = owner.DataStream.tgpya();   // 4 bytes   number of disk containing reference to ZIP64 end-of-central-directory record
			this.RecordOffset = owner.DataStream.nseet();  // 8 bytes   position of ZIP64 end-of-central-directory record
			this.diskCount = owner.DataStream.tgpya();   // 4 bytes   total number of disks
			// Only single-disk archives are handled, so a locator naming another disk or more than
			// one disk is rejected here.
			if (recordDisk > 0 || diskCount > 1) throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
		}

		/// <summary>
		/// A negative position means the stream is too short to hold a locator before the record,
		/// so no read is attempted.
		/// </summary>
		public static bool HasSignatureAt(EndOfCentralDirectory owner, long position)
		{
			if (position < 0) return false;
			owner.DataStream.Seek(position, SeekOrigin.Begin);
			return Signature == owner.DataStream.tgpya();
		}

		/// <summary>
		/// Writes the 20-byte locator at the current position, which must directly follow the ZIP64
		/// record.
		/// </summary>
		public void Write()
		{
			owner.DataStream.awgqm(Signature);   // 4 bytes   signature
			owner.DataStream.awgqm(recordDisk);   // 4 bytes   number of disk containing reference to ZIP64 end-of-central-directory record
			owner.DataStream.lpgma(RecordOffset);  // 8 bytes   position of ZIP64 end-of-central-directory record
			owner.DataStream.awgqm(diskCount);   // 4 bytes   total number of disks
		}
	}
}
