/*
 * Models one central directory record of the archive: it parses the record from the reader, builds
 * one for a new file or directory, and writes it back. Each entry pairs with a lazily created
 * local record (JC) and an extra-field set holding times, ZIP64 sizes and offsets, and encryption
 * data. Name, comment and time setters update the local record and then report through
 * OnRecordChanged. That call either writes at once or tells the owner's KNB whether the record
 * length changed. Entries order by local header offset, which KNB's sorted list and binary
 * searches rely on.
 */
using System.IO;
using System.Text;
using A;

namespace Rebex.IO.Compression
{
    internal class ONB : CNB, System.IComparable<ONB>
    {
        /// <summary>
        /// Record signature written first by WriteRecord; the parsing constructor expects the
        /// reader to sit just past these four bytes.
        /// </summary>
        public const uint A = 33639248u;

        /// <summary>
        /// Length of the fixed part in bytes; MC adds the three variable lengths to it. Example:
        /// name 10, extra 0 and comment 4 give 60.
        /// </summary>
        public const uint B = 46u;

        private NNB versionMadeBy;

        private MNB hostSystem;

        private NNB versionNeeded;

        private LNB flags;

        private CompressionMethod compressionMethod;

        private uint dosTime;

        private uint crc;

        private long compressedLength;

        private long uncompressedLength;

        private ushort nameLength;

        private ushort extraLength;

        private ushort commentLength;

        private uint diskNumberStart;

        private ushort internalAttributes;

        private uint externalAttributes;

        private long localHeaderOffset;

        private JNB extraFields;

        /// <summary>
        /// Tree node of the entry; DE registers a new directory with KNB only when this is already
        /// set.
        /// </summary>
        public UNB.RNB AB;

        private YMB owner;

        /// <summary>
        /// Stream position of the record's signature, set by parsing or HE and used by GE to
        /// overwrite in place.
        /// </summary>
        private long recordPosition;

        /// <summary>
        /// Set when the record changed but has not yet been written; WriteRecord clears it.
        /// </summary>
        private bool isDirty;

        private bool isDeleted;

        /// <summary>
        /// True for parsed records and after DE; WriteRecord refuses entries without it, and KNB
        /// lists only these.
        /// </summary>
        private bool isStored;

        private bool isRoot;

        /// <summary>
        /// The default value means not yet determined; JD then derives and caches it.
        /// </summary>
        private ArchiveItemType itemType;

        private System.DateTime lastWriteTime;

        private string name;

        private byte[] nameBytes;

        private string path;

        private string nativePath;

        private string directoryPath;

        private string fileName;

        private string comment;

        private byte[] commentBytes;

        /// <summary>
        /// End bound set by LE; it reaches the local record only if JC is created afterwards.
        /// </summary>
        private long localDataEnd;

        private PNB localRecord;

        private EncryptionAlgorithm encryptionAlgorithm;

        /// <summary>
        /// Created on first access and bounded by whatever LE set before that; DE and the setter
        /// replace it outright.
        /// </summary>
        internal PNB JC
        {
            get
            {
                if (localRecord == null)
                {
                    localRecord = new PNB(this);
                    localRecord.EF(localDataEnd);
                }
                return localRecord;
            }
            set
            {
                localRecord = value;
            }
        }

        public JNB KC => extraFields;

        public YMB LC => owner;

        /// <summary>
        /// Bit 0x800 of the flags selects UTF-8; otherwise the options encoding applies. DE sets
        /// the bit, so byte counts taken before DE use the options encoding.
        /// </summary>
        public Encoding DC
        {
            get
            {
                if ((ushort)((ushort)flags & 0x800u) == 0)
                {
                    return ZipArchiveOptions.A;
                }
                return Encoding.UTF8;
            }
        }

        /// <summary>
        /// Full record length: the fixed part plus name, extra field and comment lengths.
        /// </summary>
        public uint MC => B + nameLength + extraLength + commentLength;

        public long YB => compressedLength;

