using System;
using System.IO;
using System.Text;
using System.Linq;
using Rebex;
using Rebex.IO.Compression;

namespace kdbmv
{
	/// Represents description of a central directory.
	/// 
	internal class marre
	{
		#region types

		/// Central directory end signature.
		/// 
		private const uint EndOfCentralDirectorySignature = 0x06054b50;

		/// Central directory end fixed size.
		/// 
		private const uint EndOfCentralDirectoryFixedSize = 22;

		/// Maximum value of 16-bit values that might require zip64.
		/// 
		private const uint MaxUInt16Value = 0xFFFF;

		#endregion

		#region fields

		private readonly fyfie archive;         // archive instance

		/// Number of the disk in which archive start.
		/// Not used - but required.
		/// 
		private ushort diskNumber = 0;

		/// Number of the disk with the start of the central directory.
		/// Not used - but required.
		/// 
		private ushort centralDirectoryDiskNumber = 0;

		/// Total number of entries on this disk.
		/// 
		private long diskEntryCount;

		/// Total number of entries in the central directory.
		/// 
		private long totalEntryCount;

		/// Size of the central directory (in bytes).
		/// 
		private long centralDirectorySize;

		/// Offset of the central directory relative to the start of the archive.
		/// 
		private long centralDirectoryOffset;

		/// Length of the archive comment.
		/// 
		private ushort commentLength;

		/// Archive comment.
		/// 
		private string comment;

		/// Raw values of comment.
		/// 
		private byte[] commentBytes;

		/// Zip64 end of central directory record.
		/// 
		private sktxy zip64EndRecord;

		/// Zip64 end of central directory locator.
		/// 
		private armjh zip64Locator;

		/// True if there is data before the archive or after the EOCD.
		/// 
		private bool hasExtraData;

		/// Start position of the archive in the stream.
		/// 
		public readonly long vxmcn;

		/// Position of what we assume is the EOCD within the stream.
		/// 
		private long endOfCentralDirectoryPosition;

		/// True when EOCD should be saved when this instance disposes.
		/// 
		private bool isDirty;

		/// Indicates that the stream contains data outside the archive.
		/// 
		internal bool vqola
		{
			get
			{
				return hasExtraData;
			}
		}

		#endregion

		#region access

		/// Base stream (with Zip64-aware methods).
		/// 
		internal xbdkj zjvih
		{
			get
			{
				return archive.kqdcc;
			}
		}

		/// Local use only. Indicates that archive requires the Zip64 structure.
		/// 
		private bool RequiresZip64
		{
			get
			{
				// The 16-bit entry count uses >= instead of >, so exactly 65535 entries already
				// requires Zip64; 0xFFFF in the standard record then acts as a marker meaning
				// "read the Zip64 value".
				return centralDirectorySize >= uint.MaxValue || centralDirectoryOffset >= uint.MaxValue || totalEntryCount >= MaxUInt16Value;
			}
		}

		/// Internal service. Gets the Zip64 EOCD - read-only instance (do not modify).
		/// 
		private sktxy Zip64EndRecord
		{
			get
			{
				if (zip64EndRecord == null)
					zip64EndRecord = new sktxy(this);

				// get latest values
				zip64EndRecord.autzc = diskEntryCount;
				// Values are refreshed on every access so that the record written always reflects
				// the current counts and sizes.
				zip64EndRecord.dvfep = totalEntryCount;
				zip64EndRecord.fuxhl = centralDirectorySize;
				zip64EndRecord.faswi = centralDirectoryOffset;

				return zip64EndRecord;
			}
		}

		/// Internal service. Gets the Zip64 EOCD locator - read-only instance (do not modify).
		/// 
		private armjh Zip64Locator
		{
			get
			{
				if (zip64Locator == null)
					zip64Locator = new armjh(this);

				// get latest values
				zip64Locator.zkiyv = mfcyj;

				return zip64Locator;
			}
		}

		public long dxowl => diskEntryCount;

		/// <summary>
		/// This reports the disk count, but it saturates on the total count. That works because the
		/// constructor rejects archives where the two counts differ.
		/// </summary>
		public ushort ecxqw => totalEntryCount >= MaxUInt16Value ? ushort.MaxValue : (ushort)diskEntryCount;

