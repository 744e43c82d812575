using System;
namespace Rebex.IO.Compression {
    /// <summary>
    /// Represents the end of central directory record of a <see cref="ZipArchive"/>.
    /// </summary>
    internal  class BNB {
        /// <summary>
        /// The end of central directory record begins with this signature; it is at least 22 bytes
        /// long and may be followed by a comment of up to 65535 bytes.
        /// </summary>
        private  const uint Signature = 0x06054b50;    
        /// <summary>
        /// The size of this record without the comment.
        /// </summary>
        private const uint MinimumSize = 22;
        private const uint MaxCommentLength = 0xFFFF;
        
        private readonly YMB archiveData;

        // End of central directory fields:
        private ushort diskNumber;
        private ushort centralDirectoryDisk;
        private long diskEntryCount;
        private long totalEntryCount;
        private long centralDirectorySize;
        private long centralDirectoryOffset;

        private ushort commentLength;
        // comment
        private string comment;
        private byte[] commentBytes;
        // Zip64 structures
        private ZMB zip64Record;
        private ANB zip64Locator;
        private long recordPosition; // EOCD position
        private bool commentChanged; // comment needs to be written
        // True when the archive holds data before the central directory
        // or after the end of central directory record.
        private bool needsAdjustment;

        public readonly long Z; // length of the data preceding the archive