        public long ZB => uncompressedLength;

        public long AC => localHeaderOffset;

        private bool HasZip64Extra
        {
            get
            {
                if (extraFields != null)
                {
                    return extraFields.U != null;
                }
                return false;
            }
        }

        /// <summary>
        /// When the ZIP64 extra holds the value, the 32-bit field carries uint.MaxValue as a
        /// placeholder; otherwise it carries the truncated value.
        /// </summary>
        private uint StoredCompressedLength
        {
            get
            {
                if (HasZip64Extra && extraFields.U.JB.HasValue)
                {
                    return uint.MaxValue;
                }
                return (uint)compressedLength;
            }
        }

        private uint StoredUncompressedLength
        {
            get
            {
                if (HasZip64Extra && extraFields.U.IB.HasValue)
                {
                    return uint.MaxValue;
                }
                return (uint)uncompressedLength;
            }
        }

        private uint StoredLocalHeaderOffset
        {
            get
            {
                if (HasZip64Extra && extraFields.U.KB.HasValue)
                {
                    return uint.MaxValue;
                }
                return (uint)localHeaderOffset;
            }
        }

        /// <summary>
        /// Encrypted when flag bit 0 is set or when an R extra field exists.
        /// </summary>
        public bool RC
        {
            get
            {
                if ((ushort)((ushort)flags & 1u) == 0)
                {
                    if (extraFields != null)
                    {
                        return extraFields.R != null;
                    }
                    return false;
                }
                return true;
            }
        }

        public EncryptionAlgorithm SC => encryptionAlgorithm;

        public ushort TC
        {
            get
            {
                if (!RC)
                {
                    throw new ZipException(IOB.B(27527), ArchiveProblemType.InternalError);
                }
                return extraFields.R.XB;
            }
        }

        public LNB UC => flags;

        public CompressionMethod VC => compressionMethod;

        /// <summary>
        /// When encrypted with an R extra field, that field holds the method actually used; the
        /// header may hold another one, as FE writes.
        /// </summary>
        public CompressionMethod WC
        {
            get
            {
                if (RC && extraFields.R != null)
                {
                    return extraFields.R.ZB;
                }
                return compressionMethod;
            }
        }

        public uint XC => dosTime;

        public uint YC => crc;

        public ushort ZC => nameLength;

        public NNB AD => versionNeeded;

        /// <summary>
        /// Only ever raises the stored version and never lowers it.
        /// </summary>
        private void RaiseVersionNeeded(NNB version)
        {
            if ((ushort)version > (ushort)versionNeeded)
            {
                versionNeeded = version;
            }
        }

        public bool CD => isStored;

        public bool DD => isRoot;

        public bool ED => isDirty;

        public long FD => recordPosition;

        public bool GD => isDeleted;

        public void HD()
        {
            if (isDeleted)
            {
                throw new ZipException(IOB.B(22587), ArchiveProblemType.InternalError);
            }
            isDeleted = true;
            isStored = false;
        }

        public ArchiveItemType JD
        {
            get
            {
                if (itemType == default(ArchiveItemType))
                {
                    if ((ushort)versionNeeded > 63)
                    {
                        return itemType = ArchiveItemType.Unknown;
                    }
                    switch (versionNeeded)
                    {
                        default:
                            itemType = ArchiveItemType.File;
                            break;
                        case NNB.B:
                        case NNB.I:
                        case NNB.L:
                            itemType = ArchiveItemType.Unknown;
                            break;
                        case NNB.A:
                        case NNB.C:
                        {
                            if (compressedLength == 0 && uncompressedLength == 0 && crc == 0 && compressionMethod == default(CompressionMethod) && (name.EndsWith(IOB.B(27624), System.StringComparison.Ordinal) || owner.A.Options.AB && name.EndsWith(IOB.B(27627), System.StringComparison.Ordinal)))
                            {
                                itemType = ArchiveItemType.Directory;
                            }
                            else
                            {
                                itemType = ArchiveItemType.File;
                            }
                            break;
                        }
                    }
                }
                return itemType;
            }
        }