		/// Gets the total number of entries in central directory (in total).
		/// 
		public long tcdyh => totalEntryCount;

		/// Gets the total number of entries in central directory (in total, 16 bits).
		/// 
		public ushort bfobi => totalEntryCount >= MaxUInt16Value ? ushort.MaxValue : (ushort)totalEntryCount;

		/// Updates the number of this-disk-entry and total-number-of-entries.
		/// 
		public void mfnvf(long p0)
		{
			// Both counts are adjusted together to keep them equal, which the constructor relies
			// on. p0 may be negative to remove entries.
			diskEntryCount += p0;
			totalEntryCount += p0;
		}

		/// Gets and sets the size (in bytes) of the central directory.
		/// 
		public long dfnso
		{
			get
			{
				return centralDirectorySize;
			}
			set
			{
				centralDirectorySize = value;
			}
		}

		/// Gets the size (in bytes) of the central directory (32 bits).
		/// 
		public uint mkbls => centralDirectorySize >= uint.MaxValue ? uint.MaxValue : (uint)(centralDirectorySize);

		/// Gets and sets the relative position of the central directory within the stream.
		/// 
		public long xujtt
		{
			get
			{
				return centralDirectoryOffset;
			}
			set
			{
				centralDirectoryOffset = value;
			}
		}

		/// Gets the relative position of the central directory within the stream (32 bits).
		/// 
		public uint mrcfn => centralDirectoryOffset >= uint.MaxValue ? uint.MaxValue : (uint)centralDirectoryOffset;

		/// Gets the offset of the central directory within the stream - absolute position of the central directory within the stream.
		/// 
		public long pviiy => vxmcn + xujtt;

		/// Gets the end offset of the central directory within the stream.
		/// 
		public long mfcyj => pviiy + dfnso;

		/// Gets the expected position of the EOCD within the stream.
		/// 
		public long cnnzv {
			get {
				// With Zip64 the standard EOCD comes after the central directory, the Zip64 EOCD
				// record and the 20-byte locator. For example, a directory ending at 1000 with a
				// 56-byte Zip64 record puts the EOCD at 1076.
				return RequiresZip64 ? mfcyj + Zip64EndRecord.ejpxo + 20 : mfcyj;
			}
		}

		/// Gets the expected position of what might be the end of the file.
		/// 
		public long kvvon => cnnzv + EndOfCentralDirectoryFixedSize + commentLength;

		/// Returns true if the EOCD of this archive is unsaved and needs to be saved upon disposal.
		///
		public bool mmikn => isDirty;

		///  Gets and sets the current archive comment.
		/// 
		/// If the current string (for given codepage)
		///  exceeds the limit (by bytes, not by chars), ArgumentException is thrown.
		/// 
		public string kgexu {
			get {
				return comment;
			}
			set {
				if (value == null)
					value = string.Empty;

				// Assigning an equal string keeps the cached bytes. This matters when they were
				// read from the file and would not round-trip through the encoding.
				if (comment == value)
					return; // Do not change 'commentBytes' value.

				// The limit is counted in encoded bytes, not chars, because the length field is 16
				// bits. Multi-byte characters can push a short string over 65535.
				int newsize = ZipArchiveOptions.waotr.GetByteCount(value);
				if (newsize > 0xFFFF)
				{
					throw new ArgumentException("Comment is too long.", "value");
				}

				// change the value
				comment = value;

				// null value indicates that the value must be converted.
				commentBytes = null;
				commentLength = (ushort)newsize;

				// write the comment now or mark the archive for saving.
				if (archive.zevbc.dwyio)
				{
					oyusi(true);
				}
				else
				{
					isDirty = true;
				}
			}
		}

		/// Local use only. Use 'kgexu' and 'kgexu = value'.
		/// 
		private byte[] CommentBytes {
			get {
				if (commentBytes == null)
					commentBytes = ZipArchiveOptions.waotr.GetBytes(comment);
				return commentBytes;
			}
		}

		#endregion

		#region constructor

