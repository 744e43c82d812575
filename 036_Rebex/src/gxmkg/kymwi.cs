/*
 * Reads, holds and writes the ZIP end-of-central-directory record for an archive owner, along with
 * the Zip64 extension record and locator when sizes or counts overflow the classic fields. Opening
 * parses the record found at the end of the stream, replaces its fields with the Zip64 values when
 * present, and derives ArchiveStart, the number of bytes that come before the archive. Callers
 * update the counts, size and offset, place the stream at the central directory's end and then
 * call Write. Comment changes are written at once through RewriteComment or with the next Write,
 * depending on the owner's SavesImmediately setting.
 */
using wubco = bovsh.hgpki;
using Zip64Mode = Rebex.IO.Compression.Zip64Mode;
using wxlup = bovsh.qqxew;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
using System;
using System.IO;
using Rebex;

namespace gxmkg;

internal class kymwi
{
    private const uint EndOfCentralDirectorySignature = 101010256u;

    /// <summary>
    /// Size in bytes of the record's fixed part; the comment follows it.
    /// </summary>
    private const uint EndOfCentralDirectoryLength = 22u;

    private const uint MaxUInt16Value = 65535u;

    private readonly qyouw archive;

    private ushort diskNumber;

    private ushort centralDirectoryDisk;

    private long diskEntryCount;

    private long totalEntryCount;

    private long centralDirectorySize;

    private long centralDirectoryOffset;

    private ushort commentLength;

    private string comment;

    private byte[] commentBytes;

    private qeagb zip64Record;

    private cwofc zip64Locator;

    private long recordPosition;

    private bool commentModified;

    private bool hasExtraData;

    public readonly long ArchiveStart;

    internal bool HasExtraData => hasExtraData;

    internal mmxzw ArchiveStream => archive.ArchiveStream;

    private bool RequiresZip64
    {
        get
        {
            // The classic fields top out at 0xFFFF and 0xFFFFFFFF, and those maximum values are
            // reserved as markers that point readers to the Zip64 record, so reaching them already
            // requires the extension.
            if (!(centralDirectorySize >= 4294967295L) && !(centralDirectoryOffset >= 4294967295L))
            {
                return totalEntryCount >= 65535;
            }
            return true;
        }
    }

    private qeagb Zip64Record
    {
        get
        {
            // Created once and refreshed from the current fields on every access, so a write
            // always sees the latest counts.
            if (zip64Record == null)
            {
                zip64Record = new qeagb(this);
            }
            zip64Record.DiskEntryCount = diskEntryCount;
            zip64Record.TotalEntryCount = totalEntryCount;
            zip64Record.CentralDirectorySize = centralDirectorySize;
            zip64Record.CentralDirectoryOffset = centralDirectoryOffset;
            return zip64Record;
        }
    }

    /// <summary>
    /// The locator must point at the extension record, which is written directly after the central
    /// directory, at CentralDirectoryEnd.
    /// </summary>
    private cwofc Zip64Locator
    {
        get
        {
            if (zip64Locator == null)
            {
                zip64Locator = new cwofc(this);
            }
            zip64Locator.RecordOffset = CentralDirectoryEnd;
            return zip64Locator;
        }
    }

    public long DiskEntryCount => diskEntryCount;

    public ushort DiskEntryCount16
    {
        get
        {
            // Saturates at 65535, the marker that sends readers to the Zip64 count; the test uses
            // the total count, which AddEntries keeps equal to the disk count.
            if (!(totalEntryCount >= 65535))
            {
                return (ushort)diskEntryCount;
            }
            return 65535;
        }
    }

    public long TotalEntryCount => totalEntryCount;

    public ushort TotalEntryCount16
    {
        get
        {
            if (!(totalEntryCount >= 65535))
            {
                return (ushort)totalEntryCount;
            }
            return 65535;
        }
    }

    public void AddEntries(long count)
    {
        // Both counters move together; a single-disk archive has equal disk and total counts, and
        // opening checks this.
        diskEntryCount += count;
        totalEntryCount += count;
    }

    public long CentralDirectorySize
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

    public uint CentralDirectorySize32
    {
        get
        {
            // Same saturation as the counts: 4294967295 and above is written as uint.MaxValue.
            if (!(centralDirectorySize >= 4294967295L))
            {
                return (uint)centralDirectorySize;
            }
            return uint.MaxValue;
        }
    }

    public long CentralDirectoryOffset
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

    public uint CentralDirectoryOffset32
    {
        get
        {
            if (!(centralDirectoryOffset >= 4294967295L))
            {
                return (uint)centralDirectoryOffset;
            }
            return uint.MaxValue;
        }
    }

    /// <summary>
    /// The central directory's absolute stream position, shifted by any data found before the
    /// archive (ArchiveStart).
    /// </summary>
    public long CentralDirectoryPosition => ArchiveStart + CentralDirectoryOffset;

    public long CentralDirectoryEnd => CentralDirectoryPosition + CentralDirectorySize;