        /// <summary>
        /// External attributes are reported only for the default host system; any other host yields
        /// no attributes.
        /// </summary>
        public System.IO.FileAttributes KD
        {
            get
            {
                if (hostSystem == default(MNB))
                {
                    return (System.IO.FileAttributes)externalAttributes;
                }
                return default(System.IO.FileAttributes);
            }
        }

        /// <summary>
        /// With owner.A.DC set, changes are written at once. A resize tells KNB and rewrites the
        /// directory with mode XMB.B, while anything else overwrites just this record; the local
        /// record is rewritten either way. Otherwise KNB notes the change and the record waits,
        /// marked dirty.
        /// </summary>
        private void OnRecordChanged(bool resized, uint oldLength)
        {
            if (owner.A.DC)
            {
                if (resized)
                {
                    owner.C.EB(this, resized, oldLength);
                    owner.C.OB(XMB.B);
                }
                else
                {
                    GE();
                }
                JC.GE();
            }
            else
            {
                owner.C.EB(this, resized, oldLength);
                isDirty = true;
            }
        }

        /// <summary>
        /// extraFields.W is the serialized extra length. oldLength is taken as MC before
        /// extraLength changes, so KNB can adjust the directory length by the difference.
        /// </summary>
        private void OnExtraFieldsChanged()
        {
            uint oldLength = 0u;
            bool resized = extraLength != extraFields.W;
            if (resized)
            {
                oldLength = MC;
                extraLength = extraFields.W;
            }
            OnRecordChanged(resized, oldLength);
        }

        /// <summary>
        /// A setter given an unchanged value does nothing. The time is also kept in the T extra
        /// field, which DB creates if missing, and only stored entries update the DOS time and
        /// local record and report the change.
        /// </summary>
        public System.DateTime ND
        {
            get
            {
                return lastWriteTime;
            }
            set
            {
                if (lastWriteTime == value)
                {
                    return;
                }
                lastWriteTime = value;
                if (extraFields.T == null)
                {
                    extraFields.DB();
                }
                extraFields.T.SB = value;
                if (CD)
                {
                    dosTime = OLB.C(value);
                    JC.BF(value, XC);
                    OnExtraFieldsChanged();
                }
            }
        }

        public System.DateTime? OD
        {
            get
            {
                if (extraFields.T != null)
                {
                    return extraFields.T.TB;
                }
                return null;
            }
            // The T field is created before the comparison, so even an unchanged value leaves a T
            // field behind; only stored entries report the change.
            set
            {
                if (extraFields.T == null)
                {
                    extraFields.DB();
                }
                if (!(extraFields.T.TB != value))
                {
                    return;
                }
                extraFields.T.TB = value;
                if (CD)
                {
                    JC.CF(value);
                    OnExtraFieldsChanged();
                }
            }
        }

        public System.DateTime? PD
        {
            get
            {
                if (extraFields.T != null)
                {
                    return extraFields.T.UB;
                }
                return null;
            }
            set
            {
                if (extraFields.T == null)
                {
                    extraFields.DB();
                }
                if (!(extraFields.T.UB != value))
                {
                    return;
                }
                extraFields.T.UB = value;
                if (CD)
                {
                    JC.DF(value);
                    OnExtraFieldsChanged();
                }
            }
        }

        /// <summary>
        /// Directory names get a trailing '/'. The byte count must fit the 16-bit length field, and
        /// every derived cache is cleared. For stored entries the local record gets the name first.
        /// Example: "a.txt" to "bb.txt" in UTF-8 goes from 5 to 6 bytes, so the change is a resize.
        /// </summary>
        public string QD
        {
            get
            {
                return name;
            }
            set
            {
                if (JD == ArchiveItemType.Directory)
                {
                    value += '/';
                }
                int byteCount = DC.GetByteCount(value);
                if (byteCount > ushort.MaxValue)
                {
                    throw new ZipException(IOB.B(27630), ArchiveProblemType.InvalidPath);
                }
                name = value;
                nameBytes = null;
                path = null;
                nativePath = null;
                directoryPath = null;
                fileName = null;
                if (CD)
                {
                    JC.AF(value, (ushort)byteCount);
                    uint oldLength = 0u;
                    bool resized = nameLength != (ushort)byteCount;
                    if (resized)
                    {
                        oldLength = MC;
                        nameLength = (ushort)byteCount;
                    }
                    OnRecordChanged(resized, oldLength);
                }
            }
        }

