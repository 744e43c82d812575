namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents a Zip64 end-of-central-directory record of the ZIP archive.
	/// </summary>
	internal class TRW
	{
		private const uint Signature = 0x06064b50;

		public const long L = 56;

		private readonly YRW archiveInfo;

		public readonly long M;

		private long recordSize;
		private AMW versionMadeBy;
		private FMW hostSystem;
		public AMW B;

		private uint diskNumber;		//// Number of this disk
		private uint centralDirectoryDisk;		//// Number of the disk with the start of the central directory

		public long D;
		public long PH;		//// Count The total number of entries in the central directory on this disk. 
		public long HH;
		public long CH;

		private byte[] extensibleData;

		public TRW(YRW zipArchiveInfo)
		{
			archiveInfo = zipArchiveInfo;
			this.M = TRW.L;
			this.recordSize = 44;
			versionMadeBy = AMW.B;
			B = AMW.B;

			D = archiveInfo.XH;	//// Centreal directory offset
			PH = archiveInfo.JH;	//// Count The total number of entries in the central directory on this disk. 
			HH = archiveInfo.IH;	//// Count The total number of entries in the central directory
			CH = archiveInfo.TH;	//// Size of the central directory

			extensibleData = new byte[0];
		}

		public TRW(YRW zipArchiveInfo, long offset, long size)
		{
			archiveInfo = zipArchiveInfo;

			archiveInfo.MH.Seek(offset, System.IO.SeekOrigin.Begin);
			long pos = offset;
			// The record must end before the last 56 bytes of the range.
			long end = size - TRW.L;

			if (offset > end)
			{
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("Offset in ZIP64 end-of-central-directory record refers to illegal position.", ArchiveProblemType.CorruptedArchive));
			}

			// When the signature is not at the given offset, the record is searched for within the
			// range instead.
			if (101075792 != (int)archiveInfo.MH.QF())	//// Zip64 end of central directory signature (PK06+6)
			{
				pos = archiveInfo.MH.LA(TRW.Signature, end, end - offset);
				if (pos < 0)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("ZIP archive doesn't contain ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
				}
			}

			recordSize = archiveInfo.MH.DF(); //// Size of zip64 end of central directory record
			if (recordSize < 44)
			{
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("Size in ZIP64 end-of-central-directory record is invalid.", ArchiveProblemType.CorruptedArchive));
			}

			versionMadeBy = (AMW)(ushort)archiveInfo.MH.ReadByte();					//// Version made by
			hostSystem = (FMW)(byte)archiveInfo.MH.ReadByte();
			B = (AMW)archiveInfo.MH.YF();

			diskNumber = archiveInfo.MH.QF();										//// Number of this disk
			centralDirectoryDisk = archiveInfo.MH.QF();		//// Number of the disk with the start of the central directory
			D = archiveInfo.MH.DF();
			PH = archiveInfo.MH.DF();
			HH = archiveInfo.MH.DF();
			CH = archiveInfo.MH.DF();

			long eocd_pos = pos + recordSize;
			if (eocd_pos > end)
			{
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("Size in ZIP64 end-of-central-directory record refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
			}
			else if (eocd_pos == end || eocd_pos + 12 == end)
			{
				extensibleData = new byte[0];
				this.M = TRW.L;
				return;
			}
			else if (eocd_pos + 12 < end)
			{
				eocd_pos += 12;
			}
			// Any other gap is treated as extensible data, limited to 8 MiB.
			this.M = eocd_pos - pos;
			if (this.M - TRW.L > 8388608)
				throw new ZipException("ZIP64 end-of-central-directory record is too long.", ArchiveProblemType.UnsupportedFeature);
			recordSize = this.M - 12;
			extensibleData = new byte[this.M - TRW.L];
			archiveInfo.MH.Read(extensibleData, 0, extensibleData.Length);
		}

		public void VH(ERW eocdRecord)
		{
			// The record must be written exactly where the locator says it starts, and the locator
			// follows right after it.
			if (archiveInfo.MH.Position != eocdRecord.M)
			{
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.",
					ArchiveProblemType.InternalError);
			}

			archiveInfo.MH.HA(TRW.Signature); //// Zip64 end of central directory signature (PK06+6)
			archiveInfo.MH.GA(recordSize);
			archiveInfo.MH.WriteByte((byte)(ushort)versionMadeBy);					//// Version made by
			archiveInfo.MH.WriteByte((byte)hostSystem);
			archiveInfo.MH.PA((ushort)B);
			archiveInfo.MH.HA(diskNumber);										//// Number of this disk
			archiveInfo.MH.HA(centralDirectoryDisk);										//// Number of the disk with the start of the central directory
			archiveInfo.MH.GA(D);
			archiveInfo.MH.GA(PH);
			archiveInfo.MH.GA(HH);
			archiveInfo.MH.GA(CH);
			if (extensibleData.Length > 0)
				archiveInfo.MH.Write(extensibleData, 0, extensibleData.Length);

			if (PH > 0x7fffffff)
			{
				throw new ZipException("Too many entries in the ZIP archive.",
					ArchiveProblemType.UnsupportedFeature);
			}

			eocdRecord.B();
		}
	}
}
