/*
 * Holds the ZIP64 end-of-central-directory record. It is either built from cMdWtn's current counts
 * for writing, or parsed from the stream between a given offset and the locator that follows the
 * record. Parsing falls back to BUOlEM when the signature is missing at the offset, checks the
 * stored size against the space before the locator, and keeps any bytes beyond the fixed 56 as an
 * extra block. ByklbC writes the record at the offset the locator names, then writes the locator.
 */
using Rebex.IO.Compression;

namespace BdMYQc
{
	internal class bHrewDZ
	{
	private const uint Signature = 101075792u;
	public const long MinLength = 56L;
	private readonly cMdWtn _owner;
	public readonly long Length;
	private long _size;
	private CgNiZT _versionSpecification;
	private CcnxQn _versionMadeBy;
	private CgNiZT _versionNeeded;
	private uint _diskNumber;
	private uint _centralDirDiskNumber;
	public long CentralDirEntriesThisDisk;
	public long CentralDirEntriesTotal;
	public long CentralDirSize;
	public long CentralDirStartOffset;
	private byte[] _extraFieldBytes;

	public bHrewDZ(cMdWtn owner)
	{
		_owner = owner;
		Length = 56L;
		// _size excludes the signature and the size field itself: 56 minus 12 leaves 44.
		_size = 44L;
		_versionSpecification = CgNiZT.Zip64;
		_versionNeeded = CgNiZT.Zip64;
		CentralDirEntriesThisDisk = owner.BlWeVQ;
		CentralDirEntriesTotal = owner.VcKUkZ;
		CentralDirSize = owner.BdoZBZ;
		CentralDirStartOffset = owner.AksZVXZ;
		_extraFieldBytes = new byte[0];
	}

	public bHrewDZ(cMdWtn owner, long offsetPosition, long endPosition)
	{
		_owner = owner;
		_owner.CneUYx.Seek(offsetPosition, System.IO.SeekOrigin.Begin);
		long recordStart = offsetPosition;
		// searchEnd is the latest start that still leaves 56 bytes before endPosition.
		long searchEnd = endPosition - 56L;
		if (offsetPosition > searchEnd)
		{
			throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Offset in ZIP64 end-of-central-directory record refers to illegal position.", ArchiveProblemType.CorruptedArchive));
		}
		if (101075792u != _owner.CneUYx.mkBlG())
		{
			// A negative result means no signature was found. A found position replaces
			// offsetPosition as the record start.
			recordStart = _owner.CneUYx.BUOlEM(101075792u, searchEnd, searchEnd - offsetPosition);
			if (recordStart < 0L)
			{
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
			}
		}
		_size = _owner.CneUYx.bhvhIAZ();
		// A size below 44 cannot cover the fixed fields read next.
		if (_size < 44L)
		{
			throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Size in ZIP64 end-of-central-directory record is invalid.", ArchiveProblemType.CorruptedArchive));
		}
		_versionSpecification = (CgNiZT)_owner.CneUYx.ReadByte();
		_versionMadeBy = (CcnxQn)_owner.CneUYx.ReadByte();
		_versionNeeded = (CgNiZT)_owner.CneUYx.CQRNiEZ();
		_diskNumber = _owner.CneUYx.mkBlG();
		_centralDirDiskNumber = _owner.CneUYx.mkBlG();
		CentralDirEntriesThisDisk = _owner.CneUYx.bhvhIAZ();
		CentralDirEntriesTotal = _owner.CneUYx.bhvhIAZ();
		CentralDirSize = _owner.CneUYx.bhvhIAZ();
		CentralDirStartOffset = _owner.CneUYx.bhvhIAZ();
		long recordEnd = recordStart + _size;
		if (recordEnd > endPosition)
		{
			throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Size in ZIP64 end-of-central-directory record refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
		}
		// A record ending at endPosition, or 12 bytes short of it with a size of 44, is taken as
		// having no extra data. This accepts a size that either includes or excludes the 12
		// leading bytes.
		if (recordEnd == endPosition || (recordEnd + 12L == endPosition && _size == 44L))
		{
			_extraFieldBytes = new byte[0];
			Length = 56L;
		}
		else
		{
			// Otherwise the 12 bytes are added only when they still fit. Example: start 1000, size
			// 60, endPosition 1072 gives recordEnd 1072, Length 72, _size 60 and 16 extra bytes.
			// If endPosition were 1065 instead, Length would be 60, _size 48, and 4 extra bytes
			// would be read.
			if (recordEnd + 12L <= endPosition)
			{
				recordEnd += 12L;
			}
			Length = recordEnd - recordStart;
			// Extra data is limited to 8388608 bytes, which is 8 MiB.
			if (Length - 56L > 8388608L)
			{
				throw new ZipException("ZIP64 end-of-central-directory record is too long.", ArchiveProblemType.UnsupportedFeature);
			}
			_size = Length - 12L;
			_extraFieldBytes = new byte[Length - 56L];
			_owner.CneUYx.Read(_extraFieldBytes, 0, _extraFieldBytes.Length);
		}
	}

	public void ByklbC(ByfrFHZ locator)
	{
		// The record must start exactly at the offset the locator stores, so the two stay
		// consistent.
		if (_owner.CneUYx.Position != locator.Zip64EndOfCentralDirStartOffset)
		{
			throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);
		}
		_owner.CneUYx.cQcrkm(101075792u);
		_owner.CneUYx.bxWwueZ(_size);
		_owner.CneUYx.WriteByte((byte)(ushort)_versionSpecification);
		_owner.CneUYx.WriteByte((byte)_versionMadeBy);
		_owner.CneUYx.BPHFSfZ((byte)_versionNeeded);
		_owner.CneUYx.cQcrkm(_diskNumber);
		_owner.CneUYx.cQcrkm(_centralDirDiskNumber);
		_owner.CneUYx.bxWwueZ(CentralDirEntriesThisDisk);
		_owner.CneUYx.bxWwueZ(CentralDirEntriesTotal);
		_owner.CneUYx.bxWwueZ(CentralDirSize);
		_owner.CneUYx.bxWwueZ(CentralDirStartOffset);
		if (_extraFieldBytes.Length > 0)
		{
			_owner.CneUYx.Write(_extraFieldBytes, 0, _extraFieldBytes.Length);
		}
		// The count is checked after the record bytes are written. A total above int.MaxValue
		// throws before the locator is written.
		if (CentralDirEntriesTotal > 2147483647L)
		{
			throw new ZipException("Too many entries in the ZIP archive.", ArchiveProblemType.UnsupportedFeature);
		}
		locator.ByklbC();
	}
	}
}