        public byte[] RD
        {
            get
            {
                if (nameBytes == null)
                {
                    nameBytes = DC.GetBytes(name);
                }
                return nameBytes;
            }
        }

        public string SD
        {
            get
            {
                if (path == null)
                {
                    // Normalized from the name by QLB.E; an empty result is replaced by
                    // IOB.B(27729) when option Z is set.
                    path = QLB.E(LC.A.Options, name, false);
                    if (path.Length == 0 && owner.A.Options.Z)
                    {
                        path = IOB.B(27729);
                    }
                }
                return path;
            }
        }

        /// <summary>
        /// Uses platform separators and always begins with a separator. Example: on a backslash
        /// platform, "a/b.txt" becomes "\a\b.txt".
        /// </summary>
        public string TD
        {
            get
            {
                if (nativePath == null)
                {
                    if (System.IO.Path.DirectorySeparatorChar == '/')
                    {
                        nativePath = SD;
                    }
                    else
                    {
                        nativePath = SD.Replace('/', System.IO.Path.DirectorySeparatorChar);
                    }
                    if (nativePath.Length > 0 && nativePath[0] != System.IO.Path.DirectorySeparatorChar)
                    {
                        nativePath = System.IO.Path.DirectorySeparatorChar + nativePath;
                    }
                }
                return nativePath;
            }
        }

        public string UD
        {
            get
            {
                if (directoryPath == null)
                {
                    directoryPath = QLB.D(LC.A.Options, SD);
                }
                return directoryPath;
            }
        }

        public string VD
        {
            get
            {
                if (fileName == null)
                {
                    fileName = QLB.L(SD);
                }
                return fileName;
            }
        }

        /// <summary>
        /// Null becomes empty. Unstored entries leave commentLength for DE to compute, while stored
        /// ones report whether the record length changed.
        /// </summary>
        public string WD
        {
            get
            {
                return comment;
            }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                if (!(comment != value))
                {
                    return;
                }
                int byteCount = DC.GetByteCount(value);
                if (byteCount > ushort.MaxValue)
                {
                    throw new System.ArgumentException(IOB.B(24650), IOB.B(5843));
                }
                comment = value;
                commentBytes = null;
                if (CD)
                {
                    uint oldLength = 0u;
                    bool resized = commentLength != (ushort)byteCount;
                    if (resized)
                    {
                        oldLength = MC;
                        commentLength = (ushort)byteCount;
                    }
                    OnRecordChanged(resized, oldLength);
                }
            }
        }

        public byte[] XD
        {
            get
            {
                if (commentBytes == null)
                {
                    commentBytes = DC.GetBytes(comment);
                }
                return commentBytes;
            }
        }

        /// <summary>
        /// Creates an unstored entry. The length check uses the options encoding because the flags
        /// are still zero, and DE checks again after setting the UTF-8 bit. Creation and access
        /// times go into the T field only when at least one is given.
        /// </summary>
        private ONB(YMB archive, string itemName, bool isDirectory, NLB times)
        {
            owner = archive;
            if (isDirectory)
            {
                itemType = ArchiveItemType.Directory;
                name = itemName + '/';
            }
            else
            {
                itemType = ArchiveItemType.File;
                name = itemName;
            }
            int byteCount = DC.GetByteCount(name);
            if (byteCount > ushort.MaxValue)
            {
                throw new System.IO.PathTooLongException(IOB.B(28232));
            }
            lastWriteTime = times.A;
            extraFields = new JNB(this);
            comment = string.Empty;
            if (times.B.HasValue || times.C.HasValue)
            {
                extraFields.DB();
                extraFields.T.TB = times.B;
                extraFields.T.UB = times.C;
            }
        }