    /// <summary>
    /// Where the plain end record starts. With the extension, the extension record (TotalLength bytes)
    /// and the 20-byte locator come first.
    /// </summary>
    public long EndRecordPosition
    {
        get
        {
            if (RequiresZip64)
            {
                return CentralDirectoryEnd + Zip64Record.TotalLength + cwofc.Length;
            }
            return CentralDirectoryEnd;
        }
    }

    /// <summary>
    /// Example without Zip64 and with ArchiveStart 0: a central directory at offset 800 of size 200
    /// and a 10-byte comment put the record at 1000 and the end at 1032.
    /// </summary>
    public long ArchiveEnd => EndRecordPosition + EndOfCentralDirectoryLength + commentLength;

    public bool IsCommentModified => commentModified;

    public string Comment
    {
        get
        {
            return comment;
        }
        set
        {
            // A null comment is treated as empty, and setting the same text again does nothing.
            if (value == null)
            {
                value = string.Empty;
            }
            if (!(comment == value))
            {
                // The length field is 16 bits, so the limit applies to the encoded byte count, not
                // the character count.
                int byteCount = wxlup.defaultEncoding.GetByteCount(value);
                if (byteCount > 65535)
                {
                    throw new ArgumentException("Comment is too long.", "value");
                }
                comment = value;
                // Drops the cached bytes so that EncodedComment encodes the new text.
                commentBytes = null;
                commentLength = (ushort)byteCount;
                // An archive that saves immediately patches the comment on disk now and truncates
                // the stream after it; any other archive only marks it for the next Write.
                if (archive.Archive.SavesImmediately)
                {
                    RewriteComment(true);
                }
                else
                {
                    commentModified = true;
                }
            }
        }
    }

    private byte[] EncodedComment
    {
        get
        {
            // Encoded on first use; when an archive is opened, the bytes read from the stream are
            // cached directly.
            if (commentBytes == null)
            {
                commentBytes = wxlup.defaultEncoding.GetBytes(comment);
            }
            return commentBytes;
        }
    }

