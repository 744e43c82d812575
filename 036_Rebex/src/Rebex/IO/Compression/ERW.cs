namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents a ZIP64 end-of-central-directory locator of the ZIP archive.
	/// </summary>
	internal class ERW
	{
		private const uint Signature = 0x07064b50;

		public const long L = 20;

		private uint recordDisk;      //// number of the disk with the start of the zip64 end of central directory
		public long M;	     //// relative offset of the zip64 end of central directory record
		private uint diskCount;		 //// total number of disks

		private readonly YRW archiveInfo;

		/// <summary>
		/// Creates the instance of the class for a new empty archive.
		/// </summary>
		/// <param name="zipArchiveInfo">Associated instance of <see cref="YRW"/>.</param>
		public ERW(YRW zipArchiveInfo)
		{
			archiveInfo = zipArchiveInfo;
			diskCount = 1;
		}

		/// <summary>
		/// Creates the instance of the class for an existing archive from a specified store (stream).
		/// </summary>
		/// <param name="zipArchiveInfo">Associated instance of <see cref="YRW"/>.</param>
		/// <param name="position">Distance of the ZIP64 locator to the start of archive store.</param>
		public ERW(YRW zipArchiveInfo, long position)
		{
			archiveInfo = zipArchiveInfo;

			archiveInfo.MH.Seek(position, System.IO.SeekOrigin.Begin);
			if (117853008 != (int)archiveInfo.MH.QF())	//// Zip64 end of central directory locator signature (PK06+7)
			{
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot find ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
			}
			recordDisk = archiveInfo.MH.QF();
			M = archiveInfo.MH.DF();
			diskCount = archiveInfo.MH.QF();

			if (recordDisk > 0 || diskCount > 1)
			{
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
			}
		}

		/// <summary>
		/// Checks only for the locator signature at the position; a negative position means the
		/// archive has no locator.
		/// </summary>
		public static bool J(YRW zipArchiveInfo, long eocdr64Position)
		{
			if (eocdr64Position < 0)
				return false;
			zipArchiveInfo.MH.Seek(eocdr64Position, System.IO.SeekOrigin.Begin);
			return 117853008 == (int)zipArchiveInfo.MH.QF();
		}

		/// <summary>
		/// Writes the record to the store from current position of the store stream.
		/// </summary>
		public void B()
		{
			archiveInfo.MH.HA(ERW.Signature);
			archiveInfo.MH.HA(recordDisk);
			archiveInfo.MH.GA(M);
			archiveInfo.MH.HA(diskCount);
		}
	}
}