        /// <summary>
        /// Reads the fields in the same order WriteRecord writes them. limit bounds the name, extra
        /// and comment, and each is checked before it is read, with an overrun reported as
        /// corruption.
        /// </summary>
        public ONB(YMB archive, long limit)
        {
            XLB reader = archive.E;
            owner = archive;
            isStored = true;
            recordPosition = reader.Position - 4L;
            versionMadeBy = (NNB)reader.ReadByte();
            hostSystem = (MNB)reader.ReadByte();
            versionNeeded = (NNB)reader.DB();
            flags = (LNB)reader.DB();
            compressionMethod = (CompressionMethod)reader.DB();
            dosTime = reader.EB();
            // A DOS time that cannot be converted rejects the record as corrupted.
            if (!OLB.D(dosTime, out lastWriteTime))
            {
                throw new ZipException(IOB.B(20901), new ZipException(IOB.B(28699), ArchiveProblemType.CorruptedArchive));
            }
            crc = reader.EB();
            compressedLength = reader.EB();
            uncompressedLength = reader.EB();
            nameLength = reader.DB();
            extraLength = reader.DB();
            commentLength = reader.DB();
            diskNumberStart = reader.DB();
            internalAttributes = reader.DB();
            externalAttributes = reader.EB();
            localHeaderOffset = reader.EB();
            if (reader.Position + nameLength > limit)
            {
                throw new ZipException(IOB.B(20901), new ZipException(IOB.B(28734), ArchiveProblemType.CorruptedArchive));
            }
            name = reader.JB(out nameBytes, nameLength, DC);
            if (reader.Position + extraLength > limit)
            {
                throw new ZipException(IOB.B(20901), new ZipException(IOB.B(28835), ArchiveProblemType.CorruptedArchive));
            }
            extraFields = new JNB(this, reader, extraLength);
            // Values present in the ZIP64 extra replace the 32-bit fields read above.
            if (extraFields.U != null)
            {
                if (extraFields.U.JB.HasValue)
                {
                    compressedLength = extraFields.U.JB.Value;
                }
                if (extraFields.U.IB.HasValue)
                {
                    uncompressedLength = extraFields.U.IB.Value;
                }
                if (extraFields.U.KB.HasValue)
                {
                    localHeaderOffset = extraFields.U.KB.Value;
                }
                if (extraFields.U.LB.HasValue)
                {
                    diskNumberStart = extraFields.U.LB.Value;
                }
            }
            if (extraFields.T != null && extraFields.T.SB.HasValue)
            {
                lastWriteTime = extraFields.T.SB.Value;
            }
            // The R extra field names the algorithm; without it, flag bit 0 alone means Zip20.
            if (extraFields.R != null)
            {
                encryptionAlgorithm = extraFields.R.YB;
            }
            else if ((ushort)((ushort)flags & 1u) == 1)
            {
                encryptionAlgorithm = EncryptionAlgorithm.Zip20;
            }
            // Unencrypted data with the default method must have equal compressed and uncompressed
            // sizes.
            if (compressionMethod == default(CompressionMethod) && !RC && compressedLength != uncompressedLength)
            {
                throw new ZipException(IOB.B(20901), new ZipException(IOB.B(28940), ArchiveProblemType.CorruptedArchive));
            }
            if (reader.Position + commentLength > limit)
            {
                throw new ZipException(IOB.B(20901), new ZipException(IOB.B(29114), ArchiveProblemType.CorruptedArchive));
            }
            comment = reader.JB(out commentBytes, commentLength, DC);
            // Any disk number other than zero is rejected as unsupported.
            if (diskNumberStart > 0u)
            {
                throw new ZipException(IOB.B(24575), ArchiveProblemType.UnsupportedFeature);
            }
        }

