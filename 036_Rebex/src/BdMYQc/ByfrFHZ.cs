/*
 * Reads and writes the fixed 20-byte locator that follows the ZIP64 end-of-central-directory
 * record and stores that record's offset. cMdWtn owns one instance, either built blank for a new
 * archive or parsed at a stream position. ByklbC writes the fields in the same order the parsing
 * constructor reads them.
 */
using Rebex.IO.Compression;

namespace BdMYQc
{
	internal class ByfrFHZ
	{
	private const uint Signature = 117853008u;
	public const long Length = 20L;
	private uint _diskNumber;
	public long Zip64EndOfCentralDirStartOffset;
	private uint _diskTotal;
	private readonly cMdWtn _owner;

	public ByfrFHZ(cMdWtn owner)
	{
		_owner = owner;
		// A blank locator describes a single-disk archive, the only layout the parsing constructor
		// accepts.
		_diskTotal = 1u;
	}

	public ByfrFHZ(cMdWtn owner, long position)
	{
		_owner = owner;
		_owner.CneUYx.Seek(position, System.IO.SeekOrigin.Begin);
		if (117853008u != _owner.CneUYx.mkBlG())
		{
			throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot find ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
		}
		_diskNumber = _owner.CneUYx.mkBlG();
		Zip64EndOfCentralDirStartOffset = _owner.CneUYx.bhvhIAZ();
		_diskTotal = _owner.CneUYx.mkBlG();
		if (_diskNumber > 0u || _diskTotal != 1u)
		{
			throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
		}
	}

	public void ByklbC()
	{
		_owner.CneUYx.cQcrkm(117853008u);
		_owner.CneUYx.cQcrkm(_diskNumber);
		_owner.CneUYx.bxWwueZ(Zip64EndOfCentralDirStartOffset);
		_owner.CneUYx.cQcrkm(_diskTotal);
	}
	}
}