    /// <summary>
    /// With create set, this starts an empty record. Otherwise it locates and parses the end record
    /// of an existing stream, throwing ZipException for streams that are too short, corrupted, multi-disk
    /// or unsupported.
    /// </summary>
    public kymwi(qyouw owner, bool create)
    {
        long locatorPosition;
        archive = owner;
        if (create)
        {
            // A new archive holds no entries, so every count, size and offset stays zero and
            // ArchiveStart stays 0.
            comment = string.Empty;
            if (archive.Archive.SavesImmediately && !archive.Archive.IsReadOnly)
            {
                // Write requires the stream to sit at EndRecordPosition, which is 0 for an empty
                // archive, so the result is a bare 22-byte record with the stream truncated after
                // it.
                ArchiveStream.Seek(0L, SeekOrigin.Begin);
                Write(true);
            }
        }
        else
        {
            // Every valid archive holds at least the fixed part of this record.
            if (ArchiveStream.Length < EndOfCentralDirectoryLength)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive is too short.", ArchiveProblemType.CorruptedArchive));
            }
            // Searches backwards from the last possible record start. The window of 65535 allows
            // for a comment of maximum length after the record.
            recordPosition = ArchiveStream.FindSignatureBackward(EndOfCentralDirectorySignature,
                ArchiveStream.Length - EndOfCentralDirectoryLength, MaxUInt16Value);
            // When no signature is found, the first two bytes are checked for the GZIP header (31,
            // 139) so that case gets its own inner message; each corruption error wraps an inner
            // CorruptedArchive exception, and the outer exception takes that category.
            if (recordPosition < 0)
            {
                if (ArchiveStream.Length > 2)
                {
                    ArchiveStream.Position = 0L;
                    int[] header = new int[2] { ArchiveStream.ReadByte(), ArchiveStream.ReadByte() };
                    if (header[0] == 31 && header[1] == 139)
                    {
                        throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Archive seems to be using GZIP format. Use Gzip class instead.", ArchiveProblemType.CorruptedArchive));
                    }
                }
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain central directory structure.", ArchiveProblemType.CorruptedArchive));
            }
            // Reads follow the record's field order after the signature; these classic-width
            // values may be replaced by Zip64 values below.
            diskNumber = ArchiveStream.ReadUInt16();
            centralDirectoryDisk = ArchiveStream.ReadUInt16();
            // Any non-zero disk number means a split archive, and such archives are rejected.
            if (diskNumber > 0 || centralDirectoryDisk > 0)
            {
                throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
            }
            diskEntryCount = ArchiveStream.ReadUInt16();
            totalEntryCount = ArchiveStream.ReadUInt16();
            centralDirectorySize = ArchiveStream.ReadUInt32();
            centralDirectoryOffset = ArchiveStream.ReadUInt32();
            commentLength = ArchiveStream.ReadUInt16();
            // This check stops a corrupt length from reading past the end of the stream.
            if (ArchiveStream.Remaining < commentLength)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP comment length refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
            }
            comment = ArchiveStream.ReadStringAndBytes(out commentBytes, commentLength, wxlup.defaultEncoding);
            // Bytes after the comment mean that other data follows the archive.
            if (ArchiveStream.Position != ArchiveStream.Length)
            {
                hasExtraData = true;
            }
            // A Zip64 locator, if any, sits directly before the classic record; it is read when
            // the classic fields hold saturation markers or when a locator is found at that spot.
            locatorPosition = recordPosition - cwofc.Length;
            if (RequiresZip64 || cwofc.Exists(this, locatorPosition))
            {
                zip64Locator = new cwofc(this, locatorPosition);
                zip64Record = new qeagb(this, zip64Locator.RecordOffset, locatorPosition);
                // The 64-bit values replace the classic fields, which may hold only markers.
                diskEntryCount = zip64Record.DiskEntryCount;
                totalEntryCount = zip64Record.TotalEntryCount;
                centralDirectorySize = zip64Record.CentralDirectorySize;
                centralDirectoryOffset = zip64Record.CentralDirectoryOffset;
            }
            if (diskEntryCount != totalEntryCount)
            {
                // The version check runs first, so an archive that needs an unsupported format
                // version reports UnsupportedFeature rather than corruption.
                CheckVersion();
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("This disk entries count and total entries count differ in the end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
            }
            // Offsets in the record are relative to ArchiveStart. Example: a record at 1100 with
            // central directory size 200 and offset 800 gives ArchiveStart 100. With Zip64, the
            // extension record lies between the directory and the locator, so its length is
            // subtracted from the locator position instead.
            if (zip64Record == null)
            {
                ArchiveStart = recordPosition - CentralDirectorySize - CentralDirectoryOffset;
            }
            else
            {
                ArchiveStart = locatorPosition - zip64Record.TotalLength - CentralDirectorySize - CentralDirectoryOffset;
            }
            // A negative start means the recorded size and offset don't fit in the stream before
            // the record.
            if (ArchiveStart < 0)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive start position refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
            }
            if (ArchiveStart > 0)
            {
                hasExtraData = true;
            }
        }
    }

    public void Write(bool truncate)
    {
        if (RequiresZip64)
        {
            // An archive too large for the classic fields fails when the options forbid Zip64;
            // otherwise the Zip64 record and locator are written ahead of the classic record.
            if ((Zip64Mode)archive.Archive.Options.lsjvy == Zip64Mode.Never)
            {
                throw new ZipException("Unable to save file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
            }
            Zip64Record.Write(Zip64Locator);
        }
        // The caller must leave the stream exactly at EndRecordPosition, so the record lands where
        // ArchiveEnd and later RewriteComment calls expect it; any mismatch is reported as an
        // internal error.
        if (ArchiveStream.Position != EndRecordPosition)
        {
            throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);
        }
        // Remembered so that RewriteComment can find the comment-length field later.
        recordPosition = EndRecordPosition;
        ArchiveStream.WriteUInt32(EndOfCentralDirectorySignature);
        ArchiveStream.WriteUInt16(diskNumber);
        ArchiveStream.WriteUInt16(centralDirectoryDisk);
        ArchiveStream.WriteUInt16(DiskEntryCount16);
        ArchiveStream.WriteUInt16(TotalEntryCount16);
        ArchiveStream.WriteUInt32(CentralDirectorySize32);
        ArchiveStream.WriteUInt32(CentralDirectoryOffset32);
        ArchiveStream.WriteUInt16(commentLength);
        if (commentLength > 0)
        {
            ArchiveStream.Write(EncodedComment, 0, commentLength);
        }
        if (truncate)
        {
            // Truncation removes any older, longer tail, such as a previous record or comment;
            // without truncate the stream length is left as it is.
            ArchiveStream.SetLength(ArchiveStream.Position);
            ArchiveStream.Flush();
        }
        commentModified = false;
        archive.Archive.LogFormat(LogLevel.Verbose, "EOCD written (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).", new object[4] { ArchiveStart, EndRecordPosition, ArchiveEnd, ArchiveStream.Length });
    }

    /// <summary>
    /// Throws for archives whose extension record declares a format version above 45. Without an
    /// extension record, uutcj (version 1.0) is used as the version.
    /// </summary>
    public void CheckVersion()
    {
        wubco version = ((zip64Record == null) ? wubco.uutcj : zip64Record.VersionNeeded);
        if ((ushort)version > 45)
        {
            string message = ((version == wubco.ylvsh) ? "This file uses PKWARE's proprietary encryption algorithm." : StringUtil.Format("This file uses unsupported features introduced in ZIP format version '{0}'.", (int)(ushort)version));
            throw new ZipException(message, ArchiveProblemType.UnsupportedFeature);
        }
    }

    public void RewriteComment(bool truncate)
    {
        // The comment length is the last two bytes of the 22-byte fixed part, so this seeks 20
        // bytes past the record start and rewrites only the length and the text, leaving the other
        // fields as they are.
        ArchiveStream.Seek(recordPosition + EndOfCentralDirectoryLength - 2, SeekOrigin.Begin);
        ArchiveStream.WriteUInt16(commentLength);
        if (commentLength > 0)
        {
            ArchiveStream.Write(EncodedComment, 0, commentLength);
        }
        if (truncate)
        {
            ArchiveStream.SetLength(ArchiveStream.Position);
            ArchiveStream.Flush();
        }
        commentModified = false;
    }
}