        public static ONB YD(YMB archive, string itemName, NLB times)
        {
            return new ONB(archive, itemName, true, times);
        }

        /// <summary>
        /// The empty name becomes "/", the paths are preset so the lazy getters skip normalization,
        /// and the entry is never stored.
        /// </summary>
        internal static ONB ZD(YMB archive)
        {
            ONB root = YD(archive, string.Empty, new NLB());
            root.path = root.directoryPath = string.Empty;
            root.fileName = root.nativePath = System.IO.Path.DirectorySeparatorChar.ToString();
            root.isRoot = true;
            return root;
        }

        /// <summary>
        /// Normalizes the name, then commits the directory at once through CE.
        /// </summary>
        public static ONB AE(YMB archive, string itemName, NLB times)
        {
            itemName = QLB.E(archive.A.Options, itemName, false);
            ONB entry = new ONB(archive, itemName, true, times);
            entry.CE();
            return entry;
        }

        /// <summary>
        /// Creates a file entry committed through DE; the crc and sizes follow later through EE.
        /// </summary>
        public static ONB BE(YMB archive, string itemName, WNB mode, CompressionMethod method, NLB times, LNB itemFlags, NNB version, System.IO.FileAttributes attributes)
        {
            itemName = QLB.E(archive.A.Options, itemName, false);
            ONB entry = new ONB(archive, itemName, false, times);
            entry.DE(mode, method, itemFlags, version, attributes);
            return entry;
        }

        /// <summary>
        /// Only directories may use this, and they are committed without compression and with the
        /// Directory attribute.
        /// </summary>
        public void CE()
        {
            if (JD != ArchiveItemType.Directory)
            {
                throw new ZipException(IOB.B(27732), ArchiveProblemType.InternalError);
            }
            DE(WNB.A, CompressionMethod.NoCompression, default(LNB), NNB.C, FileAttributes.Directory);
        }

        /// <summary>
        /// Turns a new entry into a stored record placed at the archive's current data end,
        /// owner.B.MB. It rejects deleted, root and already stored entries, and makes sure the T
        /// field carries the last write time.
        /// </summary>
        public void DE(WNB mode, CompressionMethod method, LNB itemFlags, NNB version, System.IO.FileAttributes attributes)
        {
            if (GD)
            {
                throw new ZipException(IOB.B(27833), ArchiveProblemType.InternalError);
            }
            if (DD)
            {
                throw new ZipException(IOB.B(27918), ArchiveProblemType.InternalError);
            }
            if (CD)
            {
                throw new ZipException(IOB.B(27997), ArchiveProblemType.InternalError);
            }
            if (extraFields.T == null)
            {
                extraFields.DB();
            }
            if (!extraFields.T.SB.HasValue)
            {
                extraFields.T.SB = lastWriteTime;
            }
            switch (mode)
            {
                // Mode B never uses ZIP64, so it fails once the data end no longer fits in 32
                // bits.
                case WNB.B:
                    if (owner.B.MB >= uint.MaxValue)
                    {
                        throw new ZipException(IOB.B(28090), ArchiveProblemType.OperationFailure);
                    }
                    break;
                case WNB.A:
                case WNB.C:
                case WNB.D:
                    // Mode C, or an offset beyond 32 bits, gets a ZIP64 extra with zero sizes up
                    // front, and the offset goes into it only when large. Mode D instead sets
                    // T.OB, which lets EE add ZIP64 later.
                    if (mode == WNB.C || owner.B.MB >= uint.MaxValue)
                    {
                        extraFields.FB();
                        extraFields.U.JB = 0L;
                        extraFields.U.IB = 0L;
                        RaiseVersionNeeded(NNB.J);
                        if (owner.B.MB >= uint.MaxValue)
                        {
                            extraFields.U.KB = owner.B.MB;
                        }
                    }
                    else if (mode == WNB.D)
                    {
                        extraFields.T.OB = true;
                    }
                    break;
                default:
                    throw new ZipException(IOB.B(19948), ArchiveProblemType.InternalError);
            }
            versionMadeBy = NNB.J;
            hostSystem = MNB.A;
            RaiseVersionNeeded(version);
            // Bit 0x800 is always set here, so the name and comment are encoded as UTF-8 from now
            // on.
            flags = (LNB)(ushort)((ushort)itemFlags | 0x800u);
            compressionMethod = method;
            dosTime = OLB.C(lastWriteTime);
            int byteCount = DC.GetByteCount(name);
            if (byteCount > ushort.MaxValue)
            {
                throw new System.IO.PathTooLongException(IOB.B(28232));
            }
            nameLength = (ushort)byteCount;
            extraLength = extraFields.W;
            commentLength = (ushort)DC.GetByteCount(comment);
            externalAttributes = (uint)attributes;
            localHeaderOffset = owner.B.MB;
            // A fresh local record replaces any created lazily before, and FF prepares it.
            JC = new PNB(this);
            JC.FF();
            isStored = true;
            isDirty = true;
            // Directories carry no data, so their local record is written at once and, if already
            // in the tree, they are registered with KNB.
            if (JD == ArchiveItemType.Directory)
            {
                JC.GE();
                if (AB != null)
                {
                    owner.C.AB(this);
                }
            }
        }

