/*
 * Represents one entry of a ZIP central directory. An entry is either read from the archive stream
 * by the constructor taking endPosition, or built in memory by the static factories and turned
 * into a persisted entry by TH. Header values are kept as 32-bit fields, and 64-bit sizes and
 * offsets also live in the extraFields.V block; the Stored* properties decide which value goes
 * into the 32-bit header slot. Setters for path, comment and times change the fields and, once the
 * entry is persisted (CY), push the change to the local header (MB) and to the central directory
 * through UpdateCentralHeader. The persisted, modified and deleted flags control which operations
 * are allowed, and WriteCentralHeader checks that the recorded lengths match the encoded data
 * before it writes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression
{
    internal class YHR : MYR, IComparable<YHR>
    {
        /// <summary>
        /// Central directory file header signature from the ZIP format, written first by
        /// WriteCentralHeader.
        /// </summary>
        public const uint B = 0x02014B50;
        /// <summary>
        /// Size in bytes of the fixed part of a central directory record: 4 signature, 2 version
        /// made by, 2 version needed, 2 flags, 2 method, 4 DOS time, 4 CRC, 4+4 sizes, 2+2+2
        /// lengths, 2 disk, 2 internal, 4 external, 4 offset = 46.
        /// </summary>
        public const uint R = 46;
        public const uint I = 0x00008000;
        /// <summary>
        /// versionMadeBy and hostSystem are each one byte; together they form the two-byte "version
        /// made by" field.
        /// </summary>
        private BHR versionMadeBy;
        private EHR hostSystem;
        private BHR versionNeeded;
        private PHR flags;
        private CompressionMethod compressionMethod;
        /// <summary>
        /// Packed DOS date and time as it appears in the header; lastWriteTime holds the decoded
        /// value.
        /// </summary>
        private uint dosTime;
        private uint crc;
        /// <summary>
        /// Both sizes are long so that values from the extraFields.V block can replace the 32-bit
        /// header values read from the stream.
        /// </summary>
        private long compressedLength;
        private long uncompressedLength;
        private ushort pathLength;
        private ushort extraFieldLength;
        private ushort commentLength;
        private uint diskNumber;
        private ushort internalAttributes;
        private uint externalAttributes;
        /// <summary>
        /// Offset as stored in the record; localHeaderPosition below is a separate value set by XB
        /// or QB and used when MB reads the local header.
        /// </summary>
        private long localHeaderOffset;
        private VYR extraFields;
        public KHR.RHR HE;
        private JYR archive;
        /// <summary>
        /// Stream position of this record's signature; LH seeks back here to overwrite the record
        /// in place.
        /// </summary>
        private long centralHeaderPosition;
        /// <summary>
        /// Set when the central record differs from what was last written; WriteCentralHeader
        /// clears it.
        /// </summary>
        private bool modified;
        private bool deleted;
        /// <summary>
        /// True once the entry has real header fields, either read from the stream or filled in by
        /// TH; entries without it are treated as virtual.
        /// </summary>
        private bool persisted;
        /// <summary>
        /// Set only by GH for the synthesized root directory, and TH refuses to persist such an
        /// item.
        /// </summary>
        private bool root;
        /// <summary>
        /// The reading constructor does not set this; UY works out the type and caches it when the
        /// value equals Unknown.
        /// </summary>
        private ArchiveItemType itemType;
        private string linkTarget;
        private DateTime lastWriteTime;
        private string path;
        private byte[] pathBytes;
        /// <summary>
        /// normalizedPath, localPath, directoryPath and itemName are caches derived from path; the
        /// EH setter resets them to null.
        /// </summary>
        private string normalizedPath;
        private string localPath;
        private string directoryPath;
        private string itemName;
        private string comment;
        private byte[] commentBytes;
        private long localHeaderPosition;
        /// <summary>
        /// Cached local header; MB creates it on first access, and QB or TH replace it.
        /// </summary>
        private HHR localHeader;
        private EncryptionAlgorithm encryptionAlgorithm;

        /// <summary>
        /// Builds a virtual item that is not yet persisted. Directories get a trailing '/'. Flags
        /// are still zero here, so IB returns ZipArchiveOptions.B; TH later sets the Utf8 flag and
        /// measures the path length again.
        /// </summary>
        private YHR(JYR archive, string path, bool isDirectory, ZER times)
        {
            this.archive = archive;

            if (isDirectory)
            {
                this.itemType = ArchiveItemType.Directory;
                this.path = path + '/';
            }
            else
            {
                this.itemType = ArchiveItemType.File;
                this.path = path;
            }

            int byteCount = this.IB.GetByteCount(this.path);
            // The ZIP name length field is 16 bits, so a path whose encoded form exceeds 65535
            // bytes is rejected.
            if (byteCount > ushort.MaxValue) throw Rebex.IS.Z("Path is too long ({0}).", byteCount);

            this.lastWriteTime = times.B;
            this.extraFields = new VYR(this);
            this.comment = string.Empty;

            // extraFields.N is created only when times.R or times.I is given; otherwise TH creates
            // it later.
            if (times.R != null || times.I != null)
            {
                this.extraFields.IE();

                this.extraFields.N.YB = times.R;
                this.extraFields.N.HB = times.I;
            }
        }

        /// <summary>
        /// Reads one central record. The caller must leave the stream just past the 4-byte
        /// signature, and endPosition is the limit that no variable-length field may cross.
        /// </summary>
        public YHR(JYR archive, long endPosition)
        {
            JBR stream = archive.J;

            this.archive = archive;
            this.persisted = true;

            // Subtracting 4 points back at the signature that was already consumed, so LH can
            // later overwrite the whole record.
            this.centralHeaderPosition = stream.Position - 4;

            // Fields are read in the fixed order of the ZIP central header; WriteCentralHeader
            // writes them in the same order.
            this.versionMadeBy = (BHR)stream.ReadByte();
            this.hostSystem = (EHR)stream.ReadByte();
            this.versionNeeded = (BHR)stream.TA();

            this.flags = (PHR)stream.TA();
            this.compressionMethod = (CompressionMethod)stream.TA();

            this.dosTime = stream.DA();
            bool localTimeFormat = PBR.A(this.dosTime, out this.lastWriteTime);

            this.crc = stream.DA();
            // These 32-bit values are widened to long and may be replaced by Zip64 values further
            // down.
            this.compressedLength = stream.DA();
            this.uncompressedLength = stream.DA();

            this.pathLength = stream.TA();
            this.extraFieldLength = stream.TA();
            this.commentLength = stream.TA();
            this.diskNumber = stream.TA();
            this.internalAttributes = stream.TA();
            this.externalAttributes = stream.DA();
            this.localHeaderOffset = stream.DA();

            // Each length is checked against endPosition before its bytes are read, so a corrupted
            // length becomes a ZipException instead of a read past the directory.
            if (stream.Position+this.pathLength > endPosition) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
            // The path is decoded with IB, which depends on the flags just read.
            this.path = stream.VA(out this.pathBytes, this.pathLength, this.IB);

            if (stream.Position + this.extraFieldLength > endPosition) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
            this.extraFields = new VYR(this, stream, this.extraFieldLength);

            // A Zip64 value replaces the header value only when that particular value is present
            // in extraFields.V; absent values leave the 32-bit field untouched.
            if (this.extraFields.V != null)
            {
                if (this.extraFields.V.TE != null) this.compressedLength = this.extraFields.V.TE.Value;
                if (this.extraFields.V.QE != null) this.uncompressedLength = this.extraFields.V.QE.Value;
                if (this.extraFields.V.DE != null) this.localHeaderOffset = this.extraFields.V.DE.Value;
                if (this.extraFields.V.UE != null) this.diskNumber = this.extraFields.V.UE.Value;
            }

            if (this.extraFields.N != null)
            {
                // When extraFields.N carries BB, it overrides the time decoded from the DOS field.
                if (this.extraFields.N.BB != null) this.lastWriteTime = this.extraFields.N.BB.Value;
            }

            // Algorithm precedence: the O block first, then the EE block, and only then the
            // Encrypted flag alone, which means Zip20.
            if (this.extraFields.O != null)
            {
                this.encryptionAlgorithm = this.extraFields.O.FB;
            }
            else if (this.extraFields.EE != null) 
            {
                this.encryptionAlgorithm = this.extraFields.EE.Algorithm;
            }
            else if ((this.flags & PHR.Encrypted) == PHR.Encrypted)
            {
                this.encryptionAlgorithm = EncryptionAlgorithm.Zip20;
            }

            // A stored entry must have equal sizes unless it is encrypted (ZB), because encrypted
            // data includes extra encryption bytes in its compressed length.
            if (this.compressionMethod == CompressionMethod.NoCompression && this.ZB == false && this.compressedLength != this.uncompressedLength) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive));
            if (stream.Position+this.commentLength > endPosition) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Comment length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
            this.comment = stream.VA(out this.commentBytes, this.commentLength, this.IB);

            // The disk number is checked only after the whole record is consumed, so the stream is
            // already past this entry when the exception is thrown.
            if (this.diskNumber > 0) throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
        }

        /// <summary>
        /// On first access, builds the local header and has it read from localHeaderPosition; the
        /// setter lets TH install a freshly created header.
        /// </summary>
        internal HHR MB
        {
            get
            {
                if (this.localHeader == null)
                {
                    this.localHeader = new HHR(this);
                    this.localHeader.DW(this.localHeaderPosition);
                }

                return this.localHeader;
            }
            set { this.localHeader = value; }
        }

        /// <summary>
        /// Changes only the position. An already cached local header is kept, unlike in QB.
        /// </summary>
        public void XB(long position)
        {
            this.localHeaderPosition = position;
        }

        /// <summary>
        /// Moves the local header position and drops the cached header, calling TW on it first, so
        /// the next MB access reloads it from the new position.
        /// </summary>
        internal void QB(long position)
        {
            this.localHeaderPosition = position;

            if (this.localHeader != null)
            {
                this.localHeader.TW();
                this.localHeader = null;
            }
        }

        public VYR TB
        {
            get { return this.extraFields; }
        }

        public JYR DB
        {
            get { return this.archive; }
        }

        /// <summary>
        /// The Utf8 flag selects UTF-8; otherwise the archive-wide default ZipArchiveOptions.B is
        /// used. Every byte count and decode in this class goes through this property.
        /// </summary>
        public Encoding IB
        {
            get
            {
                if ((this.flags & PHR.Utf8) == 0) return ZipArchiveOptions.B;
                else return Encoding.UTF8;
            }
        }

        /// <summary>
        /// Total size of the central record. For example, a 10-byte path, no extra field and a
        /// 5-byte comment give 46 + 10 + 0 + 5 = 61. Setters record this value before changing a
        /// length.
        /// </summary>
        public uint UB
        {
            get { return YHR.R + this.pathLength + this.extraFieldLength + this.commentLength; }
        }

        public long YB
        {
            get { return this.compressedLength; }
        }

        public long HB
        {
            get { return this.uncompressedLength; }
        }

        public long WB
        {
            get { return this.localHeaderOffset; }
        }

        private bool HasZip64Field
        {
            get { return this.extraFields != null && this.extraFields.V != null; }
        }

        /// <summary>
        /// When extraFields.V carries the compressed length, the header field gets the
        /// uint.MaxValue placeholder. Otherwise the value is cast to 32 bits, so 5000 is written as
        /// 5000.
        /// </summary>
        private uint StoredCompressedLength
        {
            get
            {
                if (this.HasZip64Field == false || this.extraFields.V.TE == null) return (uint)this.compressedLength;
                else return uint.MaxValue;
            }
        }

        private uint StoredUncompressedLength
        {
            get
            {
                if (this.HasZip64Field == false || this.extraFields.V.QE == null) return (uint)this.uncompressedLength;
                else return uint.MaxValue;
            }
        }

        private uint StoredLocalHeaderOffset
        {
            get
            {
                if (this.HasZip64Field == false || this.extraFields.V.DE == null) return (uint)this.localHeaderOffset;
                else return uint.MaxValue;
            }
        }

        /// <summary>
        /// An entry counts as encrypted if the Encrypted flag is set or an O block exists.
        /// </summary>
        public bool ZB
        {
            get { return (this.flags & PHR.Encrypted) != 0 || this.extraFields != null && this.extraFields.O != null; }
        }

        public EncryptionAlgorithm PY
        {
            get { return this.encryptionAlgorithm; }
        }

        /// <summary>
        /// Valid only for encrypted entries; an unencrypted entry throws before extraFields.O is
        /// read.
        /// </summary>
        public ushort EY
        {
            get
            {
                if (this.ZB == false) throw new ZipException("Cannot perform operation. File is not encrypted.", ArchiveProblemType.InternalError);
                return this.extraFields.O.IB;
            }
        }

        public bool BY
        {
            get { return (this.flags & PHR.Strong) == PHR.Strong; }
        }

        public PHR YY
        {
            get { return this.flags; }
        }

        public CompressionMethod HY
        {
            get { return this.compressionMethod; }
        }

        /// <summary>
        /// The real compression method. After UH, the header field holds headerMethod while the O
        /// block keeps the method actually used.
        /// </summary>
        public CompressionMethod WY
        {
            get
            {
                if (this.ZB == false || this.extraFields.O == null) return this.compressionMethod;
                return this.extraFields.O.KB;
            }
        }

        public uint RY
        {
            get { return this.dosTime; }
        }

        public uint IY
        {
            get { return this.externalAttributes; }
        }

        public uint FY
        {
            get { return this.crc; }
        }

        public ushort KY
        {
            get { return this.pathLength; }
        }

        public BHR AY
        {
            get { return this.versionNeeded; }
        }

        /// <summary>
        /// Only raises the version; a lower requested version never overrides a higher one already
        /// set.
        /// </summary>
        private void RaiseVersionNeeded(BHR version)
        {
            if (version > this.versionNeeded) this.versionNeeded = version;
        }

        public bool CY
        {
            get { return this.persisted; }
        }

        public bool GY
        {
            get { return this.root; }
        }

        public bool SY
        {
            get { return this.modified; }
        }

        public long MY
        {
            get { return this.centralHeaderPosition; }
        }

        public bool XY
        {
            get { return this.deleted; }
        }

        /// <summary>
        /// Deleting also clears persisted, so WriteCentralHeader refuses the entry afterwards. A
        /// second call throws.
        /// </summary>
        public void QY()
        {
            if (this.deleted) throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
            this.deleted = true;
            this.persisted = false;
        }

        public string TY
        {
            get { return this.linkTarget; }
        }

        /// <summary>
        /// Fills linkTarget only for link items that belong to this entry. The Z block's JB wins;
        /// otherwise the target is read from the entry data through archive.B.BW, unless the
        /// uncompressed size exceeds 32768 bytes, in which case linkTarget stays null.
        /// </summary>
        public void DY(ZipItem item)
        {
            if (item.AE != this) throw new ZipException("Cannot perform operation. Item is not valid.", ArchiveProblemType.InternalError);
            if (item.IsLink == false) return;

            if (this.extraFields.Z != null)
            {
                if (this.extraFields.Z.JB != null)
                {
                    this.linkTarget = this.extraFields.Z.JB;
                    return;
                }
            }

            if (this.HB > 32768L) return;
            this.linkTarget = this.archive.B.BW(item);
        }

        /// <summary>
        /// Computes the type once and caches it. Permissions from OY decide first. Without them,
        /// versionNeeded decides: for BHR.B or BHR.I, a zero-size, zero-CRC, method-0 entry whose
        /// path ends in '/' (or in '\' when Options.FE is set) is a Directory and anything else is
        /// a File. BHR.R, BHR.M and BHR.T, or any value above 63, give Device.
        /// </summary>
        public ArchiveItemType UY
        {
            get
            {
                if (this.itemType == ArchiveItemType.Unknown)
                {
                    int? permissions = this.OY;

                    if (permissions != null)
                    {
                        if (RBR.B(permissions)) return this.itemType = ArchiveItemType.File;
                        if (RBR.R(permissions)) return this.itemType = ArchiveItemType.Directory;
                        if (RBR.I(permissions)) return this.itemType = ArchiveItemType.Link;
                        else return this.itemType = ArchiveItemType.Device;
                    }

                    switch (this.versionNeeded)
                    {
                        case BHR.B:
                        case BHR.I:
                            if (this.compressedLength == 0 && this.uncompressedLength == 0 && this.crc == 0 && this.compressionMethod == 0)
                            {
                                if (this.path.EndsWith("/", StringComparison.Ordinal) || (this.archive.B.Options.FE && this.path.EndsWith("\\", StringComparison.Ordinal)))
                                {
                                    return this.itemType = ArchiveItemType.Directory;
                                }
                            }
                            return this.itemType = ArchiveItemType.File;

                        case BHR.R:
                        case BHR.M:
                        case BHR.T:
                            return this.itemType = ArchiveItemType.Device;

                        default:
                            if ((ushort)this.versionNeeded > 63) return this.itemType = ArchiveItemType.Device;
                            else return this.itemType = ArchiveItemType.File;
                    }
                }

                return this.itemType;
            }
        }

        /// <summary>
        /// External attributes are returned as FileAttributes only when hostSystem is EHR.A; for
        /// any other host the result is 0.
        /// </summary>
        public FileAttributes LY
        {
            get
            {
                if (this.hostSystem == EHR.A) return (FileAttributes)this.externalAttributes;
                else return 0;
            }
        }

        /// <summary>
        /// Nonzero permissions from the Z block win. Otherwise, for host EHR.A with nonzero
        /// external attributes, the upper 16 bits are used: 0x41ED0010 yields 0x41ED. If neither
        /// applies, the result is null.
        /// </summary>
        public int? OY
        {
            get
            {
                if (this.extraFields.Z != null && this.extraFields.Z.Permissions != 0) return (int)extraFields.Z.Permissions;
                if (this.hostSystem == EHR.A && this.externalAttributes != 0) return (int)((this.externalAttributes >> 16) & 0xFFFF);
                return null;
            }
        }

        /// <summary>
        /// The explicit MYR members expose the 32-bit header values, including the uint.MaxValue
        /// placeholders for values held in the Zip64 block.
        /// </summary>
        bool MYR.BB
        {
            get { return true; }
        }

        uint MYR.YB
        {
            get { return (uint)this.StoredCompressedLength; }
        }

        uint MYR.HB
        {
            get { return (uint)this.StoredUncompressedLength; }
        }

        uint MYR.WB
        {
            get { return (uint)this.StoredLocalHeaderOffset; }
        }

        ushort MYR.RB
        {
            get { return (ushort)this.diskNumber; }
        }

        public long? NY
        {
            get
            {
                if (this.extraFields.Z != null) return this.extraFields.Z.AB;
                return null;
            }
        }

        public virtual long? FB
        {
            get
            {
                if (this.extraFields.Z != null) return (long)this.extraFields.Z.Uid;
                return default(long?);
            }
        }

        public virtual long? KB
        {
            get
            {
                if (this.extraFields.Z != null) return (long)this.extraFields.Z.Gid;
                return default(long?);
            }
        }

        /// <summary>
        /// The getter prefers extraFields.N.BB and maps the PBR.B value to DateTime.MinValue. The
        /// setter always updates the extra block; for persisted entries it also recomputes dosTime,
        /// rewrites the local header's time and brings the central record up to date, because the
        /// extra field may have grown.
        /// </summary>
        public DateTime VY
        {
            get
            {
                if (this.extraFields.N != null && this.extraFields.N.BB != null) return this.extraFields.N.BB.Value;
                if (this.lastWriteTime == PBR.B) return DateTime.MinValue;
                else return this.lastWriteTime;
            }
            set
            {
                if (this.lastWriteTime == value) return;
                this.lastWriteTime = value;

                // The extra block is created on demand, so the first time setting can change
                // extraFields.BE and therefore the record size.
                if (this.extraFields.N == null) this.extraFields.IE();
                this.extraFields.N.BB = value;

                if (this.CY == false) return;
                this.dosTime = PBR.I(value);
                this.MB.MW(value, this.RY);

                this.UpdateExtraFieldLength();
            }
        }

        /// <summary>
        /// Same pattern as VY. For a virtual entry only the extra block changes, and TH picks it up
        /// later.
        /// </summary>
        public DateTime? ZY
        {
            get
            {
                if (this.extraFields.N != null) return this.extraFields.N.YB;
                return null;
            }
            set
            {
                if (this.ZY == value) return;
                if (this.extraFields.N == null) this.extraFields.IE();
                this.extraFields.N.YB = value;

                if (this.CY == false) return;
                this.MB.XW(value);

                this.UpdateExtraFieldLength();
            }
        }

        public DateTime? PH
        {
            get
            {
                if (this.extraFields.N != null) return this.extraFields.N.HB;
                return null;
            }
            set
            {
                // The value is compared through the getter, so setting an equal value, including
                // null when no N block exists, changes nothing.
                if (this.PH == value) return;
                if (this.extraFields.N == null) this.extraFields.IE();
                this.extraFields.N.HB = value;

                if (this.CY == false) return;
                this.MB.QW(value);

                this.UpdateExtraFieldLength();
            }
        }

        /// <summary>
        /// Directories get '/' appended again, so callers pass the path without it. Every cache
        /// derived from the path is reset. For persisted entries the local header is rewritten, and
        /// the central record is resized or overwritten through UpdateCentralHeader.
        /// </summary>
        public string EH
        {
            get { return this.path; }
            set
            {
                if (this.UY == ArchiveItemType.Directory) value = value + '/';

                int byteCount = this.IB.GetByteCount(value);
                if (byteCount > ushort.MaxValue) throw new ZipException("Absolute path within the ZIP archive is too long.", ArchiveProblemType.InvalidPath);

                this.path = value;
                this.pathBytes = null;
                this.normalizedPath = null;
                this.localPath = null;
                this.directoryPath = null;
                this.itemName = null;

                if (this.CY == false) return;

                this.MB.SW(value, (ushort)byteCount);

                uint oldSize = 0;
                // oldSize is captured before pathLength changes, so the central directory update
                // receives the record's previous size.
                bool sizeChanged = this.pathLength != byteCount;
                if (sizeChanged)
                {
                    oldSize = this.UB;
                    this.pathLength = (ushort)byteCount;
                }

                this.UpdateCentralHeader(sizeChanged, oldSize);
            }
        }

        /// <summary>
        /// Encoded lazily with IB and cached until the path changes; WriteCentralHeader checks its
        /// length against pathLength.
        /// </summary>
        public byte[] BH
        {
            get
            {
                if (this.pathBytes == null) this.pathBytes = this.IB.GetBytes(this.path);
                return this.pathBytes;
            }
        }

        /// <summary>
        /// Normalized with BBR.J using the archive options. An empty result becomes "_" when
        /// Options.IE is set; otherwise it stays empty.
        /// </summary>
        public string YH
        {
            get
            {
                if (this.normalizedPath == null)
                {
                    this.normalizedPath = BBR.J(this.DB.B.Options, this.path, false);

                    if (this.normalizedPath.Length == 0)
                    {
                        if (this.archive.B.Options.IE) this.normalizedPath = "_";
                    }
                }

                return this.normalizedPath;
            }
        }

        /// <summary>
        /// Converts '/' to MG.HE and makes sure the path starts with it, so "a/b.txt" with a '\'
        /// separator becomes "\a\b.txt". An empty normalized path stays empty.
        /// </summary>
        public string HH
        {
            get
            {
                if (this.localPath == null)
                {
                    if (MG.HE == '/') this.localPath = this.YH;
                    else this.localPath = this.YH.Replace('/', MG.HE);

                    if (this.localPath.Length > 0)
                    {
                        if (this.localPath[0] != MG.HE) this.localPath = MG.HE + this.localPath;
                    }
                }

                return this.localPath;
            }
        }

        public string WH
        {
            get
            {
                if (this.directoryPath == null) this.directoryPath = BBR.A(this.DB.B.Options, this.YH);
                return this.directoryPath;
            }
        }

        public string RH
        {
            get
            {
                if (this.itemName == null) this.itemName = BBR.T(this.YH);
                return this.itemName;
            }
        }

        /// <summary>
        /// null is treated as an empty comment. A change is written out only for persisted entries,
        /// following the same size-change pattern as the EH setter.
        /// </summary>
        public string IH
        {
            get { return this.comment; }
            set
            {
                if (value == null) value = string.Empty;

                if (this.comment == value) return;
                int byteCount = this.IB.GetByteCount(value);

                if (byteCount > ushort.MaxValue) throw new ArgumentException("Comment is too long.", "value");
                this.comment = value;
                this.commentBytes = null;

                if (this.CY == false) return;

                uint oldSize = 0;
                bool sizeChanged = this.commentLength != byteCount;
                if (sizeChanged)
                {
                    oldSize = this.UB;
                    this.commentLength = (ushort)byteCount;
                }

                this.UpdateCentralHeader(sizeChanged, oldSize);
            }
        }

        public byte[] FH
        {
            get
            {
                if (this.commentBytes == null) this.commentBytes = this.IB.GetBytes(this.comment);
                return this.commentBytes;
            }
        }

        /// <summary>
        /// When archive.B.PB is set, the change is written at once. A size change goes to archive.I
        /// through KE and then DE(AYR.R); an unchanged size overwrites the record in place through
        /// LH. In both cases the local header is rewritten as well. Otherwise the change is only
        /// registered with KE and the entry is marked modified for a later write.
        /// </summary>
        private void UpdateCentralHeader(bool sizeChanged, uint oldSize)
        {
            if (this.archive.B.PB)
            {
                if (sizeChanged)
                {
                    this.archive.I.KE(this, sizeChanged, oldSize);
                    this.archive.I.DE(AYR.R);
                }
                else
                {
                    this.LH();
                }

                this.MB.LH();
            }
            else
            {
                this.archive.I.KE(this, sizeChanged, oldSize);
                this.modified = true;
            }
        }

        /// <summary>
        /// extraFields.BE is the current encoded size of the extra block; a difference from the
        /// recorded length means the record size changes.
        /// </summary>
        private void UpdateExtraFieldLength()
        {
            uint oldSize = 0;
            bool sizeChanged = this.extraFieldLength != this.extraFields.BE;
            if (sizeChanged)
            {
                oldSize = this.UB;
                this.extraFieldLength = this.extraFields.BE;
            }

            this.UpdateCentralHeader(sizeChanged, oldSize);
        }

        public static YHR CH(JYR archive, string path, ZER times)
        {
            return new YHR(archive, path, true, times);
        }

        /// <summary>
        /// Synthesized root: the path becomes "/" because CH appends the slash, the normalized and
        /// directory paths are empty, and the name and local path are the separator. The root flag
        /// keeps TH from ever persisting it.
        /// </summary>
        internal static YHR GH(JYR archive)
        {
            YHR item = CH(archive, string.Empty, new ZER());
            item.normalizedPath = item.directoryPath = string.Empty;
            item.itemName = item.localPath = MG.HE.ToString();
            item.root = true;
            
            return item;
        }

        /// <summary>
        /// Normalizes the path and persists the new directory at once through QH, with directory
        /// defaults.
        /// </summary>
        public static YHR SH(JYR archive, string path, ZER times)
        {
            path = BBR.J(archive.B.Options, path, false);
            YHR item = new YHR(archive, path, true, times);

            item.QH();
            return item;
        }

        /// <summary>
        /// Normalizes the path and persists the new file through TH with the caller's settings;
        /// sizes and CRC come later through DH.
        /// </summary>
        public static YHR MH(JYR archive, string path, JHR zip64Mode, CompressionMethod method, ZER times, PHR flags, BHR versionNeeded, FileAttributes attributes)
        {
            path = BBR.J(archive.B.Options, path, false);
            YHR item = new YHR(archive, path, false, times);

            item.TH(zip64Mode, method, flags, versionNeeded, attributes);
            return item;
        }

        /// <summary>
        /// Reports whether this entry's data can be handled. A file needs a supported real method
        /// (WY); if it is encrypted, it also needs a supported algorithm and, when only an EE block
        /// describes the encryption, supported EE flags. Links count as files only when
        /// linksAsFiles is true; directories always pass, and other types fail.
        /// </summary>
        public bool XH(bool linksAsFiles)
        {
            switch (this.UY)
            {
                case ArchiveItemType.File:
                    if (ZipArchive.IY(this.WY) == false) return false;
                    if (this.ZB == false) return true;
                    if (ZipArchive.WY(this.PY) == false) return false;
                    if (this.extraFields != null && this.extraFields.O == null)
                    {
                        if (this.extraFields.EE != null) return ZipArchive.RY(this.extraFields.EE.Flags);
                    }
                    return true;
                case ArchiveItemType.Link:
                    if (linksAsFiles) goto case ArchiveItemType.File;
                    return false;
                case ArchiveItemType.Directory:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Directory defaults: no compression, no flags, version BHR.I and the Directory attribute,
        /// with Zip64 mode JHR.B.
        /// </summary>
        public void QH()
        {
            if (this.UY != ArchiveItemType.Directory) throw new ZipException("Cannot perform operation. Item is not a directory.", ArchiveProblemType.InternalError);
            this.TH(JHR.B, CompressionMethod.NoCompression, 0, BHR.I, FileAttributes.Directory);
        }

        /// <summary>
        /// Turns a virtual item into a persisted one. It must not be deleted, the root, or already
        /// persisted. extraFields.N always ends up present, with BB defaulting to lastWriteTime.
        /// </summary>
        public void TH(JHR zip64Mode, CompressionMethod method, PHR flags, BHR versionNeeded, FileAttributes attributes)
        {
            if (this.XY) throw new ZipException("Cannot perform operation. Item is deleted.", ArchiveProblemType.InternalError);
            if (this.GY) throw new ZipException("Cannot perform operation. Item is root.", ArchiveProblemType.InternalError);
            if (this.CY) throw new ZipException("Cannot perform operation. Item is not virtual.", ArchiveProblemType.InternalError);

            if (this.extraFields.N == null) this.extraFields.IE();
            if (this.extraFields.N.BB == null) this.extraFields.N.BB = this.lastWriteTime;

            bool isLegacyCompression = false;
            // archive.R.ME becomes this entry's local header offset below. JHR.R refuses offsets
            // at or above uint.MaxValue. JHR.B and JHR.A switch to the JHR.I handling at that
            // point, and JHR.A otherwise marks the local header as legacy. JHR.I adds a V block
            // with zero sizes and raises the version to BHR.Q, storing the offset in V only when
            // it does not fit in 32 bits.
            switch (zip64Mode)
            {
                case JHR.R:
                    if (this.archive.R.ME >= uint.MaxValue) throw new ZipException("Unable to add file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
                    break;

                case JHR.B:
                    if (this.archive.R.ME >= uint.MaxValue) goto case JHR.I;
                    break;

                case JHR.I:
                    this.extraFields.FE();
                    this.extraFields.V.TE = 0;
                    this.extraFields.V.QE = 0;
                    this.RaiseVersionNeeded(BHR.Q);
                    if (this.archive.R.ME >= uint.MaxValue) this.extraFields.V.DE = this.archive.R.ME;
                    break;

                case JHR.A:
                    if (this.archive.R.ME >= uint.MaxValue) goto case JHR.I;
                    isLegacyCompression = true;
                    break;

                default:
                    throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
            }

            this.versionMadeBy = BHR.Q;
            this.hostSystem = EHR.B;
            this.RaiseVersionNeeded(versionNeeded);
            // Every entry created here is flagged Utf8, so IB now returns UTF-8 and the path byte
            // count is recomputed, possibly differing from the constructor's count.
            this.flags = flags | PHR.Utf8;
            this.compressionMethod = method;
            this.dosTime = PBR.I(this.lastWriteTime);

            int getByteCount = this.IB.GetByteCount(this.path);
            if (getByteCount > ushort.MaxValue) throw Rebex.IS.Z("Path is too long ({0}).", getByteCount);
            this.pathLength = (ushort)getByteCount;

            // The lengths are taken from the extra block and comment as they stand now;
            // WriteCentralHeader later checks that they still match.
            this.extraFieldLength = this.extraFields.BE;
            this.commentLength = (ushort)this.IB.GetByteCount(this.comment);

            this.externalAttributes = (uint)attributes;
            this.localHeaderOffset = this.archive.R.ME;

            // A new local header replaces any cached one, and UW receives the legacy marker from
            // the Zip64 switch.
            this.MB = new HHR(this);
            this.MB.UW(isLegacyCompression);

            this.persisted = true;
            this.modified = true;

            // Directories carry no data, so their local header is written immediately instead of
            // waiting for DH, and they are passed to archive.I.WE when HE is set.
            if (this.UY == ArchiveItemType.Directory)
            {
                this.MB.LH();

                if (this.HE != null) this.archive.I.WE(this);
            }
        }

        /// <summary>
        /// Records CRC and sizes after the data is written. An existing V block takes both sizes.
        /// Without one, a size at or above uint.MaxValue adds a V block and raises the version,
        /// unless zip64Mode is JHR.R, which throws. The local header is then updated through LW.
        /// </summary>
        public void DH(JHR zip64Mode, uint crc, long compressedLength, long uncompressedLength)
        {
            this.crc = crc;
            this.compressedLength = compressedLength;
            this.uncompressedLength = uncompressedLength;

            if (this.extraFields.V != null)
            {
                this.extraFields.V.TE = compressedLength;
                this.extraFields.V.QE = uncompressedLength;
            }
            else if (compressedLength >= uint.MaxValue || uncompressedLength >= uint.MaxValue)
            {
                if (zip64Mode == JHR.R) throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);
                this.extraFields.FE();
                this.extraFields.V.TE = compressedLength;
                this.extraFields.V.QE = uncompressedLength;
                this.extraFieldLength = this.extraFields.BE;
                this.RaiseVersionNeeded(BHR.Q);
            }

            this.MB.LW();
        }

        /// <summary>
        /// Zip20 also sets the DataDescriptor flag. The header keeps headerMethod while the method
        /// actually used goes into the extra block through JE, which is why WY reads it back from
        /// the O block. The extra field length is resynchronized before the local header copies the
        /// extra fields.
        /// </summary>
        public void UH(EncryptionAlgorithm algorithm, int strength, CompressionMethod compressionMethod, CompressionMethod headerMethod)
        {
            if (algorithm == EncryptionAlgorithm.Zip20)
            {
                this.flags = this.flags | Rebex.IO.Compression.PHR.DataDescriptor;
            }

            this.flags = this.flags | Rebex.IO.Compression.PHR.Encrypted;
            this.compressionMethod = headerMethod;
            this.encryptionAlgorithm = algorithm;
            this.extraFields.JE(algorithm, strength, compressionMethod);
            this.extraFieldLength = this.extraFields.BE;
            this.MB.UH(this.extraFields);
        }

        /// <summary>
        /// Overwrites the record at its recorded position; the record must keep its size, or it
        /// will overwrite the next one.
        /// </summary>
        public void LH()
        {
            this.archive.J.Seek(this.centralHeaderPosition, SeekOrigin.Begin);
            this.WriteCentralHeader();
        }

        /// <summary>
        /// Writes the record at the current stream position and remembers that position for later
        /// in-place rewrites.
        /// </summary>
        public void OH()
        {
            this.centralHeaderPosition = this.archive.J.Position;
            this.WriteCentralHeader();
        }

        /// <summary>
        /// Refuses virtual entries, and refuses to write when any recorded length disagrees with
        /// the actual encoded path, extra field or comment, so the length fields always match the
        /// bytes that follow.
        /// </summary>
        private void WriteCentralHeader()
        {
            if (this.CY == false) throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
            if (this.pathLength != this.BH.Length) throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
            if (this.extraFieldLength != this.extraFields.BE) throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
            if (this.commentLength != this.FH.Length) throw new ZipException("Cannot perform operation. Unexpected comment length.", ArchiveProblemType.InternalError);

            JBR stream = this.archive.J;

            stream.OA(YHR.B);
            stream.WriteByte((byte)this.versionMadeBy);
            stream.WriteByte((byte)this.hostSystem);

            stream.LA((ushort)this.versionNeeded);

            stream.LA((ushort)this.flags);

            stream.LA((ushort)this.compressionMethod);

            stream.OA(this.dosTime);

            stream.OA(this.crc);

            // The Stored* values put the uint.MaxValue placeholder in the 32-bit slots when the
            // Zip64 block holds the real values.
            stream.OA(this.StoredCompressedLength);

            stream.OA(this.StoredUncompressedLength);

            stream.LA(this.pathLength);

            stream.LA(this.extraFieldLength);

            stream.LA(this.commentLength);

            stream.LA((ushort)this.diskNumber);

            stream.LA(this.internalAttributes);

            stream.OA(this.externalAttributes);

            stream.OA(this.StoredLocalHeaderOffset);

            stream.Write(this.BH, 0, this.pathLength);

            if (extraFieldLength > 0)
            {
                this.extraFields.HE(stream);
            }

            if (commentLength > 0)
            {
                stream.Write(this.FH, 0, this.commentLength);
            }

            // The record on disk now matches the fields, so the entry is no longer modified.
            this.modified = false;
        }

        /// <summary>
        /// Moves the entry's local header offset and sets MB.EB to archive.R.BE plus the offset. It
        /// returns true when the Zip64 offset entry appears or disappears, which changes the extra
        /// field length. For example, offset 5,000,000,000 with no V block creates the block,
        /// stores the offset there and returns true, and a later offset of 1000 removes that value
        /// again and returns true.
        /// </summary>
        public bool VH(long offset)
        {
            this.MB.EB = this.archive.R.BE + offset;
            this.localHeaderOffset = offset;
            if (offset < uint.MaxValue)
            {
                if (this.extraFields.V != null)
                {
                    // Below 4 GiB the offset fits the header field, so any Zip64 copy is dropped;
                    // the V block itself stays.
                    bool changed = this.extraFields.V.DE != null;
                    this.extraFields.V.DE = null;
                    this.extraFieldLength = this.extraFields.BE;
                    return changed;
                }

                return false;
            }
            else
            {
                if (this.extraFields.V == null)
                {
                    this.extraFields.FE();
                    this.RaiseVersionNeeded(BHR.Q);
                }

                bool changed = this.extraFields.V.DE == null;
                this.extraFields.V.DE = offset;
                this.extraFieldLength = this.extraFields.BE;
                return changed;
            }
        }

        /// <summary>
        /// Brings the local header up to date and returns true when the central record must also be
        /// rewritten. If the local header no longer has DataDescriptor, the flag is cleared here
        /// too; XOR clears it because the bit is known to be set at that point.
        /// </summary>
        public bool ZH()
        {
            bool changed = this.MB.ZH();

            if ((this.MB.YY & Rebex.IO.Compression.PHR.DataDescriptor) == 0)
            {
                if ((this.flags & Rebex.IO.Compression.PHR.DataDescriptor) != 0)
                {
                    this.flags = this.flags ^ Rebex.IO.Compression.PHR.DataDescriptor;
                    this.modified = true;
                }
            }

            if (this.modified) return true;
            return changed;
        }

        public void PW()
        {
            // Positions the archive stream at MB.IW.
            long position = this.archive.J.Seek(this.MB.IW, System.IO.SeekOrigin.Begin);
        }

        /// <summary>
        /// Sorting entries with this comparison orders them by local header offset, the order of
        /// their data in the archive. A null argument throws a NullReferenceException.
        /// </summary>
        public int CompareTo(YHR other)
        {
            return this.WB.CompareTo(other.WB);
        }

        /// <summary>
        /// Returns the raw stored path, including the trailing '/' of directories.
        /// </summary>
        public override string ToString()
        {
            return this.path;
        }
    }
}
