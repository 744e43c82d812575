/*
 * Parses, edits and writes back the extra-field area of a ZIP item header. The stream constructor
 * reads the raw bytes into _data. It then walks the id/size records and turns Zip64, NTFS and
 * encryption records into nested cxjhDjZ objects that remember their offset in that buffer,
 * keeping any other record as a raw BlqfzeZ. Edits through the nested setters or the add/remove
 * methods adjust the shared _length total and raise _changed on the owner. cPNnVcZ then rebuilds
 * _data in a fixed record order before writing it, and BvWNyW derives a second set from this one
 * that shares its encryption record.
 */
namespace BdMYQc {
    internal class BfdBSZ {
        /// <summary>
        /// Record ids are matched against the first ushort of each extra-field record while
        /// parsing, and written back as the record id by the matching WriteChangedData.
        /// </summary>
        private const ushort IdZip64 = 1;
        private const ushort IdNtfs = 10;
        private const ushort IdEncryption = 39169;

        /// <summary>
        /// The header's BdMYQcBQMIjKZcmynWpZ flag and its uint.MaxValue/ushort.MaxValue markers
        /// decide which Zip64 values are present and whether NTFS times may change the record size.
        /// </summary>
        private BQMIjKZ _fileHeader;
        /// <summary>
        /// Holds the raw record bytes. Every block's Offset indexes into this array until
        /// FlushChanges replaces it with a rebuilt buffer.
        /// </summary>
        private byte[] _data;
        /// <summary>
        /// Total byte size of all records, each counted with its 4-byte id/size header. Every add,
        /// remove and length recalculation keeps it in step, and FlushChanges uses it as the size
        /// of the rebuilt buffer.
        /// </summary>
        private ushort _length;
        /// <summary>
        /// Any edit sets this flag, and FlushChanges rebuilds _data only while it is true.
        /// </summary>
        private bool _changed;
        private System.Collections.Generic.List<BfdBSZ.BlqfzeZ> _unknownFields;

        private BfdBSZ.CnYsEHZ _encryption;
        private BfdBSZ.COJwkBZ _ntfs;
        private BfdBSZ.ARArEMZ _zip64;
        /// <summary>
        /// Only BvWNyW sets this field, so that FlushChanges can recognize an encryption block
        /// owned by another set.
        /// </summary>
        private BfdBSZ.CnYsEHZ _sharedEncryption;

        public BfdBSZ.CnYsEHZ cItEiEZ { get { return this._encryption; } }
        public BfdBSZ.COJwkBZ bXDFSB { get { return this._ntfs; } }
        public BfdBSZ.ARArEMZ cINapC { get { return this._zip64; } }

        public ushort bGcUsrZ { get { return this._length; } }

        /// <summary>
        /// Allocates _data at the given size. The public constructor passes 0, giving an empty set
        /// to which blocks are then added.
        /// </summary>
        private BfdBSZ(BQMIjKZ fileHeader, ushort length) {
            this._fileHeader = fileHeader;
            this._length = length;
            this._data = new byte[(int)length];
            this._unknownFields = new System.Collections.Generic.List<BfdBSZ.BlqfzeZ>();
        }

        public BfdBSZ(BQMIjKZ fileHeader)
            : this(fileHeader, 0) {
        }