        /// <summary>
        /// Records the crc and sizes after the data is written. Sizes of uint.MaxValue or more with
        /// no ZIP64 extra fail in mode B, and otherwise need T.OB from mode D. Example:
        /// 5,000,000,000 bytes in mode D adds the extra, while in mode A it throws.
        /// </summary>
        public void EE(WNB mode, uint checksum, long compressed, long uncompressed)
        {
            crc = checksum;
            compressedLength = compressed;
            uncompressedLength = uncompressed;
            if (extraFields.U != null)
            {
                extraFields.U.JB = compressed;
                extraFields.U.IB = uncompressed;
            }
            else if (compressed >= uint.MaxValue || uncompressed >= uint.MaxValue)
            {
                if (mode == WNB.B)
                {
                    throw new ZipException(IOB.B(19814), ArchiveProblemType.OperationFailure);
                }
                if (extraFields.T == null || !extraFields.T.OB)
                {
                    throw new ZipException(IOB.B(28267), ArchiveProblemType.InternalError);
                }
                extraFields.T.OB = false;
                extraFields.FB();
                extraFields.U.JB = compressed;
                extraFields.U.IB = uncompressed;
                extraLength = extraFields.W;
                RaiseVersionNeeded(NNB.J);
            }
            JC.GF();
        }

        /// <summary>
        /// Flag bit 0 is always set and Zip20 also sets bit 0x8. The header method goes into the
        /// record and the actual method into the extra field through GB, and the local record
        /// receives the new extra fields.
        /// </summary>
        public void FE(EncryptionAlgorithm algorithm, int strength, CompressionMethod actualMethod, CompressionMethod headerMethod)
        {
            if (algorithm == EncryptionAlgorithm.Zip20)
            {
                flags = (LNB)(ushort)((ushort)flags | 8u);
            }
            flags = (LNB)(ushort)((ushort)flags | 1u);
            compressionMethod = headerMethod;
            encryptionAlgorithm = algorithm;
            extraFields.GB(algorithm, strength, actualMethod);
            extraLength = extraFields.W;
            JC.FE(extraFields);
        }

        /// <summary>
        /// Overwrites the record at its saved position; KNB uses this only for records whose length
        /// did not change.
        /// </summary>
        public void GE()
        {
            owner.E.Seek(recordPosition, SeekOrigin.Begin);
            WriteRecord();
        }

        /// <summary>
        /// Writes at the current stream position and saves it, so that later GE calls overwrite
        /// this spot.
        /// </summary>
        public void HE()
        {
            recordPosition = owner.E.Position;
            WriteRecord();
        }

