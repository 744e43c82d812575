/*
 * Reads and writes the end-of-central-directory record. When counts, size or offset overflow its
 * 16- or 32-bit fields, it also handles the ZIP64 record and locator in front of it. Opening an
 * archive looks for the record near the stream end, replaces its fields with the ZIP64 values when
 * needed, and derives ArchiveStartPosition. Callers update the central directory's size, offset
 * and counts through BdoZBZ, AksZVXZ and CDpxQf. ByklbC then writes all records at the positions
 * those values imply, while rfDk rewrites only the comment in place.
 */
using System;
using Rebex.IO.Compression;

namespace BdMYQc
{
	internal class cMdWtn
	{
	private const uint Signature = 101010256u;
	private const uint MinLength = 22u;
	private const uint MaxLength = 65535u;
	private readonly BzyQRvZ _owner;
	private ushort _diskNumber;
	private ushort _centralDirDiskNumber;
	private long _centralDirEntriesThisDisk;
	private long _centralDirEntriesTotal;
	private long _centralDirSize;
	private long _centralDirStartOffset;
	private ushort _commentLength;
	private string _comment;
	private byte[] _commentBytes;
	private bHrewDZ _zip64End;
	private ByfrFHZ _zip64EndLocator;
	private long _position;
	private bool _flushComment;
	/// <summary>
	/// Set when bytes follow the comment or precede the archive start.
	/// </summary>
	private bool _nonZipContent;
	/// <summary>
	/// Stream position that archive offsets are relative to; it is nonzero when data precedes the
	/// archive.
	/// </summary>
	public readonly long ArchiveStartPosition;

	internal bool CIziKK
	{
		get
		{
			return _nonZipContent;
		}
	}

	internal cZKgXW CneUYx
	{
		get
		{
			return _owner.CneUYx;
		}
	}

	private bool IsZip64
	{
		get
		{
			// ZIP64 is needed once the size or offset reaches uint.MaxValue, or the total count
			// reaches ushort.MaxValue. The maximum itself counts, matching the saturated values
			// returned by cQrxVsZ, BLyjTUZ, qYGCZ and bxACgQZ.
			if (_centralDirSize < (long)uint.MaxValue && _centralDirStartOffset < (long)uint.MaxValue)
				return _centralDirEntriesTotal >= (long)ushort.MaxValue;
			return true;
		}
	}

	private bHrewDZ Zip64End
	{
		get
		{
			// The record is created on first use and refreshed from the current fields on every
			// access, so a write always carries the latest values.
			if (_zip64End == null)
			{
				_zip64End = new bHrewDZ(this);
			}
			_zip64End.CentralDirEntriesThisDisk = _centralDirEntriesThisDisk;
			_zip64End.CentralDirEntriesTotal = _centralDirEntriesTotal;
			_zip64End.CentralDirSize = _centralDirSize;
			_zip64End.CentralDirStartOffset = _centralDirStartOffset;
			return _zip64End;
		}
	}

	private ByfrFHZ Zip64EndLocator
	{
		get
		{
			if (_zip64EndLocator == null)
			{
				_zip64EndLocator = new ByfrFHZ(this);
			}
			// The locator points at AqPKpq, the central directory end, which is where ByklbC
			// starts writing the ZIP64 record.
			_zip64EndLocator.Zip64EndOfCentralDirStartOffset = AqPKpq;
			return _zip64EndLocator;
		}
	}

	public long BlWeVQ
	{
		get
		{
			return _centralDirEntriesThisDisk;
		}
	}

	public ushort cQrxVsZ
	{
		get
		{
			// The total count decides the result even though the this-disk count is what gets
			// returned.
			if (_centralDirEntriesTotal < (long)ushort.MaxValue)
			{
				return (ushort)_centralDirEntriesThisDisk;
			}
			return ushort.MaxValue;
		}
	}

	public long VcKUkZ
	{
		get
		{
			return _centralDirEntriesTotal;
		}
	}

	public ushort BLyjTUZ
	{
		get
		{
			if (_centralDirEntriesTotal < (long)ushort.MaxValue)
			{
				return (ushort)_centralDirEntriesTotal;
			}
			return ushort.MaxValue;
		}
	}