        public BfdBSZ(BQMIjKZ fileHeader, cZKgXW stream, ushort length)
            : this(fileHeader, length) {
            // A zero-length area has no records and keeps an empty buffer.
            if (length == 0) return;
            stream.Read(_data, 0, length);

            // Each record is a 2-byte id, a 2-byte body size, then the body. The two reads move i
            // onto the body, and the nested constructors take i by ref and leave it just past the
            // body, which is what advances this loop.
            int i = 0;
            while (i < length) {
                // Fewer than 4 remaining bytes cannot hold a header. For example, with length 10
                // and a first record of 4 + 4 bytes, i is 8 and the 2 stray bytes fail here.
                if (i + 4 > length) {
                    throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                }

                ushort id = cmPgerZ.CQRNiEZ(_data, ref i);
                ushort len = cmPgerZ.CQRNiEZ(_data, ref i);
                // A body size running past the area is rejected before any nested constructor
                // reads it.
                if (i + len > length) {
                    throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                }

                // A later record with the same known id replaces the earlier object, while unknown
                // ids all accumulate in _unknownFields.
                switch (id) {
                    case IdZip64:
                        this._zip64 = new BfdBSZ.ARArEMZ(this, ref i, len);
                        break;

                    case IdNtfs:
                        this._ntfs = new BfdBSZ.COJwkBZ(this, ref i, len);
                        break;

                    case IdEncryption:
                        this._encryption = new BfdBSZ.CnYsEHZ(this, ref i, len);
                        break;

                    default:
                        this._unknownFields.Add(new BfdBSZ.BlqfzeZ(this, ref i, len));
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds _data from the block objects only when something changed. Each block either
        /// copies its raw bytes from the current _data (WriteData) or re-encodes itself
        /// (WriteChangedData), and both move its Offset into the new buffer, so _data must stay the
        /// old array until every block is written. Records come out as unknown, encryption, Zip64,
        /// NTFS, which can differ from the order they were read.
        /// </summary>
        private void FlushChanges() {
            if (this._changed) {
                this._changed = false;
            }
            else {
                return;
            }

            // The buffer is sized from _length, so every change must have updated _length before
            // this runs.
            byte[] newData = new byte[this._length];
            int offset = 0;

            for (int i = 0; i < this._unknownFields.Count; i++) {
                this._unknownFields[i].WriteData(newData, ref offset);
            }

            if (this.cItEiEZ != null) {
                // A block shared from another field set keeps its place and state in its owner.
                int encryptionOffset = this.cItEiEZ.Offset;
                bool encryptionChanged = this.cItEiEZ.Changed;
                if (encryptionChanged) {
                    // WriteData reads from the block's own owner's _data, so an unchanged shared
                    // block takes its bytes from the set it was read from.
                    this.cItEiEZ.WriteChangedData(newData, ref offset);
                }
                else {
                    this.cItEiEZ.WriteData(newData, ref offset);
                }
                if (this.cItEiEZ == this._sharedEncryption) {
                    this.cItEiEZ.Offset = encryptionOffset;
                    this.cItEiEZ.Changed = encryptionChanged;
                }
            }
            if (this.cINapC != null) {
                if (this.cINapC.Changed) {
                    this.cINapC.WriteChangedData(newData, ref offset);
                }
                else {
                    this.cINapC.WriteData(newData, ref offset);
                }
            }
            // The NTFS block is always re-encoded, never copied raw.
            if (this.bXDFSB != null) {
                this.bXDFSB.WriteChangedData(newData, ref offset);
            }

            // From here on, all block offsets index this new array.
            this._data = newData;
        }

        /// <summary>
        /// Writes this set's records to the stream after applying pending changes. With nothing
        /// changed, it writes the bytes exactly as read.
        /// </summary>
        public void cPNnVcZ(cZKgXW stream) {
            this.FlushChanges();
            stream.Write(this._data, 0, this._data.Length);
        }

        /// <summary>
        /// Builds a new set for another header, holding the Zip64 block reduced to its two size
        /// values and the same encryption object rather than a copy; unknown and NTFS records are
        /// not carried over. Example: a Zip64 block with both sizes gives a 20-byte record, and
        /// with a parsed 11-byte encryption record the new _length is 31.
        /// </summary>
        public BfdBSZ BvWNyW(BQMIjKZ fileHeader) {
            BfdBSZ result = new BfdBSZ(fileHeader, (ushort)0);
            if (this.cINapC != null) {
                result._zip64 = this.cINapC.ToLocalHeaderExtraField(result);
                // ToLocalHeaderExtraField returns null when neither size is set, and then no Zip64
                // record is added.
                if (result._zip64 != null) {
                    result._length += result.cINapC.Length;
                    result._changed = true;
                }
            }
            if (this.cItEiEZ != null) {
                result._encryption = this.cItEiEZ;
                // Remembered so that FlushChanges can restore the shared block's Offset and
                // Changed after writing it into this set.
                result._sharedEncryption = this.cItEiEZ;
                result._length += result.cItEiEZ.Length;
                result._changed = true;
            }
            return result;
        }

        /// <summary>
        /// Replaces this set's encryption record with a fresh one built from source's algorithm,
        /// version and method, or simply removes it when source has none. _length is adjusted for
        /// both the removed and the added record. The new block is 11 bytes and marked changed, so
        /// it is re-encoded on flush.
        /// </summary>
        public void BWyvnK(BfdBSZ source) {
            if (this._encryption != null) {
                this._length -= (ushort)this._encryption.Length;
                this._encryption = null;
            }
            if (source.cItEiEZ != null) {
                BfdBSZ.CnYsEHZ encryption = source.cItEiEZ;
                this._encryption = new BfdBSZ.CnYsEHZ(this, encryption.Algorithm, (int)encryption.Version, encryption.Method);
                this._length += (ushort)this._encryption.Length;
            }
            // Raised even when neither set had encryption, so the next flush rebuilds _data.
            this._changed = true;
        }

        /// <summary>
        /// Adds an NTFS record of 8 bytes (4-byte header plus 4 reserved bytes) with no times;
        /// setting a time on it later grows it.
        /// </summary>
        public void ANbhtSZ() {
            this._ntfs = new BfdBSZ.COJwkBZ(this);
            this._length += (ushort)this._ntfs.Length;
            this._changed = true;
        }
        /// <summary>
        /// Expects an NTFS block to be present, and subtracts its current Length, including any
        /// times, from the total.
        /// </summary>
        public void BqcSRXZ() {
            this._length -= (ushort)this._ntfs.Length;
            this._ntfs = null;
            this._changed = true;
        }

        /// <summary>
        /// Adds a Zip64 record holding only its 4-byte header; each value later set through its
        /// properties adds 8 bytes.
        /// </summary>
        public void CbAGALZ() {
            this._zip64 = new BfdBSZ.ARArEMZ(this);
            this._length += (ushort)this._zip64.Length;
            this._changed = true;
        }

        /// <summary>
        /// Adds an 11-byte encryption record for any algorithm except Zip20. For Zip20 nothing is
        /// added and the set stays unchanged.
        /// </summary>
        public void cnMMdB(Rebex.IO.Compression.EncryptionAlgorithm algorithm, int version, Rebex.IO.Compression.CompressionMethod method) {
            if (algorithm == Rebex.IO.Compression.EncryptionAlgorithm.Zip20) {
                return;
            }
            this._encryption = new BfdBSZ.CnYsEHZ(this, algorithm, version, method);
            this._length += (ushort)this._encryption.Length;
            this._changed = true;
        }

        /// <summary>
        /// Base of the record objects. Offset is where the record's 4-byte header starts in the
        /// owner's _data, Length counts that header plus the body, and Changed selects raw copying
        /// or re-encoding in FlushChanges.
        /// </summary>
        public abstract class cxjhDjZ {
            protected BfdBSZ _owner;
            public int Offset;
            public ushort Length;
            public bool Changed;

            public abstract void WriteChangedData(byte[] data, ref int offset);

            public cxjhDjZ(BfdBSZ owner, int offset, ushort length, bool changed) {
                _owner = owner;
                Offset = offset;
                Length = length;
                Changed = changed;
            }

            /// <summary>
            /// Copies the record's bytes from the owner's current _data, then moves Offset to the
            /// copy's position so a later flush reads from the rebuilt buffer.
            /// </summary>
            public virtual void WriteData(byte[] data, ref int offset) {
                System.Array.Copy(_owner._data, Offset, data, offset, Length);
                Offset = offset;
                offset += Length;
            }
        }

        /// <summary>
        /// Keeps a record with an unrecognized id as opaque bytes. It cannot be re-encoded, so it
        /// must stay unchanged and is written only through WriteData.
        /// </summary>
        public class BlqfzeZ : cxjhDjZ {
            /// <summary>
            /// The caller has already read the 4-byte header, hence offset - 4 and length + 4 to
            /// span the whole record. For example, a 6-byte body whose header ended at offset 12
            /// gives Offset 8 and Length 10, and leaves offset at 18.
            /// </summary>
            public BlqfzeZ(BfdBSZ owner, ref int offset, ushort length)
                : base(owner, offset - 4, (ushort)(length + 4), false) {
                offset += length; // skip field
            }

            public override void WriteChangedData(byte[] data, ref int offset) {
                throw new Rebex.IO.Compression.ZipException("Cannot perofrm operation on FieldUnknown.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }
        }

        /// <summary>
        /// Zip64 record holding an optional 64-bit uncompressed size, compressed size and local
        /// header offset, plus a 32-bit disk number. Each value is present only when non-null and
        /// is written in that order.
        /// </summary>
        public class ARArEMZ : cxjhDjZ {
            private long? _uncompressedLength = null;
            private long? _compressedLength = null;
            private long? _localHeaderOffset = null;
            private uint? _diskNumber = null;

            public long? UncompressedLength {
                get { return this._uncompressedLength; }
                set {
                    // Each setter marks both the block and its owner, then resizes the record;
                    // setting null drops the value from the record.
                    Changed = _owner._changed = true;
                    _uncompressedLength = value;
                    ComputeLength();
                }
            }
            public long? CompressedLength {
                get { return this._compressedLength; }
                set {
                    Changed = _owner._changed = true;
                    _compressedLength = value;
                    ComputeLength();
                }
            }
            public long? LocalHeaderOffset {
                get { return this._localHeaderOffset; }
                set {
                    Changed = _owner._changed = true;
                    _localHeaderOffset = value;
                    ComputeLength();
                }
            }
            /// <summary>
            /// This value comes only from parsing; having no setter, it stays as read.
            /// </summary>
            public uint? DiskNumber { get { return this._diskNumber; } }

            /// <summary>
            /// Record size is the 4-byte header plus 8 per 64-bit value and 4 for the disk number,
            /// and the owner's total swaps the old Length for the new one. Example: starting from
            /// an empty 4-byte record, setting both sizes gives 20 and grows the owner's _length by
            /// 16.
            /// </summary>
            private void ComputeLength() {
                ushort len = 4;
                if (_uncompressedLength != null) len += 8;
                if (_compressedLength != null) len += 8;
                if (_localHeaderOffset != null) len += 8;
                if (_diskNumber != null) len += 4;

                _owner._length -= this.Length;
                _owner._length += len;
                this.Length = len;
            }

            /// <summary>
            /// Offset 0 is never read here, because a block with Changed true is always re-encoded.
            /// </summary>
            private ARArEMZ(BfdBSZ owner, ushort length)
                : base(owner, 0, length, true) {
            }

            public ARArEMZ(BfdBSZ owner)
                : this(owner, 4) {
            }

            /// <summary>
            /// Decodes the body, using the file header to decide which values it carries; leftover
            /// or missing body bytes raise a corrupted-archive ZipException.
            /// </summary>
            public ARArEMZ(BfdBSZ owner, ref int offset, ushort length)
                : base(owner, offset - 4, (ushort)(length + 4), false) {
                BQMIjKZ header = owner._fileHeader;

                // An empty body leaves every value null.
                if (length == 0) return;
                byte[] data = owner._data;

                // With BdMYQcBQMIjKZcmynWpZ set, bodies of 28, 24 and 4 bytes are taken as fixed
                // layouts without consulting the header. Other sizes are decoded field by field
                // from the header markers below.
                if (header.BdMYQcBQMIjKZcmynWpZ) {
                    if (length == 28) {
                        // all values are present
                        this._uncompressedLength = cmPgerZ.bhvhIAZ(data, ref offset);
                        this._compressedLength = cmPgerZ.bhvhIAZ(data, ref offset);
                        this._localHeaderOffset = cmPgerZ.bhvhIAZ(data, ref offset);
                        this._diskNumber = cmPgerZ.mkBlG(data, ref offset);
                        return;
                    }
                    else if (length == 24) {
                        // info about disk is missing
                        this._uncompressedLength = cmPgerZ.bhvhIAZ(data, ref offset);
                        this._compressedLength = cmPgerZ.bhvhIAZ(data, ref offset);
                        this._localHeaderOffset = cmPgerZ.bhvhIAZ(data, ref offset);
                        return;
                    }
                    else if (length == 4) {
                        // info about archive is missing
                        this._diskNumber = cmPgerZ.mkBlG(data, ref offset);
                        return;
                    }

                    // Read extra field according to zip specifications:
                    //    1. If header in ZIP item is 0xFFFFFFFF and extra
                    //       field contains Zip64 block, read 64-bit value.
                    //    2. If local header offset in ZIP item is 0xFFFFFFFF
                    //       and extra field contains Zip64 block, read 64-bit value.
                    //    3. If "disk start number" in ZIP item is 0xFFFF and
                    //       extra field contains Zip64 block, read 64-bit value.

                    if (header.BdMYQcBQMIjKZbhXNoe == uint.MaxValue) {
                        // Each marked header field consumes its value in turn while length counts
                        // down the remainder. A 16-byte body with both size fields at
                        // uint.MaxValue reads two values and ends at 0, while a 12-byte body fails
                        // the second check.
                        if (length < 8) {
                            throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                        }
                        this._uncompressedLength = cmPgerZ.bhvhIAZ(data, ref offset);
                        length -= 8;
                    }
                    if (header.BdMYQcBQMIjKZckvuJQZ == uint.MaxValue) {
                        if (length < 8) {
                            throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                        }
                        this._compressedLength = cmPgerZ.bhvhIAZ(data, ref offset);
                        length -= 8;
                    }
                    if (header.BdMYQcBQMIjKZAlKNAYZ == uint.MaxValue) {
                        if (length < 8) {
                            throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                        }
                        this._localHeaderOffset = cmPgerZ.bhvhIAZ(data, ref offset);
                        length -= 8;
                    }
                    // The disk marker is a 16-bit header field, so it is compared with
                    // ushort.MaxValue, while the value read for it takes 4 bytes.
                    if (header.BdMYQcBQMIjKZcYJKWhZ == ushort.MaxValue) {
                        if (length < 4) {
                            throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                        }
                        this._diskNumber = cmPgerZ.mkBlG(data, ref offset);
                        length -= 4;
                    }
                }
                else {
                    // Without the flag, only 16-byte (both sizes) and 8-byte bodies are accepted;
                    // any other non-zero size reaches the final check and throws.
                    if (length == 16) {
                        this._uncompressedLength = cmPgerZ.bhvhIAZ(data, ref offset);
                        this._compressedLength = cmPgerZ.bhvhIAZ(data, ref offset);
                        return;
                    }
                    else if (length == 8) {
                        // The 8-byte value goes to whichever header size is uint.MaxValue; if both
                        // are, it throws. If neither is, the value must equal one of the header
                        // sizes and is then dropped. Example: with header sizes 100 and 200, a
                        // value of 200 returns with nothing stored, while 300 throws.
                        long value = cmPgerZ.bhvhIAZ(data, ref offset);
                        if (header.BdMYQcBQMIjKZbhXNoe == uint.MaxValue && header.BdMYQcBQMIjKZckvuJQZ != uint.MaxValue) {
                            this._uncompressedLength = value;
                            return;
                        }
                        if (header.BdMYQcBQMIjKZbhXNoe != uint.MaxValue && header.BdMYQcBQMIjKZckvuJQZ == uint.MaxValue) {
                            this._compressedLength = value;
                            return;
                        }
                        if (header.BdMYQcBQMIjKZbhXNoe == uint.MaxValue && header.BdMYQcBQMIjKZckvuJQZ == uint.MaxValue) {
                            throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                        }
                        if (header.BdMYQcBQMIjKZbhXNoe != value && header.BdMYQcBQMIjKZckvuJQZ != value) {
                            throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                        }
                        return;
                    }
                }

                // Only the field-by-field decoding reaches this check; a non-zero remainder means
                // body bytes that no marker accounted for.
                if (length != 0) {
                    throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                }
            }

            /// <summary>
            /// The copy belongs to the given owner, is sized 4 plus 8 per present size, and is
            /// marked changed, so it is re-encoded rather than copied from any buffer.
            /// </summary>
            public BfdBSZ.ARArEMZ ToLocalHeaderExtraField(BfdBSZ owner) {
                // Write uncompressedLength and compressedLength if they are set.
                // Do not write localHeaderOffset and diskNumber as they are a PKZip
                // implementation detail that are undefined for local header.

                ushort len = 4;
                if (this._uncompressedLength != null) len += 8;
                if (this._compressedLength != null) len += 8;

                if (len == 4) {
                    // No valid data for block was read. Do not create block.
                    return null;
                }

                BfdBSZ.ARArEMZ field = new BfdBSZ.ARArEMZ(owner, len);
                field._uncompressedLength = this._uncompressedLength;
                field._compressedLength = this._compressedLength;

                return field;
            }

            /// <summary>
            /// Rewrites the record from its values at the current position. The size field is
            /// Length minus the 4-byte header, so Length must match the present values, which
            /// ComputeLength keeps true.
            /// </summary>
            public override void WriteChangedData(byte[] data, ref int offset) {
                Offset = offset;

                cmPgerZ.BPHFSfZ(IdZip64, data, ref offset);
                cmPgerZ.BPHFSfZ((ushort)(this.Length - 4), data, ref offset);
                if (this._uncompressedLength != null) cmPgerZ.bxWwueZ(this._uncompressedLength.Value, data, ref offset);
                if (this._compressedLength != null) cmPgerZ.bxWwueZ(this._compressedLength.Value, data, ref offset);
                if (this._localHeaderOffset != null) cmPgerZ.bxWwueZ(this._localHeaderOffset.Value, data, ref offset);
                if (this._diskNumber != null) cmPgerZ.cQcrkm((uint)this._diskNumber, data, ref offset);

                Changed = false;
            }
        }

        /// <summary>
        /// NTFS record made of 4 reserved bytes followed by sub-records. Sub-record 1 holds up to
        /// three 64-bit file times (modification, access, creation), and any other sub-record is
        /// kept raw.
        /// </summary>
        public class COJwkBZ : cxjhDjZ {
            private const ushort IdNtfsTimes = 1;

            private System.DateTime? _lastModification = null;
            private System.DateTime? _lastAccess = null;
            private System.DateTime? _creation = null;
            /// <summary>
            /// Body size of the times sub-record: 0, 8, 16 or 24. The times present always form a
            /// prefix of modification, access, creation.
            /// </summary>
            private ushort _timeLength = 0;

            private System.Collections.Generic.List<BfdBSZ.BlqfzeZ> _unknownFields;

            public bool IsLastModificationIncluded { get { return _timeLength >= 8; } }
            public bool IsLastAccessIncluded { get { return _timeLength >= 16; } }
            public bool IsCreationIncluded { get { return _timeLength >= 24; } }

            public System.DateTime? LastModification {
                get { return this._lastModification; }
                set {
                    // Without BdMYQcBQMIjKZcmynWpZ, a time can be set only if its slot was already
                    // read, and the record size stays fixed; with the flag, ComputeLength resizes
                    // the record.
                    if (!(_owner._fileHeader.BdMYQcBQMIjKZcmynWpZ || this.IsLastModificationIncluded)) {
                        throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Last modification date is not present", Rebex.IO.Compression.ArchiveProblemType.InternalError);
                    }

                    Changed = _owner._changed = true;
                    _lastModification = value;
                    if (_owner._fileHeader.BdMYQcBQMIjKZcmynWpZ) ComputeLength();
                }
            }
            public System.DateTime? LastAccess {
                get { return this._lastAccess; }
                set {
                    if (!(_owner._fileHeader.BdMYQcBQMIjKZcmynWpZ || this.IsLastAccessIncluded)) {
                        throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Last access date is not present", Rebex.IO.Compression.ArchiveProblemType.InternalError);
                    }

                    Changed = _owner._changed = true;
                    _lastAccess = value;
                    if (_owner._fileHeader.BdMYQcBQMIjKZcmynWpZ) ComputeLength();
                }
            }
            public System.DateTime? Creation {
                get { return this._creation; }
                set {
                    if (!(_owner._fileHeader.BdMYQcBQMIjKZcmynWpZ || this.IsCreationIncluded)) {
                        throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Creation date is not present", Rebex.IO.Compression.ArchiveProblemType.InternalError);
                    }

                    Changed = _owner._changed = true;
                    _creation = value;
                    if (_owner._fileHeader.BdMYQcBQMIjKZcmynWpZ) ComputeLength();
                }
            }


            /// <summary>
            /// The times sub-record is as long as the last non-null time needs, so a null earlier
            /// time is still written as zero. Adding the sub-record also adds its 4-byte header,
            /// and removing it takes that off. Example: on a new 8-byte record, setting
            /// LastModification gives d = 8 + 4 = 12 and Length 20; setting Creation next gives d =
            /// 16 and Length 36.
            /// </summary>
            private void ComputeLength() {
                ushort timeLen = 0;
                if (_creation != null) {
                    timeLen = 24;
                }
                else if (_lastAccess != null) {
                    timeLen = 16;
                }
                else if (_lastModification != null) {
                    timeLen = 8;
                }

                if (timeLen != _timeLength) {
                    int d = timeLen - _timeLength;
                    if (timeLen == 0) {
                        d -= 4;
                    }
                    else if (_timeLength == 0) {
                        d += 4;
                    }

                    this.Length = (ushort)(this.Length + d);
                    // When the record shrinks, d is negative; the ushort cast wraps, so the
                    // unchecked addition still subtracts, and d = -12 takes 12 off the total.
                    _owner._length += (ushort)d;
                    _timeLength = timeLen;
                }
            }

            private COJwkBZ(BfdBSZ owner, int offset, ushort length, bool changed)
                : base(owner, offset, length, changed) {
                _unknownFields = new System.Collections.Generic.List<BfdBSZ.BlqfzeZ>();
            }

            /// <summary>
            /// New record made of a 4-byte header and 4 reserved bytes, with no sub-records, marked
            /// changed.
            /// </summary>
            public COJwkBZ(BfdBSZ owner)
                : this(owner, 0, 8, true) {
            }

            /// <summary>
            /// The body must at least hold the 4 reserved bytes, which are skipped without being
            /// read.
            /// </summary>
            public COJwkBZ(BfdBSZ owner, ref int offset, ushort length)
                : this(owner, offset - 4, (ushort)(length + 4), false) {
                byte[] data = owner._data;
                // end bounds the sub-records to this record's body, and they get the same 4-byte
                // header and size checks as the outer loop.
                int end = offset + length;

                if (length < 4) {
                    throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                }
                offset += 4;

                while (offset < end) {
                    if (offset + 4 > end) {
                        throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                    }
                    ushort id = cmPgerZ.CQRNiEZ(data, ref offset);
                    ushort len = cmPgerZ.CQRNiEZ(data, ref offset);
                    if (offset + len > end) {
                        throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                    }

                    switch (id) {
                        case IdNtfsTimes:
                            // The checks below allow a size of at most 24 that is a multiple of 8,
                            // so 0, 8, 16 or 24; the Is…Included properties then read 0 to 3 times
                            // in order.
                            _timeLength = len;

                            if (len > 8 * 3 || (len & 7) != 0) {
                                throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                            }

                            if (this.IsLastModificationIncluded) this._lastModification = ReadTime(data, ref offset);
                            if (this.IsLastAccessIncluded) this._lastAccess = ReadTime(data, ref offset);
                            if (this.IsCreationIncluded) this._creation = ReadTime(data, ref offset);

                            break;

                        default:
                            // Unknown sub-records get _owner, so their Offset indexes the outer
                            // _data and WriteData copies from there.
                            this._unknownFields.Add(new BfdBSZ.BlqfzeZ(_owner, ref offset, len));
                            break;
                    }
                }
            }

            /// <summary>
            /// A zero file time maps to null, and WriteTime maps null back to zero. Non-zero values
            /// go through DateTime.FromFileTime, which yields local time.
            /// </summary>
            private static System.DateTime? ReadTime(byte[] data, ref int offset) {
                long time = cmPgerZ.bhvhIAZ(data, ref offset);
                if (time == 0) {
                    return null;
                }
                else {
                    return System.DateTime.FromFileTime(time);
                }
            }

            /// <summary>
            /// Writes the header, zeroed reserved bytes, the unknown sub-records, and then the
            /// times sub-record last, whatever order they were read in. FlushChanges always calls
            /// this, so the unknown sub-records are copied from the owner's old _data before it is
            /// replaced.
            /// </summary>
            public override void WriteChangedData(byte[] data, ref int offset) {
                Offset = offset;

                cmPgerZ.BPHFSfZ(IdNtfs, data, ref offset);
                cmPgerZ.BPHFSfZ((ushort)(this.Length - 4), data, ref offset);
                cmPgerZ.cQcrkm(0, data, ref offset);

                for (int i = 0; i < this._unknownFields.Count; i++) {
                    this._unknownFields[i].WriteData(data, ref offset);
                }

                if (_timeLength > 0) {
                    cmPgerZ.BPHFSfZ(IdNtfsTimes, data, ref offset);
                    cmPgerZ.BPHFSfZ(_timeLength, data, ref offset);
                    if (this.IsLastModificationIncluded) WriteTime(this._lastModification, data, ref offset);
                    if (this.IsLastAccessIncluded) WriteTime(this._lastAccess, data, ref offset);
                    if (this.IsCreationIncluded) WriteTime(this._creation, data, ref offset);
                }

                Changed = false;
            }

            private static void WriteTime(System.DateTime? time, byte[] data, ref int offset) {
                if (time != null) {
                    cmPgerZ.bxWwueZ(time.Value.ToFileTime(), data, ref offset);
                }
                else {
                    cmPgerZ.bxWwueZ(0L, data, ref offset);
                }
            }
        }

        /// <summary>
        /// Encryption record with a body of version, algorithm id, strength byte and compression
        /// method: 7 bytes, or 11 with the header.
        /// </summary>
        public class CnYsEHZ : cxjhDjZ {
            private const ushort AlgorithmAes = 0x4541;

            private ushort _version;
            private Rebex.IO.Compression.EncryptionAlgorithm _algorithm;
            private Rebex.IO.Compression.CompressionMethod _method;

            public ushort Version { get { return this._version; } }
            public Rebex.IO.Compression.EncryptionAlgorithm Algorithm { get { return this._algorithm; } }
            public Rebex.IO.Compression.CompressionMethod Method { get { return this._method; } }

            private CnYsEHZ(BfdBSZ owner, ushort length)
                : base(owner, 0, length, true) {
            }

            public CnYsEHZ(BfdBSZ owner, Rebex.IO.Compression.EncryptionAlgorithm algorithm, int version, Rebex.IO.Compression.CompressionMethod method)
                : this(owner, 11) { // minimal length
                this._algorithm = algorithm;
                this._version = (ushort)version;
                this._method = method;
            }

            public CnYsEHZ(BfdBSZ owner, ref int offset, ushort length)
                : base(owner, offset - 4, (ushort)(length + 4), false) {
                // Bodies shorter than 7 bytes cannot hold the fields read below. Longer bodies are
                // accepted, and their extra bytes skipped.
                if (length < 7) {
                    throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Corrupted extra field in ZIP item header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                }

                byte[] data = owner._data;
                this._version = cmPgerZ.CQRNiEZ(data, ref offset);
                ushort id = cmPgerZ.CQRNiEZ(data, ref offset);
                byte id2 = data[offset++];
                // Only AlgorithmAes is recognized: strength bytes 1, 2 and 3 map to Aes128, Aes192
                // and Aes256, and any other byte to Unknown. For any other id, the algorithm keeps
                // its default value.
                switch (id) {
                    case AlgorithmAes:
                        switch (id2) {
                            case 1:
                                this._algorithm = Rebex.IO.Compression.EncryptionAlgorithm.Aes128;
                                break;
                            case 2:
                                this._algorithm = Rebex.IO.Compression.EncryptionAlgorithm.Aes192;
                                break;
                            case 3:
                                this._algorithm = Rebex.IO.Compression.EncryptionAlgorithm.Aes256;
                                break;
                            default:
                                this._algorithm = Rebex.IO.Compression.EncryptionAlgorithm.Unknown;
                                break;
                        }
                        break;
                }
                this._method = (Rebex.IO.Compression.CompressionMethod)cmPgerZ.CQRNiEZ(data, ref offset);
                // Moves to the end of the record; the extra bytes are not kept in any field.
                offset += length - 7; // ignore the rest
            }

            /// <summary>
            /// FlushChanges calls this only for a changed block, and a parsed block starts
            /// unchanged and is copied raw. The AES cases write the id and strength byte, then jump
            /// to the Zip20 case to write the method; Zip20 writes just version and method, and any
            /// other algorithm throws.
            /// </summary>
            public override void WriteChangedData(byte[] data, ref int offset) {
                Offset = offset;

                cmPgerZ.BPHFSfZ(IdEncryption, data, ref offset);
                cmPgerZ.BPHFSfZ((ushort)(this.Length - 4), data, ref offset);
                cmPgerZ.BPHFSfZ(_version, data, ref offset);
                switch (_algorithm) {
                    case Rebex.IO.Compression.EncryptionAlgorithm.Aes128:
                        cmPgerZ.BPHFSfZ(AlgorithmAes, data, ref offset);
                        data[offset++] = 1;
                        goto case Rebex.IO.Compression.EncryptionAlgorithm.Zip20;
                    case Rebex.IO.Compression.EncryptionAlgorithm.Aes192:
                        cmPgerZ.BPHFSfZ(AlgorithmAes, data, ref offset);
                        data[offset++] = 2;
                        goto case Rebex.IO.Compression.EncryptionAlgorithm.Zip20;
                    case Rebex.IO.Compression.EncryptionAlgorithm.Aes256:
                        cmPgerZ.BPHFSfZ(AlgorithmAes, data, ref offset);
                        data[offset++] = 3;
                        goto case Rebex.IO.Compression.EncryptionAlgorithm.Zip20;
                    case Rebex.IO.Compression.EncryptionAlgorithm.Zip20:
                        cmPgerZ.BPHFSfZ((ushort)_method, data, ref offset);
                        break;
                    default:
                        throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Invalid encryption algorithm.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
                }

                Changed = false;
            }
        }
    }
}