        /// <summary>
        /// Initializes a instance <see cref="BNB"/> from a stream.
        /// </summary>
        /// <param name="data">The <see cref="YMB"/> instance which holds this instance.</param>
        /// <param name="isNew">If set to true the Zip archive will be treated as newly created.</param>
        /// <exception cref="ZipException">The archive is corrupted.</exception>       
        public BNB (YMB data, bool isNew)
        {
            archiveData = data;
            if (isNew) {
                comment = string.Empty;
                if (archiveData.A.DC) {
                    if (!archiveData.A.IsReadOnly) {
                        long position = BB.Seek(0, System.IO.SeekOrigin.Begin);
                        VB(true);
                    }
                }
                return;
            }

            if (BB.Length < MinimumSize) {
				throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(24835), ArchiveProblemType.CorruptedArchive));
            }
            // nemusi byt primo tady, ale muze byt i pred nim       
            long recordStart = BB.KB(Signature, BB.Length - MinimumSize, ushort.MaxValue - MinimumSize);
            if (recordStart >= 0) {
                recordPosition = recordStart;          
                diskNumber = BB.DB();
                centralDirectoryDisk = BB.DB();
                diskEntryCount = BB.DB();
                totalEntryCount = BB.DB();
                // Single-disk archives only: the entry count on this disk must equal the total
                // entry count.
                if (FB != HB) {
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(24886), ArchiveProblemType.CorruptedArchive));
                }
                centralDirectorySize = BB.EB();
                centralDirectoryOffset = BB.EB();
                commentLength = BB.DB();
                // The comment must fit into the bytes left in the stream.
                if (BB.T < commentLength) {
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(25076), ArchiveProblemType.CorruptedArchive));
                }
                comment = BB.JB (out commentBytes, commentLength, ZipArchiveOptions.A);
				// Bytes after the comment mean trailing data, and the archive needs to be
				// adjusted.
				if (BB.Position != BB.Length) {
					needsAdjustment = true;
				}
				// Fields at their 16-bit or 32-bit maximums mean the real values sit in the Zip64
				// record, found through the locator that comes right before this record.
				if (RequiresZip64) {
					long locatorStart = recordStart - ANB.B;
					zip64Locator = new ANB (this, locatorStart);
					zip64Record = new ZMB (this, zip64Locator.D, locatorStart);
					diskEntryCount = zip64Record.N;
					totalEntryCount = zip64Record.O;
					centralDirectorySize = zip64Record.Q;
					centralDirectoryOffset = zip64Record.R;
				}
				if (zip64Record == null) {
					// Z is the prefix length: the central directory should end where the next
					// structure begins. For example, an end record at 1500 with a 100-byte
					// directory at stored offset 1000 gives Z = 400.
					Z = recordStart - KB - MB;
				} else {
					Z = recordStart - ANB.B - zip64Record.D - KB - MB;
				}
				if (Z < 0) {
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(25165), ArchiveProblemType.CorruptedArchive));
				}
				if (Z > 0) {
					needsAdjustment = true;
				}
				if (diskNumber > 0 || centralDirectoryDisk > 0) {
					throw new ZipException(global::A.IOB.B(24575), ArchiveProblemType.UnsupportedFeature);
				}
            } else {
				throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(25270), ArchiveProblemType.CorruptedArchive));
            }
        }
        /// <summary>
        /// Gets whether this instance's members differ from the insance seen in the archive.
        /// </summary>
        internal  bool AB {
            get { return needsAdjustment; }
        }
        /// <summary>
        /// Gets the archives stream.
        /// </summary>
        internal XLB BB {
            get { 
                
                return archiveData.E; }
        }

        /// <summary>
        /// Checks the size of central directory and the entry count and determines whether Zip64 extensions are needed.
        /// </summary>
        private bool RequiresZip64 
        {
            // A value at the 32-bit or 16-bit maximum cannot be stored in the classic record, so
            // reaching that value already requires Zip64.
            get { return ((centralDirectorySize >= 4294967295) || (centralDirectoryOffset >= 4294967295) || (totalEntryCount >= ushort.MaxValue)); }
        }

        #region Properties

        /// <summary>
        /// Gets the Zip64 end of central directory record (Zip64 EOCD).
        /// </summary>
        /// <returns>The stored or reconstructed <see cref="ZMB"/> instance.</returns>
        private ZMB Zip64Record
        {
            get {
                if (zip64Record == null) {
                    zip64Record = new ZMB (this);
                }
                // The Zip64 record is refreshed from the current counts, so a reused record is
                // never stale.
                zip64Record.N = diskEntryCount;
                zip64Record.O = totalEntryCount;
                zip64Record.Q = centralDirectorySize;
                zip64Record.R = centralDirectoryOffset;
                return zip64Record;
            }
        }
        /// <summary>
        /// Gets the Zip64 end of central directory locator (Zip64 EOCD locator).
        /// </summary>
        /// <returns>The stored or reconstructed <see cref="ANB"/> instance.</returns>
        private  ANB Zip64Locator {
            get {
                if (zip64Locator == null) {
                    zip64Locator = new ANB (this);
                }
                // The Zip64 record is written at PB, directly after the central directory.
                zip64Locator.D = PB;
                return zip64Locator;
            }
        }
        public long FB {
            get { return diskEntryCount; }
        }
        public ushort GB {
            get {
                // At 65535 or more entries, the classic field holds 65535 as a marker and the real
                // count is kept in the Zip64 record.
                if (totalEntryCount < ushort.MaxValue) {
                    return (ushort)diskEntryCount;
                }
                return ushort.MaxValue;
            }
        }
        public long HB {
            get { return totalEntryCount; }
        }
        public ushort IB {
            get {
                if (totalEntryCount < ushort.MaxValue) {
                    return (ushort)totalEntryCount;
                }
                return ushort.MaxValue;
            }
        }
        public void JB (long count) {
            diskEntryCount += count;
            totalEntryCount += count;
        }
        /// <summary>
        /// Gets or sets the size of the central directory.
        /// </summary>
        public  long KB
        {
            get { return centralDirectorySize; }
            set { centralDirectorySize = value; }
        }
        /// <summary>
        /// Gets the 32b size of the central directory.
        /// </summary>
        public  uint LB {
            get {
                if (centralDirectorySize < uint.MaxValue) {
                    return (uint)centralDirectorySize;
                }
                return uint.MaxValue;
            }
        }
        /// <summary>
        /// Gets or sets the begining of the central directory (POS from start).
        /// </summary>
        public  long MB {
            get { return centralDirectoryOffset; }
            set { centralDirectoryOffset = value; }
        }
        /// <summary>
        /// Gets the 32b begining of the central directory (POS from start).
        /// </summary>
        public  uint NB {
            get {
                if (centralDirectoryOffset < uint.MaxValue) {
                    return (uint)centralDirectoryOffset;
                }
                return uint.MaxValue;
            }
        }
        /// <summary>
        /// Gets the position of the central directory in the archive stream.
        /// </summary>
        public  long OB
        {
            get {
                // Stored offsets are relative to the start of the archive data, so the prefix
                // length is added to get stream positions.
                return Z + MB;
            }
        }
        /// <summary>
        /// Gets the end of the zip-compliant parts of the Zip file or part (where the <see cref="ZMB"/> starts).
        /// </summary>
        public long PB
        {
            get { return OB + KB; }
        }
        /// <summary>
        /// Gets the position of the end of central directory record (following the Zip64 structures if present).
        /// </summary>
        private  long EndRecordPosition
        {
            get {
                if (RequiresZip64) {
                    // With Zip64, the Zip64 record (D bytes) and the 20-byte locator come between
                    // the central directory and this record.
                    return PB + Zip64Record.D + ANB.B;
                }
                return PB;
            }
        }
        /// <summary>
        /// Gets the ending of the archive or part which differs at multi-volume / SFX archives, (i.e. the file position plus comment).
        /// </summary>
        public  long RB
        {
            get { return EndRecordPosition + MinimumSize + commentLength; }
        }
        /// <summary>
        /// Gets a value indicating whether this instance needs to be writed.
        /// </summary>
        public  bool SB {
            get { return commentChanged; }
        }
        /// <summary>
        /// Gets or sets the archive comment.
        /// </summary>
        /// <exception cref="ArgumentException">The comment is too long to be stored in the archive.</exception>        
        public string TB
        {
            get { return comment; }
            set
            {
                if (value == null) {
                    value = string.Empty; // no exception will be thrown, null=empty
                }
                // An unchanged comment is not written again.
                if (comment == value) {
                    return;
                }
                int length = ZipArchiveOptions.A.GetByteCount(value);
                // The comment length is a 16-bit field, so the encoded comment may be at most
                // 65535 bytes.
                if (length > MaxCommentLength) {
                    throw new ArgumentException(global::A.IOB.B(24650), global::A.IOB.B(5843));
                }
                comment = value;
                commentBytes = null;
                commentLength = (ushort)length;
                // When DC is set, the comment is written immediately; otherwise it is marked for
                // the next commit.
                if (archiveData.A.DC) {
                    WB(true);
                } else {
                    commentChanged = true;
                }
            }
        }
        /// <summary>
        /// Gets the archive comment encoded to a byte array using the given encoding.
        /// </summary>
        private byte[] CommentBytes
        {
            get
            {
                if (commentBytes == null) {
                    commentBytes = ZipArchiveOptions.A.GetBytes(comment);
                }
                return commentBytes;
            }
        }
        #endregion
        /// <summary>
        /// Recalculates all fields (comment length and data POS) and updates the archive stream.
        /// </summary>
        public void VB(bool truncate)
        {
            // The Zip64 structures are written first because they come before the classic record.
            if (RequiresZip64) {
				if (archiveData.A.Options.Zip64Mode == Zip64Mode.Never) {
					throw new ZipException(global::A.IOB.B(24691), ArchiveProblemType.OperationFailure);
				}
                Zip64Record.U (Zip64Locator);
            }
            // The caller must leave the stream exactly where this record belongs.
            if (BB.Position != EndRecordPosition) {
				throw new ZipException(global::A.IOB.B(23597), ArchiveProblemType.InternalError);
            }
            recordPosition = EndRecordPosition;
            BB.HB(Signature);
            BB.GB(diskNumber);
            BB.GB(centralDirectoryDisk);
            BB.GB(GB);
            BB.GB(IB);
            BB.HB(LB);
            BB.HB(NB);
            BB.GB(commentLength);
            if (commentLength > 0) {
                BB.Write(CommentBytes, 0, (int)commentLength);
            }           
            // Truncation removes whatever used to follow the record, such as an old and longer
            // comment.
            if (truncate) {
                BB.SetLength(BB.Position);
                BB.Flush();
            }
            commentChanged = false;
        }
        /// <summary>
        /// Recalculates the comment length and updates the archive.
        /// </summary>
        public  void WB (bool truncate)
        {
            // shift POS to comment length
            long position = BB.Seek(recordPosition + MinimumSize - 2, System.IO.SeekOrigin.Begin);
            BB.GB(commentLength);
            if (commentLength > 0) {
                BB.Write(CommentBytes, 0, (int)commentLength);
            }
            if (truncate) {
                BB.SetLength(BB.Position);
                BB.Flush();
            }
            commentChanged = false;
        }
    }
}