	/// <summary>
	/// Both counts change by the same amount, which keeps them equal as the open check requires.
	/// </summary>
	public void CDpxQf(long count)
	{
		_centralDirEntriesThisDisk += count;
		_centralDirEntriesTotal += count;
	}

	public long BdoZBZ
	{
		get
		{
			return _centralDirSize;
		}
		set
		{
			_centralDirSize = value;
		}
	}

	public uint qYGCZ
	{
		get
		{
			if (_centralDirSize < (long)uint.MaxValue)
			{
				return (uint)_centralDirSize;
			}
			return uint.MaxValue;
		}
	}

	public long AksZVXZ
	{
		get
		{
			return _centralDirStartOffset;
		}
		set
		{
			_centralDirStartOffset = value;
		}
	}

	public uint bxACgQZ
	{
		get
		{
			if (_centralDirStartOffset < (long)uint.MaxValue)
			{
				return (uint)_centralDirStartOffset;
			}
			return uint.MaxValue;
		}
	}

	/// <summary>
	/// AjcsLVZ is the central directory's stream position and AqPKpq is its end. Example: start
	/// 100, offset 5000 and size 800 give 5100 and 5900.
	/// </summary>
	public long AjcsLVZ
	{
		get
		{
			return ArchiveStartPosition + AksZVXZ;
		}
	}

	public long AqPKpq
	{
		get
		{
			return AjcsLVZ + BdoZBZ;
		}
	}

	private long EndOfCentralDirPosition
	{
		get
		{
			// The end record follows the central directory directly, or comes after the ZIP64
			// record and the 20-byte locator.
			if (IsZip64)
			{
				return AqPKpq + Zip64End.Length + 20L;
			}
			return AqPKpq;
		}
	}

	public long CFgukdZ
	{
		get
		{
			// Position just past the archive: the 22 fixed bytes plus the comment.
			return EndOfCentralDirPosition + 22L + _commentLength;
		}
	}

	public bool ceCswSZ
	{
		get
		{
			return _flushComment;
		}
	}

	public string AfbSPF
	{
		get
		{
			return _comment;
		}
		set
		{
			if (value == null)
			{
				value = string.Empty;
			}
			if (_comment == value)
			{
				return;
			}
			// The byte count uses Encoding.Default, the same encoding CommentBytes uses, so
			// _commentLength matches the bytes written. When cQtQZE is set, the comment is written
			// at once; otherwise it waits for BCZcZT.
			int byteCount = System.Text.Encoding.Default.GetByteCount(value);
			if (byteCount > 65535)
			{
				throw new ArgumentException("Comment is too long.", "value");
			}
			_comment = value;
			_commentBytes = null;
			_commentLength = (ushort)byteCount;
			if (_owner.Zip.cQtQZE)
			{
				rfDk(true);
			}
			else
			{
				_flushComment = true;
			}
		}
	}

	private byte[] CommentBytes
	{
		get
		{
			// The cache is cleared whenever the comment changes. A parsed archive starts with the
			// bytes returned by AldoPCZ.
			if (_commentBytes == null)
			{
				_commentBytes = System.Text.Encoding.Default.GetBytes(_comment);
			}
			return _commentBytes;
		}
	}

