/*
 * Parses, edits and re-serializes the extra-field area of a ZIP entry header. The parsing
 * constructor reads the area from an ArchiveStream into rawData. It then walks the area as a
 * sequence of tag/size headers and hands each body to a nested field class chosen by tag: Zip64
 * sizes, timestamps, AES parameters, or an opaque UnknownExtraField. Each field keeps a reference
 * to its owning set and reads from, or writes into, the set's rawData; the Zip64 and timestamp
 * fields also keep the set's total length in step when they resize. Edits mark the set dirty, and
 * WriteTo then calls RebuildData to regenerate rawData from the fields before writing it, while
 * CreateLocalCopy derives a reduced set for a local header.
 */
namespace ZipArchiving
{
    using System;
    using System.Collections.Generic;

    using Rebex.IO.Compression;

    /// <summary>
    /// Holds the extra fields of one entry, together with the running byte count that sizes the
    /// buffer RebuildData produces.
    /// </summary>
    internal class ExtraFieldSet
    {
        /// <summary>
        /// These tag values match the literal cases of the parsing switch and the tags the fields
        /// emit; 39169 equals the 0x9901 that AesExtraField.WriteChangedData writes.
        /// </summary>
        private const ushort Zip64Tag = 1;
        private const ushort TimestampTag = 10;
        private const ushort AesTag = 39169;

        // Fields
        private IZipEntryInfo entryInfo;
        /// <summary>
        /// Holds the bytes as read until a rebuild, and the regenerated bytes afterwards; each
        /// field's Offset indexes into whichever buffer is current.
        /// </summary>
        private byte[] rawData;
        /// <summary>
        /// Total size of every field, headers included. Add and remove methods and the resizing
        /// setters adjust it by deltas, so it must stay equal to the sum of the field Lengths or
        /// the rebuild buffer will be the wrong size.
        /// </summary>
        private ushort length;
        /// <summary>
        /// Set by any edit and cleared by RebuildData; while it is false, WriteTo emits rawData
        /// exactly as it was read.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// Fields whose tag is not recognised; they are kept as raw slices so a rebuild can copy
        /// them through unchanged.
        /// </summary>
        private List<UnknownExtraField> unknownFields;
        private AesExtraField aesField;
        private TimestampExtraField timestampField;
        private Zip64ExtraField zip64Field;

        public AesExtraField AesData
        {
            get
            {
                return this.aesField;
            }
        }

        public TimestampExtraField TimestampData
        {
            get
            {
                return this.timestampField;
            }
        }

        public Zip64ExtraField Zip64Data
        {
            get
            {
                return this.zip64Field;
            }
        }

        public ushort ExtraLength
        {
            get
            {
                return this.length;
            }
        }

        /// <summary>
        /// Allocates rawData at the declared size so the parsing constructor can fill it, and so
        /// fields can later index into it.
        /// </summary>
        private ExtraFieldSet(IZipEntryInfo entry, ushort size)
        {
            this.entryInfo = entry;
            this.length = size;
            this.rawData = new byte[size];
            this.unknownFields = new List<UnknownExtraField>();
        }

        public ExtraFieldSet(IZipEntryInfo fileHeader)
            : this(fileHeader, 0)
        {
        }