        /// <summary>
        /// The cached lengths must match the current name, extra and comment bytes, or an internal
        /// error is thrown before anything is written.
        /// </summary>
        private void WriteRecord()
        {
            if (!CD)
            {
                throw new ZipException(IOB.B(26995), ArchiveProblemType.InternalError);
            }
            if (nameLength != RD.Length)
            {
                throw new ZipException(IOB.B(28382), ArchiveProblemType.InternalError);
            }
            if (extraLength != extraFields.W)
            {
                throw new ZipException(IOB.B(28481), ArchiveProblemType.InternalError);
            }
            if (commentLength != XD.Length)
            {
                throw new ZipException(IOB.B(28594), ArchiveProblemType.InternalError);
            }
            XLB writer = owner.E;
            writer.HB(33639248u);
            writer.WriteByte((byte)versionMadeBy);
            writer.WriteByte((byte)hostSystem);
            writer.GB((ushort)versionNeeded);
            writer.GB((ushort)flags);
            writer.GB((ushort)compressionMethod);
            writer.HB(dosTime);
            writer.HB(crc);
            writer.HB(StoredCompressedLength);
            writer.HB(StoredUncompressedLength);
            writer.GB(nameLength);
            writer.GB(extraLength);
            writer.GB(commentLength);
            writer.GB((ushort)diskNumberStart);
            writer.GB(internalAttributes);
            writer.HB(externalAttributes);
            writer.HB(StoredLocalHeaderOffset);
            writer.Write(RD, 0, nameLength);
            if (extraLength > 0)
            {
                extraFields.AB(writer);
            }
            if (commentLength > 0)
            {
                writer.Write(XD, 0, commentLength);
            }
            isDirty = false;
        }

        /// <summary>
        /// Sets a new local header offset and the local record's target, which is base Z plus the
        /// offset. It returns true when the ZIP64 offset field appears or disappears, because the
        /// record length then changes. Example: 5,000,000,000 adds the field and returns true.
        /// </summary>
        public bool JE(long offset)
        {
            JC.WB = owner.B.Z + offset;
            localHeaderOffset = offset;
            if (offset < uint.MaxValue)
            {
                if (extraFields.U != null)
                {
                    bool result = extraFields.U.KB.HasValue;
                    extraFields.U.KB = null;
                    extraLength = extraFields.W;
                    return result;
                }
                return false;
            }
            if (extraFields.U == null)
            {
                extraFields.FB();
                RaiseVersionNeeded(NNB.J);
            }
            bool result2 = !extraFields.U.KB.HasValue;
            extraFields.U.KB = offset;
            extraLength = extraFields.W;
            return result2;
        }

        /// <summary>
        /// Clears bit 0x8 when the local record's flags lack it, and returns true if the local
        /// record reports a change or this record is dirty.
        /// </summary>
        public bool KE()
        {
            bool result = JC.KE();
            if ((ushort)((ushort)JC.UC & 8u) == 0 && (ushort)((ushort)flags & 8u) != 0)
            {
                flags = (LNB)(ushort)((ushort)flags ^ 8u);
                isDirty = true;
            }
            if (!isDirty)
            {
                return result;
            }
            return true;
        }

        public void LE(long offset)
        {
            localDataEnd = offset;
        }

        public void ME()
        {
            owner.E.Seek(JC.TE, SeekOrigin.Begin);
        }

        /// <summary>
        /// Orders entries by local header offset; KNB rejects entries whose offsets are equal.
        /// </summary>
        public int CompareTo(ONB other)
        {
            return AC.CompareTo(other.AC);
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// These views give the 32-bit values as written, including the uint.MaxValue placeholders
        /// and the truncated disk number.
        /// </summary>
        bool CNB.XB => true;

        uint CNB.YB => StoredCompressedLength;

        uint CNB.ZB => StoredUncompressedLength;

        uint CNB.AC => StoredLocalHeaderOffset;

        ushort CNB.BC => (ushort)diskNumberStart;
    }
}