		/// Initializes a new instance of the Central Directory class.
		/// 
		public marre(fyfie owner, bool createNew)
		{
			archive = owner;

			if (createNew)
			{
				// for new archives, set an empty comment
				comment = string.Empty;

				// A new archive writes an empty EOCD immediately, at offset 0, so even an empty
				// stream becomes a valid archive right away.
				if (archive.zevbc.dwyio && !archive.zevbc.IsReadOnly)
				{
					((Stream)zjvih).Seek(0, SeekOrigin.Begin);
					bdgpw(true);
				}

				return;
			}


			// 22 bytes is the fixed EOCD size with an empty comment, so any shorter stream cannot
			// hold even one record and is rejected before the backward signature scan.
			if (((Stream)zjvih).Length < 22)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive is too short.", ArchiveProblemType.CorruptedArchive));

			// find "end of central directory"-like record
			endOfCentralDirectoryPosition = zjvih.skaxn(EndOfCentralDirectorySignature, ((Stream)zjvih).Length - EndOfCentralDirectoryFixedSize, 0xFFFF - EndOfCentralDirectoryFixedSize);
			if (endOfCentralDirectoryPosition < 0)
			{
				// Cannot see any end of central directory record.
				// check whether archive is corrupted or just not a zip file in the first place
				if (((Stream)zjvih).Length > 2)
				{
					((Stream)zjvih).Position = 0;
					int[] header = new int[2];
					header[0] = ((Stream)zjvih).ReadByte();
					header[1] = ((Stream)zjvih).ReadByte();
					// if header starts with gzip marker [1f 8B] 
					if (header[0] == 31 && header[1] == 139)
						throw new ZipException("Invalid or corrupted ZIP archive.",
                            new ZipException("Archive seems to be using GZIP format. Please use Gzip class instead.", ArchiveProblemType.CorruptedArchive));
				}

                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain central directory structure.", ArchiveProblemType.CorruptedArchive));
			}

			// found the location where we expect to find the (std) EOCD record

			diskNumber = zjvih.adoif();
			centralDirectoryDiskNumber = zjvih.adoif();

			if (diskNumber > 0 || centralDirectoryDiskNumber > 0)
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);

			diskEntryCount = zjvih.adoif();
			totalEntryCount = zjvih.adoif();

			centralDirectorySize = zjvih.kbusm();
			centralDirectoryOffset = zjvih.kbusm();

			// get archive comment, if any. It can be zero-length
			commentLength = zjvih.adoif();
			// The declared comment must fit in the bytes left after the fixed record, otherwise
			// reading it would run past the end of the stream.
			if (zjvih.gxjji < commentLength)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP comment length refers beyond the stream.", ArchiveProblemType.CorruptedArchive));

			comment = zjvih.gqpuc(out commentBytes, commentLength, ZipArchiveOptions.waotr);

			// check for bytes after the EOCD
			if (((Stream)zjvih).Position != ((Stream)zjvih).Length)
				hasExtraData = true;

			// The Zip64 EOCD locator is 20 bytes long and, when present, sits right before the
			// standard EOCD, so it is looked for at EOCD position minus 20.
			long locatorPosition = endOfCentralDirectoryPosition - 20;
			// if the archive requires Zip64 or there is a Zip64 EOCD locator
			if (RequiresZip64 || armjh.nguat(this, locatorPosition))
			{
				// we know where the Zip64 EOCDLocator has to be. Read it.
				zip64Locator = new armjh(this, locatorPosition);
				// The stored sizes and offsets in the standard record may be saturated
				// 0xFFFF/0xFFFFFFFF markers, so they are replaced with the 64-bit values from the
				// Zip64 record.
				zip64EndRecord = new sktxy(this, zip64Locator.zkiyv, locatorPosition);

				// from now on, we should be using the values from the Zip64 EOCD
				diskEntryCount = zip64EndRecord.autzc;
				totalEntryCount = zip64EndRecord.dvfep;
				centralDirectorySize = zip64EndRecord.fuxhl;
				centralDirectoryOffset = zip64EndRecord.faswi;
			}