	public cMdWtn(BzyQRvZ owner, bool createNew)
	{
		_owner = owner;
		if (createNew)
		{
			_comment = string.Empty;
			// A new archive gets an empty end record at stream start, written with truncation, but
			// only when cQtQZE is set and the archive is writable.
			if (_owner.Zip.cQtQZE && !_owner.Zip.IsReadOnly)
			{
				CneUYx.Seek(0L, System.IO.SeekOrigin.Begin);
				ByklbC(true);
			}
		}
		else
		{
			if (CneUYx.Length < 22L)
			{
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive is too short.", ArchiveProblemType.CorruptedArchive));
			}
			// 65535 is the longest comment. The record cannot start later than Length minus 22.
			long recordPosition = CneUYx.BUOlEM(101010256u, CneUYx.Length - 22L, 65535L);
			if (recordPosition >= 0L)
			{
				// _position is the record start that rfDk seeks from.
				_position = recordPosition;
				_diskNumber = CneUYx.CQRNiEZ();
				_centralDirDiskNumber = CneUYx.CQRNiEZ();
				_centralDirEntriesThisDisk = CneUYx.CQRNiEZ();
				_centralDirEntriesTotal = CneUYx.CQRNiEZ();
				// These 16-bit counts may be replaced by ZIP64 values below.
				if (BlWeVQ != VcKUkZ)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("This disk entries count and total entries count differ in the end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
				}
				_centralDirSize = CneUYx.mkBlG();
				_centralDirStartOffset = CneUYx.mkBlG();
				_commentLength = CneUYx.CQRNiEZ();
				if (CneUYx.czPStWZ < _commentLength)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP comment length refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
				}
				_comment = CneUYx.AldoPCZ(out _commentBytes, (int)_commentLength);
				// Any bytes left after the comment count as non-ZIP content.
				if (CneUYx.Position != CneUYx.Length)
				{
					_nonZipContent = true;
				}
				if (IsZip64)
				{
					// The locator lies 20 bytes before the end record, and the ZIP64 record must
					// end where the locator begins.
					long position = recordPosition - 20L;
					_zip64EndLocator = new ByfrFHZ(this, position);
					_zip64End = new bHrewDZ(this, _zip64EndLocator.Zip64EndOfCentralDirStartOffset, position);
					_centralDirEntriesThisDisk = _zip64End.CentralDirEntriesThisDisk;
					_centralDirEntriesTotal = _zip64End.CentralDirEntriesTotal;
					_centralDirSize = _zip64End.CentralDirSize;
					_centralDirStartOffset = _zip64End.CentralDirStartOffset;
				}
				// Example: an end record at 10000 with no ZIP64, size 800 and offset 9000 gives
				// start 200, which marks preceding content.
				if (_zip64End == null)
				{
					ArchiveStartPosition = recordPosition - BdoZBZ - AksZVXZ;
				}
				else
				{
					ArchiveStartPosition = recordPosition - 20L - _zip64End.Length - BdoZBZ - AksZVXZ;
				}
				if (ArchiveStartPosition < 0L)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive start position refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
				}
				if (ArchiveStartPosition > 0L)
				{
					_nonZipContent = true;
				}
				if (_diskNumber > 0 || _centralDirDiskNumber > 0)
				{
					throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
				}
			}
			else
			{
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain central directory structure.", ArchiveProblemType.CorruptedArchive));
			}
		}
	}

	public void ByklbC(bool truncate)
	{
		// The ZIP64 record and locator are written first, starting at AqPKpq. The check afterwards
		// confirms the end record begins at EndOfCentralDirPosition.
		if (IsZip64)
		{
			Zip64End.ByklbC(Zip64EndLocator);
		}
		if (CneUYx.Position != EndOfCentralDirPosition)
		{
			throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);
		}
		_position = EndOfCentralDirPosition;
		CneUYx.cQcrkm(101010256u);
		CneUYx.BPHFSfZ(_diskNumber);
		CneUYx.BPHFSfZ(_centralDirDiskNumber);
		CneUYx.BPHFSfZ(cQrxVsZ);
		CneUYx.BPHFSfZ(BLyjTUZ);
		CneUYx.cQcrkm(qYGCZ);
		CneUYx.cQcrkm(bxACgQZ);
		CneUYx.BPHFSfZ(_commentLength);
		if (_commentLength > 0)
		{
			CneUYx.Write(CommentBytes, 0, (int)_commentLength);
		}
		// With truncate, anything after the comment is cut off and the stream is flushed.
		if (truncate)
		{
			CneUYx.SetLength(CneUYx.Position);
			CneUYx.Flush();
		}
		_flushComment = false;
	}

	public void rfDk(bool truncate)
	{
		// Seeks to the comment-length field, the last 2 of the 22 fixed bytes. The length and
		// comment are rewritten, and the rest of the record is left untouched.
		CneUYx.Seek(_position + 22L - 2L, System.IO.SeekOrigin.Begin);
		CneUYx.BPHFSfZ(_commentLength);
		if (_commentLength > 0)
		{
			CneUYx.Write(CommentBytes, 0, (int)_commentLength);
		}
		if (truncate)
		{
			CneUYx.SetLength(CneUYx.Position);
			CneUYx.Flush();
		}
		_flushComment = false;
	}
	}
}