        /// <summary>
        /// Reads exactly length bytes from the stream, then splits them into fields. Each field
        /// constructor receives offset positioned just past its four-byte header and must advance
        /// it past its body, which lets the loop continue at the next header.
        /// </summary>
        public ExtraFieldSet(IZipEntryInfo fileHeader, ArchiveStream stream, ushort length)
            : this(fileHeader, length)
        {
            // A zero length leaves the set empty, with no stream read.
            if (length != 0)
            {
                stream.Read(this.rawData, 0, length);
                int offset = 0;
                while (offset < length)
                {
                    // At least four bytes must remain for the tag and size, otherwise the area is
                    // truncated. For example, with length 6 and offset 4, the check finds 8 > 6
                    // and throws.
                    if ((offset + 4) > length)
                    {
                        throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                    }
                    ushort num2 = bc.vf(this.rawData, ref offset);
                    ushort num3 = bc.vf(this.rawData, ref offset);
                    // The declared body must fit inside the area, so no field can read past
                    // rawData.
                    if ((offset + num3) > length)
                    {
                        throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                    }
                    // A repeated known tag replaces the field parsed earlier, while repeated
                    // unknown tags all accumulate in the list.
                    ushort num4 = num2;
                    switch (num4)
                    {
                        case 1:
                            this.zip64Field = new Zip64ExtraField(this, ref offset, num3);
                            break;

                        case 10:
                            this.timestampField = new TimestampExtraField(this, ref offset, num3);
                            break;

                        case 39169:
                            this.aesField = new AesExtraField(this, ref offset, num3);
                            break;

                        default:
                            this.unknownFields.Add(new UnknownExtraField(this, ref offset, num3));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless an edit marked the set dirty. Otherwise it lays the fields out in a
        /// fixed order: unknown fields, AES, Zip64, then timestamp.
        /// </summary>
        private void RebuildData()
        {
            if (this.isDirty)
            {
                this.isDirty = false;
            }
            else
            {
                return;
            }
            // The buffer is sized from the running length, so the field Lengths written below must
            // add up to it.
            byte[] buffer = new byte[this.length];
            int offset = 0;
            // Unknown fields copy their original bytes from the current rawData, which is only
            // replaced at the end, so the source slices are still valid here.
            for (int i = 0; i < this.unknownFields.Count; i++)
            {
                this.unknownFields[i].WriteData(buffer, ref offset);
            }
            // Unchanged AES and Zip64 fields are copied byte for byte; changed ones are re-encoded
            // from their parsed values.
            if (this.AesData != null)
            {
                if (this.AesData.Changed)
                {
                    this.AesData.WriteChangedData(buffer, ref offset);
                }
                else
                {
                    this.AesData.WriteData(buffer, ref offset);
                }
            }
            if (this.Zip64Data != null)
            {
                if (this.Zip64Data.Changed)
                {
                    this.Zip64Data.WriteChangedData(buffer, ref offset);
                }
                else
                {
                    this.Zip64Data.WriteData(buffer, ref offset);
                }
            }
            // The timestamp field is always re-encoded from its parsed values, even when it is
            // unchanged.
            if (this.TimestampData != null)
            {
                this.TimestampData.WriteChangedData(buffer, ref offset);
            }
            // Each WriteData and WriteChangedData call has already moved its field's Offset into
            // this buffer, so later rebuilds copy from the right positions.
            this.rawData = buffer;
        }

        /// <summary>
        /// Regenerates the bytes first if needed, then writes the whole buffer; an empty set writes
        /// nothing.
        /// </summary>
        public void WriteTo(ArchiveStream stream)
        {
            this.RebuildData();
            stream.Write(this.rawData, 0, this.rawData.Length);
        }

        /// <summary>
        /// Builds a new set for a local header bound to the given entry, starting at length zero.
        /// Unknown fields are not carried over, and each field that is carried over adds its Length
        /// and marks the copy dirty, so the copy's first WriteTo encodes it.
        /// </summary>
        public ExtraFieldSet CreateLocalCopy(IZipEntryInfo entry)
        {
            ExtraFieldSet copy = new ExtraFieldSet(entry, 0);
            if (this.Zip64Data != null)
            {
                // The Zip64 copy keeps only the two sizes. It is null when neither size is
                // present, and then contributes no bytes.
                copy.zip64Field = this.Zip64Data.ToLocalHeaderExtraField(copy);
                if (copy.zip64Field != null)
                {
                    copy.length += copy.Zip64Data.Length;
                    copy.isDirty = true;
                }
            }
            // The timestamp is carried only when its flag asks for it, and the clone keeps only
            // the modification time.
            if ((this.TimestampData != null) && this.TimestampData.CopyToLocalHeaderLastModification)
            {
                copy.timestampField = this.TimestampData.CloneForLocalHeader(copy);
                copy.length = (ushort)(copy.length + copy.TimestampData.Length);
                copy.isDirty = true;
            }
            // A fresh AES field with the same parameters is built rather than shared, since every
            // field is bound to its owner's buffer.
            if (this.AesData != null)
            {
                copy.aesField = new AesExtraField(
                    copy, this.AesData.Algorithm, this.AesData.Version, this.AesData.Method);
                copy.length = (ushort)(copy.length + copy.AesData.Length);
                copy.isDirty = true;
            }
            return copy;
        }

        /// <summary>
        /// Replaces this set's AES data with a fresh copy built from the source, adjusting the
        /// length for both the old and new field. If the source has none, the old field and its
        /// length are removed.
        /// </summary>
        public void CopyAesFrom(ExtraFieldSet source)
        {
            if (this.aesField != null)
            {
                this.length = (ushort)(this.length - this.aesField.Length);
            }
            this.aesField = null;
            if (source.AesData != null)
            {
                AesExtraField aes = source.AesData;
                this.aesField = new AesExtraField(this, aes.Algorithm, aes.Version, aes.Method);
                this.length = (ushort)(this.length + this.aesField.Length);
            }
            this.isDirty = true;
        }

        /// <summary>
        /// Appends a timestamp field that has an empty times block. It adds 8 bytes: the four-byte
        /// header plus four body bytes that WriteChangedData writes before any attribute.
        /// </summary>
        public void AddTimestampField()
        {
            this.timestampField = new TimestampExtraField(this);
            this.length = (ushort)(this.length + this.timestampField.Length);
            this.isDirty = true;
        }

        /// <summary>
        /// A timestamp field must exist, because its Length is read before the reference is
        /// cleared.
        /// </summary>
        public void RemoveTimestampField()
        {
            this.length = (ushort)(this.length - this.timestampField.Length);
            this.timestampField = null;
            this.isDirty = true;
        }

        /// <summary>
        /// Starts an empty Zip64 field of 4 bytes, header only. The Zip64 property setters then
        /// grow it and the set's length as values are assigned.
        /// </summary>
        public void AddZip64Field()
        {
            this.zip64Field = new Zip64ExtraField(this);
            this.length = (ushort)(this.length + this.zip64Field.Length);
            this.isDirty = true;
        }

        /// <summary>
        /// Zip20 needs no extra field, so that case leaves the set untouched.
        /// </summary>
        public void SetAesEncryption(EncryptionAlgorithm algorithm, int version, CompressionMethod method)
        {
            if (algorithm != EncryptionAlgorithm.Zip20)
            {
                this.aesField = new AesExtraField(this, algorithm, version, method);
                this.length = (ushort)(this.length + this.aesField.Length);
                this.isDirty = true;
            }
        }

        /// <summary>
        /// Common state for one field. Offset marks where the field's header starts in the owner's
        /// rawData, Length counts the header plus the body, and Changed tells RebuildData to
        /// re-encode the field instead of copying its original bytes.
        /// </summary>
        public abstract class ExtraField
        {
            protected ExtraFieldSet _owner;
            /// <summary>
            /// Parsing constructors pass offset - 4 here, because the set has already moved past
            /// the tag and size when the field is created.
            /// </summary>
            public int Offset;
            public ushort Length;
            public bool Changed;

            public ExtraField(ExtraFieldSet owner, int offset, ushort length, bool changed)
            {
                this._owner = owner;
                this.Offset = offset;
                this.Length = length;
                this.Changed = changed;
            }

            public abstract void WriteChangedData(byte[] data, ref int offset);
            /// <summary>
            /// Copies the field's original bytes, header included, from the owner's current buffer
            /// into the new one. It then points Offset at the new position so the next rebuild
            /// copies from there.
            /// </summary>
            public virtual void WriteData(byte[] data, ref int offset)
            {
                Array.Copy(this._owner.rawData, this.Offset, data, offset, this.Length);
                this.Offset = offset;
                offset += this.Length;
            }
        }

        /// <summary>
        /// Keeps an unrecognised field as an opaque byte range.
        /// </summary>
        public class UnknownExtraField : ExtraField
        {
            /// <summary>
            /// The base covers the four-byte header and the body, and the constructor only skips
            /// the body without interpreting it.
            /// </summary>
            public UnknownExtraField(ExtraFieldSet owner, ref int offset, ushort length)
                : base(owner, offset - 4, (ushort)(length + 4), false)
            {
                offset += length;
            }

            /// <summary>
            /// An unknown field has no decoded values to re-encode, so only WriteData may be used
            /// for it.
            /// </summary>
            public override void WriteChangedData(byte[] data, ref int offset)
            {
                throw new ZipException("Cannot perofrm operation on FieldUnknown.", ArchiveProblemType.InternalError);
            }
        }

        /// <summary>
        /// Holds the optional 64-bit sizes, header offset and disk number. A value that is present
        /// occupies a slot and a null one is left out, and Length always reflects which of them are
        /// set.
        /// </summary>
        public class Zip64ExtraField : ExtraField
        {
            private long? uncompressedLength;
            private long? compressedLength;
            private long? localHeaderOffset;
            private uint? diskNumber;

            public long? UncompressedLength
            {
                get
                {
                    return this.uncompressedLength;
                }
                set
                {
                    // Each setter marks both the field and the owning set dirty, then resizes the
                    // field, so the next WriteTo re-encodes it.
                    this.Changed = this._owner.isDirty = true;
                    this.uncompressedLength = value;
                    this.UpdateLength();
                }
            }

            public long? CompressedLength
            {
                get
                {
                    return this.compressedLength;
                }
                set
                {
                    this.Changed = this._owner.isDirty = true;
                    this.compressedLength = value;
                    this.UpdateLength();
                }
            }

            public long? LocalHeaderOffset
            {
                get
                {
                    return this.localHeaderOffset;
                }
                set
                {
                    this.Changed = this._owner.isDirty = true;
                    this.localHeaderOffset = value;
                    this.UpdateLength();
                }
            }

            public uint? DiskNumber
            {
                get
                {
                    return this.diskNumber;
                }
            }

            /// <summary>
            /// Recomputes the size as 4 header bytes plus 8 per long value and 4 for the disk
            /// number. It moves the owner's length by the difference. For example, setting
            /// UncompressedLength on a fresh 4-byte field gives 12, and the owner grows by 8.
            /// </summary>
            private void UpdateLength()
            {
                ushort size = 4;
                if (this.uncompressedLength.HasValue)
                {
                    size += 8;
                }
                if (this.compressedLength.HasValue)
                {
                    size += 8;
                }
                if (this.localHeaderOffset.HasValue)
                {
                    size += 8;
                }
                if (this.diskNumber.HasValue)
                {
                    size += 4;
                }
                this._owner.length = (ushort)(this._owner.length - this.Length + size);
                this.Length = size;
            }

            /// <summary>
            /// Created fields start as changed, because they have no original bytes in rawData to
            /// copy.
            /// </summary>
            private Zip64ExtraField(ExtraFieldSet owner, ushort length)
                : base(owner, 0, length, true)
            {
            }

            public Zip64ExtraField(ExtraFieldSet owner)
                : this(owner, 4)
            {
            }

            /// <summary>
            /// Decodes the body according to its length and the entry's 32-bit header values.
            /// Whatever branch runs, every byte of the body must be consumed, otherwise the archive
            /// is reported as corrupted.
            /// </summary>
            public Zip64ExtraField(ExtraFieldSet owner, ref int offset, ushort length)
                : base(owner, offset - 4, (ushort)(length + 4), false)
            {
                IZipEntryInfo entry = owner.entryInfo;
                // An empty body is valid and leaves every value null.
                if (length == 0)
                {
                    return;
                }
                byte[] data = owner.rawData;
                // For Zip64 entries, the lengths 28, 24 and 4 are taken as fixed layouts. 28 is
                // three 8-byte values plus a 4-byte disk number, 24 is the three values alone, and
                // 4 is the disk number alone.
                if (entry.IsZip64)
                {
                    if (length == 0x1c)
                    {
                        this.uncompressedLength = new long?(bc.yT2IQZ(data, ref offset));
                        this.compressedLength = new long?(bc.yT2IQZ(data, ref offset));
                        this.localHeaderOffset = new long?(bc.yT2IQZ(data, ref offset));
                        this.diskNumber = new uint?(bc.b481W(data, ref offset));
                        return;
                    }
                    if (length == 0x18)
                    {
                        this.uncompressedLength = new long?(bc.yT2IQZ(data, ref offset));
                        this.compressedLength = new long?(bc.yT2IQZ(data, ref offset));
                        this.localHeaderOffset = new long?(bc.yT2IQZ(data, ref offset));
                        return;
                    }
                    if (length == 4)
                    {
                        this.diskNumber = new uint?(bc.b481W(data, ref offset));
                        return;
                    }
                    // For any other length, a value is present only where the 32-bit header holds
                    // its maximum, following the ZIP Zip64 convention. Each value consumes its
                    // bytes in order, and the remaining length is checked before every read.
                    if (entry.UncompressedSize32 == uint.MaxValue)
                    {
                        if (length < 8)
                        {
                            throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                        }
                        this.uncompressedLength = new long?(bc.yT2IQZ(data, ref offset));
                        length -= 8;
                    }
                    if (entry.CompressedSize32 == uint.MaxValue)
                    {
                        if (length < 8)
                        {
                            throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                        }
                        this.compressedLength = new long?(bc.yT2IQZ(data, ref offset));
                        length -= 8;
                    }
                    if (entry.LocalHeaderOffset == uint.MaxValue)
                    {
                        if (length < 8)
                        {
                            throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                        }
                        this.localHeaderOffset = new long?(bc.yT2IQZ(data, ref offset));
                        length -= 8;
                    }
                    // The 16-bit disk number uses 0xffff as its marker and takes four bytes here,
                    // not eight.
                    if (entry.DiskNumber == 0xffff)
                    {
                        if (length < 4)
                        {
                            throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                        }
                        this.diskNumber = new uint?(bc.b481W(data, ref offset));
                        length -= 4;
                    }
                }
                else
                {
                    // For entries that are not Zip64, a 16-byte body holds both sizes and an
                    // 8-byte body holds one value; any other non-zero length falls through to the
                    // final check and throws.
                    if (length == 0x10)
                    {
                        this.uncompressedLength = new long?(bc.yT2IQZ(data, ref offset));
                        this.compressedLength = new long?(bc.yT2IQZ(data, ref offset));
                        return;
                    }
                    if (length == 8)
                    {
                        long num = bc.yT2IQZ(data, ref offset);
                        // An 8-byte value is assigned to the size whose 32-bit header is at
                        // maximum. When exactly one of the two is, that one is chosen.
                        if ((entry.UncompressedSize32 == uint.MaxValue) && (entry.CompressedSize32 != uint.MaxValue))
                        {
                            this.uncompressedLength = new long?(num);
                        }
                        else if ((entry.UncompressedSize32 != uint.MaxValue) && (entry.CompressedSize32 == uint.MaxValue))
                        {
                            this.compressedLength = new long?(num);
                        }
                        else
                        {
                            // When both headers are at maximum, one value cannot fill both sizes,
                            // so the body is rejected. When neither is, the value is not stored,
                            // but it must equal one of the 32-bit sizes.
                            if ((entry.UncompressedSize32 == uint.MaxValue) && (entry.CompressedSize32 == uint.MaxValue))
                            {
                                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                            }
                            if ((entry.UncompressedSize32 != num) && (entry.CompressedSize32 != num))
                            {
                                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                            }
                        }
                        return;
                    }
                }
                // Reached by the Zip64 branch after the marked values are consumed, and by
                // unmatched lengths in the other branch; anything still left over is treated as
                // corruption.
                if (length != 0)
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                }
            }

            /// <summary>
            /// Keeps only the two sizes for a local header. A field with neither size would be
            /// header-only, so null is returned instead.
            /// </summary>
            public Zip64ExtraField ToLocalHeaderExtraField(ExtraFieldSet owner)
            {
                ushort length = 4;
                if (this.uncompressedLength.HasValue)
                {
                    length = (ushort)(length + 8);
                }
                if (this.compressedLength.HasValue)
                {
                    length = (ushort)(length + 8);
                }
                // A length of 4 means neither size is present.
                if (length == 4)
                {
                    return null;
                }
                return new Zip64ExtraField(owner, length) { uncompressedLength = this.uncompressedLength, compressedLength = this.compressedLength };
            }

            /// <summary>
            /// Re-encodes the field at the current position and records that position in Offset.
            /// The values are written in a fixed order: uncompressed size, compressed size, header
            /// offset, then disk number, with missing values left out.
            /// </summary>
            public override void WriteChangedData(byte[] data, ref int offset)
            {
                this.Offset = offset;
                bc.vg(1, data, ref offset);
                // The body size written is Length minus the four header bytes, so Length must
                // already match the values present, as UpdateLength ensures.
                bc.vg((ushort)(this.Length - 4), data, ref offset);
                if (this.uncompressedLength.HasValue)
                {
                    bc.vi(this.uncompressedLength.Value, data, ref offset);
                }
                if (this.compressedLength.HasValue)
                {
                    bc.vi(this.compressedLength.Value, data, ref offset);
                }
                if (this.localHeaderOffset.HasValue)
                {
                    bc.vi(this.localHeaderOffset.Value, data, ref offset);
                }
                if (this.diskNumber.HasValue)
                {
                    bc.vh(this.diskNumber.Value, data, ref offset);
                }
                this.Changed = false;
            }
        }

        /// <summary>
        /// Holds up to three file times plus any other attributes found inside the field. Times are
        /// kept as nullable DateTime and stored as file-time values.
        /// </summary>
        public class TimestampExtraField : ExtraField
        {
            /// <summary>
            /// Marks the attribute that carries the times inside this field's body. It is the
            /// literal 1 compared and written below.
            /// </summary>
            private const ushort TimesTag = 1;

            // Fields
            private bool copyToLocalHeader;
            private DateTime? lastModification;
            private DateTime? lastAccess;
            private DateTime? creation;
            /// <summary>
            /// Byte size of the times block, one of 0, 8, 16 or 24. Each inclusion check compares
            /// against it, so the times present are always a prefix: modification, then access,
            /// then creation.
            /// </summary>
            private ushort timesSize;
            /// <summary>
            /// Attributes other than the times, kept as raw slices of the owner's buffer and copied
            /// back unchanged on rewrite.
            /// </summary>
            private List<UnknownExtraField> otherAttributes;

            // Properties
            public bool CopyToLocalHeaderLastModification
            {
                get
                {
                    return this.copyToLocalHeader;
                }
                set
                {
                    this.copyToLocalHeader = value;
                }
            }

            /// <summary>
            /// The times are stored in the fixed order modification, access, creation, so a size of
            /// at least 8, 16 or 24 means the matching slot is present.
            /// </summary>
            public bool IsLastModificationIncluded
            {
                get
                {
                    return (this.timesSize >= 8);
                }
            }

            public bool IsLastAccessIncluded
            {
                get
                {
                    return (this.timesSize >= 0x10);
                }
            }

            public bool IsCreationIncluded
            {
                get
                {
                    return (this.timesSize >= 0x18);
                }
            }

            public DateTime? LastModification
            {
                get
                {
                    return this.lastModification;
                }
                set
                {
                    // For entries that are not Zip64, only a time that already has a slot can be
                    // set, and the size stays fixed. Zip64 entries may also add or drop slots
                    // through UpdateLength.
                    if (!this._owner.entryInfo.IsZip64 && !this.IsLastModificationIncluded)
                    {
                        throw new ZipException("Cannot perform operation. Last modification date is not present", ArchiveProblemType.InternalError);
                    }
                    this.Changed = this._owner.isDirty = true;
                    this.lastModification = value;
                    // Only Zip64 entries resize. For other entries, clearing a value keeps its
                    // slot, and that slot is written as zero.
                    if (this._owner.entryInfo.IsZip64)
                    {
                        this.UpdateLength();
                    }
                }
            }

            public DateTime? LastAccess
            {
                get
                {
                    return this.lastAccess;
                }
                set
                {
                    if (!this._owner.entryInfo.IsZip64 && !this.IsLastAccessIncluded)
                    {
                        throw new ZipException("Cannot perform operation. Last access date is not present", ArchiveProblemType.InternalError);
                    }
                    this.Changed = this._owner.isDirty = true;
                    this.lastAccess = value;
                    if (this._owner.entryInfo.IsZip64)
                    {
                        this.UpdateLength();
                    }
                }
            }

            public DateTime? Creation
            {
                get
                {
                    return this.creation;
                }
                set
                {
                    if (!this._owner.entryInfo.IsZip64 && !this.IsCreationIncluded)
                    {
                        throw new ZipException("Cannot perform operation. Creation date is not present", ArchiveProblemType.InternalError);
                    }
                    this.Changed = this._owner.isDirty = true;
                    this.creation = value;
                    if (this._owner.entryInfo.IsZip64)
                    {
                        this.UpdateLength();
                    }
                }
            }

            /// <summary>
            /// Picks the smallest times block that still covers the latest non-null time. For
            /// example, setting only Creation gives 24, and the slots for modification and access
            /// are written as zeros.
            /// </summary>
            private void UpdateLength()
            {
                ushort num = 0;
                if (this.creation.HasValue)
                {
                    num = 0x18;
                }
                else if (this.lastAccess.HasValue)
                {
                    num = 0x10;
                }
                else if (this.lastModification.HasValue)
                {
                    num = 8;
                }
                // The change in size also covers the four-byte attribute header. Going from 0 to 8
                // adds 12, going from 8 back to 0 removes 12, and going from 8 to 24 adds 16. Both
                // this field and the owner are adjusted.
                if (num != this.timesSize)
                {
                    int num2 = num - this.timesSize;
                    if (num == 0)
                    {
                        num2 -= 4;
                    }
                    else if (this.timesSize == 0)
                    {
                        num2 += 4;
                    }
                    this.Length = (ushort)(this.Length + num2);
                    this._owner.length = (ushort)(this._owner.length + num2);
                    this.timesSize = num;
                }
            }

            /// <summary>
            /// Every constructor routes through here so that the attribute list always exists.
            /// </summary>
            private TimestampExtraField(ExtraFieldSet owner, int offset, ushort length, bool changed)
                : base(owner, offset, length, changed)
            {
                this.otherAttributes = new List<UnknownExtraField>();
            }

            /// <summary>
            /// A new field is 8 bytes long: a four-byte header and four body bytes, with no times
            /// block yet.
            /// </summary>
            public TimestampExtraField(ExtraFieldSet owner)
                : this(owner, 0, 8, true)
            {
            }

            /// <summary>
            /// Parses the body as four leading bytes followed by a run of attribute headers and
            /// bodies. The same bounds checks as the outer parser keep every attribute inside this
            /// field.
            /// </summary>
            public TimestampExtraField(ExtraFieldSet owner, ref int offset, ushort length)
                : this(owner, offset - 4, (ushort)(length + 4), false)
            {
                byte[] data = owner.rawData;
                int num = offset + length;
                // The four leading bytes are required even when there are no attributes.
                if (length < 4)
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                }
                // The four leading bytes are skipped without being read; WriteChangedData writes
                // bc.vh(0u, …) in their place.
                offset += 4;
                while (offset < num)
                {
                    if ((offset + 4) > num)
                    {
                        throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                    }
                    ushort num2 = bc.vf(data, ref offset);
                    ushort num3 = bc.vf(data, ref offset);
                    if ((offset + num3) > num)
                    {
                        throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                    }
                    ushort num4 = num2;
                    if (num4 == 1)
                    {
                        this.timesSize = num3;
                        // A times block must be a whole number of 8-byte slots, up to three of
                        // them. For example, 12 or 32 is rejected.
                        if ((num3 > 0x18) || ((num3 % 8) != 0))
                        {
                            throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                        }
                        if (this.IsLastModificationIncluded)
                        {
                            this.lastModification = ReadFileTime(data, ref offset);
                        }
                        if (this.IsLastAccessIncluded)
                        {
                            this.lastAccess = ReadFileTime(data, ref offset);
                        }
                        if (this.IsCreationIncluded)
                        {
                            this.creation = ReadFileTime(data, ref offset);
                        }
                    }
                    else
                    {
                        // Other attributes are recorded against the owning set, because their
                        // offsets point into its rawData.
                        this.otherAttributes.Add(new UnknownExtraField(this._owner, ref offset, num3));
                    }
                }
            }

            /// <summary>
            /// A stored zero means no time and is read back as null, which mirrors WriteFileTime.
            /// </summary>
            private static DateTime? ReadFileTime(byte[] data, ref int offset)
            {
                long fileTime = bc.yT2IQZ(data, ref offset);
                if (fileTime == 0L)
                {
                    return null;
                }
                return new DateTime?(DateTime.FromFileTime(fileTime));
            }

            /// <summary>
            /// Builds a field for a local header that carries only the modification time. 8 bytes
            /// plus 12 gives 20: the header and leading bytes, then a four-byte attribute header
            /// and one 8-byte slot.
            /// </summary>
            internal TimestampExtraField CloneForLocalHeader(ExtraFieldSet owner)
            {
                TimestampExtraField clone = new TimestampExtraField(owner);
                clone.lastModification = this.lastModification;
                // timesSize is set directly, bypassing UpdateLength, so Length is corrected by
                // hand on the next line.
                clone.timesSize = 8;
                clone.Length += 12;
                return clone;
            }

            /// <summary>
            /// Writes the tag, the body size, the four leading bytes, the times block when one
            /// exists, and then the kept attributes, in the same order the parser expects.
            /// </summary>
            public override void WriteChangedData(byte[] data, ref int offset)
            {
                this.Offset = offset;
                bc.vg(10, data, ref offset);
                bc.vg((ushort)(this.Length - 4), data, ref offset);
                // Fills the four leading bytes that the parser skips.
                bc.vh(0u, data, ref offset);
                if (this.timesSize > 0)
                {
                    bc.vg(1, data, ref offset);
                    bc.vg(this.timesSize, data, ref offset);
                    if (this.IsLastModificationIncluded)
                    {
                        WriteFileTime(this.lastModification, data, ref offset);
                    }
                    if (this.IsLastAccessIncluded)
                    {
                        WriteFileTime(this.lastAccess, data, ref offset);
                    }
                    if (this.IsCreationIncluded)
                    {
                        WriteFileTime(this.creation, data, ref offset);
                    }
                }
                for (int i = 0; i < this.otherAttributes.Count; i++)
                {
                    this.otherAttributes[i].WriteData(data, ref offset);
                }
                this.Changed = false;
            }

            /// <summary>
            /// A missing time is written as zero, which keeps the slot so the offsets of the later
            /// times do not move.
            /// </summary>
            private static void WriteFileTime(DateTime? value, byte[] data, ref int offset)
            {
                if (value.HasValue)
                {
                    bc.vi(value.Value.ToFileTime(), data, ref offset);
                }
                else
                {
                    bc.vi(0L, data, ref offset);
                }
            }
        }

        /// <summary>
        /// Holds the AES encryption parameters. The body has at least seven bytes: version, vendor
        /// id, a strength byte, and the actual compression method.
        /// </summary>
        public class AesExtraField : ExtraField
        {
            /// <summary>
            /// Only this vendor id maps the strength byte to an algorithm; any other id leaves the
            /// algorithm at its default value.
            /// </summary>
            private const ushort AesVendorId = 0x4541;
            private ushort version;
            private EncryptionAlgorithm algorithm;
            private CompressionMethod method;

            // Properties
            public ushort Version
            {
                get
                {
                    return this.version;
                }
            }

            public EncryptionAlgorithm Algorithm
            {
                get
                {
                    return this.algorithm;
                }
            }

            public CompressionMethod Method
            {
                get
                {
                    return this.method;
                }
            }

            /// <summary>
            /// Built fields start as changed, because they have no bytes in rawData to copy.
            /// </summary>
            private AesExtraField(ExtraFieldSet owner, ushort length)
                : base(owner, 0, length, true)
            {
            }

            /// <summary>
            /// A length of 11 is the four-byte header plus the seven-byte body that
            /// WriteChangedData produces.
            /// </summary>
            public AesExtraField(ExtraFieldSet owner, EncryptionAlgorithm algorithm, int version, CompressionMethod method)
                : this(owner, 11)
            {
                this.algorithm = algorithm;
                this.version = (ushort)version;
                this.method = method;
            }

            public AesExtraField(ExtraFieldSet owner, ref int offset, ushort length)
                : base(owner, offset - 4, (ushort)(length + 4), false)
            {
                // The seven required body bytes must be present before any of them is decoded.
                if (length < 7)
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
                }
                byte[] data = owner.rawData;
                this.version = bc.vf(data, ref offset);
                ushort num = bc.vf(data, ref offset);
                byte num2 = data[offset++];
                // Strength bytes 1, 2 and 3 map to the three AES key sizes, and any other byte
                // becomes Unknown.
                if (num == AesVendorId)
                {
                    switch (num2)
                    {
                        case 1:
                            this.algorithm = EncryptionAlgorithm.Aes128;
                            break;

                        case 2:
                            this.algorithm = EncryptionAlgorithm.Aes192;
                            break;

                        case 3:
                            this.algorithm = EncryptionAlgorithm.Aes256;
                            break;

                        default:
                            this.algorithm = EncryptionAlgorithm.Unknown;
                            break;
                    }
                }
                // The stored method is the one to use once the data has been decrypted.
                this.method = (CompressionMethod)bc.vf(data, ref offset);
                // Body bytes beyond the first seven are skipped, so offset ends exactly at the
                // field's end.
                offset += length - 7;
            }

            /// <summary>
            /// Writes the tag, body size, version, vendor id with the strength byte, and method. An
            /// algorithm with no mapping, other than Zip20, makes re-encoding fail.
            /// </summary>
            public override void WriteChangedData(byte[] data, ref int offset)
            {
                this.Offset = offset;
                bc.vg(0x9901, data, ref offset);
                bc.vg((ushort)(this.Length - 4), data, ref offset);
                bc.vg(this.version, data, ref offset);
                switch (this.algorithm)
                {
                    case EncryptionAlgorithm.Aes128:
                        bc.vg(AesVendorId, data, ref offset);
                        data[offset++] = 1;
                        break;

                    case EncryptionAlgorithm.Aes192:
                        bc.vg(AesVendorId, data, ref offset);
                        data[offset++] = 2;
                        break;

                    case EncryptionAlgorithm.Aes256:
                        bc.vg(AesVendorId, data, ref offset);
                        data[offset++] = 3;
                        break;

                    // For Zip20, the vendor id and strength byte are left out, and only the
                    // version and method follow the header.
                    case EncryptionAlgorithm.Zip20:
                        break;

                    default:
                        throw new ZipException("Cannot perform operation. Invalid encryption algorithm.", ArchiveProblemType.InternalError);
                }
                bc.vg((ushort)this.method, data, ref offset);
                this.Changed = false;
            }
        }
    }
}