			// Differing counts are only allowed to surface as "unsupported feature" if xoibc
			// recognises a newer format version. Otherwise the archive is reported as corrupted.
			if (diskEntryCount != totalEntryCount)
			{
				xoibc();
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("This disk entries count and total entries count differ in the end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
			}

			// compute the start position (without verbose checks).
			if (zip64EndRecord == null)
				vxmcn = endOfCentralDirectoryPosition - centralDirectorySize - centralDirectoryOffset;
			else
				vxmcn = locatorPosition - zip64EndRecord.ejpxo - centralDirectorySize
					- centralDirectoryOffset;

			// this is just a legal check
			if (vxmcn < 0)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive start position refers beyond the stream.", ArchiveProblemType.CorruptedArchive));

			// check for anything before the ZIP archive
			if (vxmcn > 0)
				hasExtraData = true;
		}

		#endregion // constructor

		#region methods

		/// Save only the End Of Central Directory record.
		/// 
		/// If the archive requires the Zip64 structure,
		/// both Zip64 (EOCD and EOCD-Locator) is saved.
		/// 
		/// Caller must ensure that the directory contents (file headers)
		/// has been already saved and that both (this and base) positions
		/// are valid.
		/// 
		public void bdgpw(bool p0)
		{
			if (RequiresZip64)
			{
				// Zip64 extensions are required, the write fails when they are not allowed.
				if (archive.zevbc.Options.Zip64Mode == Zip64Mode.Never)
					throw new ZipException("Unable to save file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);

				// store Zip64-specific information
				Zip64EndRecord.otfhv(Zip64Locator);
			}

			// check that we have been saving at the expected position.
			if (((Stream)zjvih).Position != cnnzv)
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);

			// save the marker of the end of central directory
			endOfCentralDirectoryPosition = cnnzv;
			// Center dir end records signature
			zjvih.wlmwt(EndOfCentralDirectorySignature);
			// Total number of disk
			zjvih.dkntz(diskNumber);
			// Number of disk with this center directory
			zjvih.dkntz(centralDirectoryDiskNumber);
			// This disk entries count
			zjvih.dkntz(ecxqw);
			// Total entries count
			zjvih.dkntz(bfobi);
			// Length of the center directory
			zjvih.wlmwt(mkbls);
			// Offset in the compound file
			zjvih.wlmwt(mrcfn);
			// Write comment length
			zjvih.dkntz(commentLength);
			// Write comment, if any
			if (commentLength > 0)
				((Stream)zjvih).Write(CommentBytes, 0, (int)commentLength);

			// Truncating drops any old trailing bytes so the file ends exactly at the new comment.
			// Without it, a shrinking archive would leave garbage after the EOCD.
			if (p0)
			{
				// truncate in the current position
				((Stream)zjvih).SetLength(((Stream)zjvih).Position);
				((Stream)zjvih).Flush();
			}

			// stop marking this instance of the archive for Dispose.
			isDirty = false;

			archive.zevbc.dvfis(LogLevel.Verbose, "EOCD written (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).", new object[] { vxmcn, cnnzv, kvvon, ((Stream)zjvih).Length });
		}

		/// Raises exception with various reason why unsupported.
		/// 
		public void xoibc()
		{
			ksrko version = zip64EndRecord == null ? ksrko.cpsvk : zip64EndRecord.kzsgi;

			if (version > ksrko.cpsvk)
			{
				string message = version == ksrko.xqqua ? "This file uses PKWARE's proprietary encryption algorithm." : svqax.pgisr("This file uses unsupported features introduced in ZIP format version '{0}'.", (int)version);
				throw new ZipException(message, ArchiveProblemType.UnsupportedFeature);
			}
		}

		/// Rewrites the archive comment after the EOCD record.
		/// 
		public void oyusi(bool p0)
		{
			// rewind to the comment length field of the EOCD
			((Stream)zjvih).Seek(endOfCentralDirectoryPosition + EndOfCentralDirectoryFixedSize - 2, SeekOrigin.Begin);

			// comment length and content
			zjvih.dkntz(commentLength);
			if (commentLength > 0)
				((Stream)zjvih).Write(CommentBytes, 0, (int)commentLength);

			// truncate (in the place the comment ends).
			if (p0)
			{
				((Stream)zjvih).SetLength(((Stream)zjvih).Position);
				((Stream)zjvih).Flush();
			}

			// mark as unchanged
			isDirty = false;
		}

		#endregion
	}
}
