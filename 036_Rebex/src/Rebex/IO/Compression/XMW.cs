/*
 * Models one entry's local header. PW loads it from the archive and HW fills it from a new entry.
 * CW records the sizes and CRC once data is written, while CL, GL and GW write the header and the
 * trailing descriptor back. Two offsets are tracked: headerOffset and headerLength describe where
 * the header currently sits on disk, and RC is the position planned for it. ZL reports when the
 * two differ so the header must be rewritten. Most members read the owning entry, so DL, which
 * drops it, must come last.
 */
using System;
using System.Text;
using System.IO;

namespace Rebex.IO.Compression
{
	internal class XMW:QRW
    {
        /// <summary>
        /// Value expected as the first four bytes of every local header. PW checks it and
        /// WriteHeader emits it.
        /// </summary>
        public const uint C = 67324752u;
        /// <summary>
        /// Fixed header size before the name: 4+2+2+2+4+4+4+4+2+2 = 30 bytes, matching the fields
        /// PW reads.
        /// </summary>
        public const uint L = 30u;

        private AMW version;
        private MMW flags;
        private CompressionMethod method;
        private uint dosTime;
        private uint crc32;
        private long compressedLength;
        private long uncompressedLength;
        private ushort nameLength;
        private ushort extraLength;
        private string name;
        private byte[] nameBytes;

        private UMW extraFields;
        private KMW descriptor;
        /// <summary>
        /// Owning entry. It supplies the archive stream (PG.N), the encoding, the central-header
        /// values and the new header values.
        /// </summary>
        private NMW entry;

        /// <summary>
        /// Offset of the header currently on disk. It changes only in GL.
        /// </summary>
        private long headerOffset;
        /// <summary>
        /// Header size on disk. It stays 0 until PW or HW fills it, which HW uses to refuse a
        /// second fill.
        /// </summary>
        private uint headerLength;
        /// <summary>
        /// Set by every change that needs the header rewritten, and cleared after WriteHeader.
        /// </summary>
        private bool modified;

        /// <summary>
        /// Target offset for the header. It starts equal to headerOffset, and a different value
        /// makes ZL true.
        /// </summary>
        public long RC;

        public XMW(NMW entry)
        {
            this.entry = entry;
            // Both offsets start at the entry's offset plus the base offset held in PG.L.UH.
            this.headerOffset = (this.RC = entry.PG.L.UH + entry.NC);
        }

        /// <summary>
        /// Bytes after the header: compressed data plus the descriptor, if any.
        /// </summary>
        public long RL
        {
            get
            {
                return this.compressedLength + this.descriptor.L;
            }
        }
        public long ML
        {
            get
            {
                return this.headerOffset;
            }
        }
        public uint FL
        {
            get
            {
                return this.headerLength;
            }
        }
        /// <summary>
        /// Current on-disk footprint, using the stored headerLength rather than the recomputed NL.
        /// </summary>
        public long AL
        {
            get
            {
                return (long)this.headerLength + this.compressedLength + this.descriptor.L;
            }
        }
        /// <summary>
        /// Header size recomputed from the current name and extra lengths. Example: an 8-byte name
        /// and no extra give 38.
        /// </summary>
        public uint NL
        {
            get
            {
                return 30u + this.nameLength + (uint)this.extraLength;
            }
        }
        /// <summary>
        /// Size the entry will take once rewritten. With NL 38, 100 compressed bytes and a 16-byte
        /// descriptor this is 154.
        /// </summary>
        public long XL
        {
            get
            {
                return (long)((ulong)(this.NL + this.compressedLength) + (ulong)this.descriptor.L);
            }
        }
        /// <summary>
        /// Where compressed data starts on disk.
        /// </summary>
        public long KL
        {
            get
            {
                return (long)((ulong)this.headerOffset + (ulong)this.headerLength);
            }
        }
        /// <summary>
        /// Where compressed data ends on disk, which is also where GW writes the descriptor.
        /// </summary>
        public long OL
        {
            get
            {
                return (long)((ulong)this.headerOffset + (ulong)this.headerLength + (ulong)this.compressedLength);
            }
        }
        public long JL
        {
            get
            {
                return (long)((ulong)this.headerOffset + (ulong)this.headerLength + (ulong)this.compressedLength + (ulong)this.descriptor.L);
            }
        }
        /// <summary>
        /// BL and SL both give the data start after the header is placed at RC with its recomputed
        /// size. IL gives the entry end there.
        /// </summary>
        public long BL
        {
            get
            {
                return this.RC + (long)((ulong)this.NL);
            }
        }
        public long SL
        {
            get
            {
                return this.RC + (long)((ulong)this.NL);
            }
        }
        public long IL
        {
            get
            {
                return this.RC + (long)((ulong)this.NL + (ulong)this.compressedLength) + (long)((ulong)this.descriptor.L);
            }
        }
        /// <summary>
        /// True when the header must move or has changed size. WL uses this to drop the descriptor
        /// and placeholder blocks.
        /// </summary>
        public bool ZL
        {
            get
            {
                return this.headerOffset != this.RC || this.headerLength != (uint)this.NL;
            }
        }
        public bool TG
        {
            get
            {
                return this.modified;
            }
        }

        private bool HasZip64
        {
            get
            {
                return this.extraFields != null && this.extraFields.GH != null;
            }
        }
        /// <summary>
        /// A 32-bit length that is also held in the zip64 extra field is written as uint.MaxValue,
        /// so readers take the 64-bit value. Otherwise the length is truncated to 32 bits.
        /// </summary>
        private uint StoredCompressedLength
        {
            get
            {
                if (!this.HasZip64 || !this.extraFields.GH.QH.HasValue) return (uint)this.compressedLength;
                return uint.MaxValue;
            }
        }
        private uint StoredUncompressedLength
        {
            get
            {
                if (!this.HasZip64 || !this.extraFields.GH.YH.HasValue) return (uint)this.uncompressedLength;
                return uint.MaxValue;
            }
        }

        public ushort JG
        {
            get
            {
                return this.nameLength;
            }
        }
        public string RV
        {
            get
            {
                return this.name;
            }
        }
        public MMW FG
        {
            get
            {
                return this.flags;
            }
        }
        public Encoding KC
        {
            get
            {
                return this.entry.KC;
            }
        }

        /// <summary>
        /// Renames in memory and clears the cached bytes so they are re-encoded. When entry.IG is
        /// set, a rename that changes the byte length is ignored.
        /// </summary>
        public void TL(string newName, ushort newNameLength)
        {
            if (this.entry.IG && (int)newNameLength != (int)this.nameLength)
            {
                return;
            }
            this.name = newName;
            this.nameBytes = null;
            this.nameLength = newNameLength;
            this.modified = true;
        }
        /// <summary>
        /// Prepares the header for rewriting and returns whether anything changed. First it takes
        /// the entry's name if the lengths differ.
        /// </summary>
        public bool WL()
        {
            if (this.nameLength != this.entry.JG)
            {
                this.name = this.entry.RV;
                this.nameBytes = null;
                this.nameLength = this.entry.JG;
                this.modified = true;
            }
            if (this.ZL)
            {
                // For a relocated or resized header, bit 8 is cleared and the descriptor emptied,
                // so the sizes go into the header itself. Zip20-encrypted entries keep the flag.
                if (((ushort)this.flags & 8) != 0 && this.entry.UG != EncryptionAlgorithm.Zip20)
                {
                    this.flags = (MMW)((ushort)this.flags ^ 8);
                    this.descriptor = new KMW();
                    this.modified = true;
                }
                // The LH block is dropped and its size U subtracted, so extraLength still matches
                // extraFields.UH when WriteHeader checks it.
                if (this.extraFields.LH != null)
                {
                    this.extraLength -= (ushort)this.extraFields.LH.U;
                    this.extraFields.JH();
                    this.modified = true;
                }
            }
            return this.modified;
        }

        private byte[] NameBytes
        {
            get
            {
                if (this.nameBytes == null)
                {
                    this.nameBytes = this.entry.KC.GetBytes(this.name);
                }
                return this.nameBytes;
            }
        }

        /// <summary>
        /// Always stores the new DOS time. The extra time field is updated too, but only when WC
        /// says it carries that value.
        /// </summary>
        public void EL(DateTime time, uint newDosTime)
        {
            var timeField = this.extraFields.CH;
            if (timeField != null)
            {
                if (timeField.WC)
                {
                    timeField.MC = new DateTime?(time);
                }
            }
            this.dosTime = newDosTime;
            this.modified = true;
        }
        /// <summary>
        /// YL and QL change their time only when the extra time field supports it. Only then is the
        /// header marked modified.
        /// </summary>
        public void YL(DateTime? time)
        {
            var timeField = this.extraFields.CH;
            if (timeField != null)
            {
                if (timeField.UC)
                {
                    timeField.FC = time;
                    this.modified = true;
                }
            }
        }
        public void QL(DateTime? time)
        {
            var timeField = this.extraFields.CH;
            if (timeField != null)
            {
                if (timeField.RC)
                {
                    timeField.AC = time;
                    this.modified = true;
                }
            }
        }

        /// <summary>
        /// Releases the entry. Any later call that reads entry must not happen.
        /// </summary>
        public void DL()
        {
            this.entry = null;
        }

        /// <summary>
        /// Parses the local header at headerOffset and cross-checks it against the central values.
        /// No read may pass limit. The stream position is restored in finally, even when a check
        /// throws.
        /// </summary>
        public void PW(long limit)
        {
            ZUW stream = this.entry.PG.N;
            long position = ((Stream)stream).Position;
            try
            {
                ((Stream)stream).Seek(this.headerOffset, SeekOrigin.Begin);
                if (((Stream)stream).Position + 30L > limit)
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Local file header refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
                }
                if (XMW.C != stream.QF())
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Offset to a local file header refers to an invalid position.", ArchiveProblemType.CorruptedArchive));
                }
                this.version = (AMW)stream.YF();
                this.flags = (MMW)stream.YF();
                this.method = (CompressionMethod)stream.YF();
                this.dosTime = stream.QF();
                this.crc32 = stream.QF();
                this.compressedLength = (long)stream.QF();
                this.uncompressedLength = (long)stream.QF();
                this.nameLength = stream.YF();
                this.extraLength = stream.YF();
                // The name and extra lengths are checked against limit before anything is read.
                if (((Stream)stream).Position + (long)((ulong)this.nameLength) > limit)
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the local file header.", ArchiveProblemType.CorruptedArchive));
                }
                this.name = stream.VA(out this.nameBytes, (int)this.nameLength, this.entry.KC);
                if (((Stream)stream).Position + (long)((ulong)this.extraLength) > limit)
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the local file header.", ArchiveProblemType.CorruptedArchive));
                }
                this.extraFields = new UMW(this, stream, (int)this.extraLength);
                // When bit 8 is set, the CRC and lengths come from the descriptor found after the
                // data. The central compressed length (entry.FC) is used to skip that data,
                // because the local size fields may not be meaningful here.
                if (((ushort)this.flags & 8) > 0)
                {
                    this.descriptor = new KMW(stream, this.extraFields.GH != null, this.entry.FC, limit);
                    this.crc32 = this.descriptor.M;
                    this.compressedLength = this.descriptor.N;
                    this.uncompressedLength = this.descriptor.O;
                }
                else
                {
                    // Without a descriptor, any 64-bit lengths in the zip64 extra field replace
                    // the 32-bit header values.
                    this.descriptor = new KMW();
                    var zip64Field = this.extraFields.GH;
                    if (zip64Field != null)
                    {
                        long? storedCompressed = zip64Field.QH;
                        if (storedCompressed.HasValue)
                        {
                            this.compressedLength = zip64Field.QH.Value;
                        }
                        long? storedUncompressed = zip64Field.YH;
                        if (storedUncompressed.HasValue)
                        {
                            this.uncompressedLength = zip64Field.YH.Value;
                        }
                    }
                }
                // The CRC and compressed length must agree with the central header. Otherwise the
                // archive is reported as corrupted.
                if (this.crc32 != this.entry.OG)
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("CRC32 differs between the local and central headers.", ArchiveProblemType.CorruptedArchive));
                }
                if (this.compressedLength != this.entry.FC)
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length differs between local and central headers.", ArchiveProblemType.CorruptedArchive));
                }
                // headerLength is set only after every check passes, so a failed parse leaves it
                // at 0.
                this.headerLength = this.NL;
            }
            finally
            {
                ((Stream)stream).Seek(position, SeekOrigin.Begin);
            }
        }
        /// <summary>
        /// Fills a new header from the entry's values. It throws if PW or HW has already run. The
        /// extra fields come from the entry, with a zip64 field when zip64 is true.
        /// </summary>
        public void HW(bool zip64)
        {
            if (this.headerLength != 0u)
            {
                throw new ZipException("Cannot perform operation. Header is already filled.", ArchiveProblemType.InternalError);
            }
            this.version = this.entry.BG;
            this.flags = this.entry.FG;
            this.method = this.entry.AG;
            this.dosTime = this.entry.XG;
            this.name = this.entry.RV;
            this.nameLength = this.entry.JG;
            this.extraFields = this.entry.DC.FH(this, zip64);
            this.extraLength = this.extraFields.UH;
            this.descriptor = new KMW();
            this.headerLength = this.NL;
            this.modified = true;
        }
        /// <summary>
        /// Records the final CRC and lengths after the data is written. The header size must not
        /// change, because data may already follow it.
        /// </summary>
        public void CW()
        {
            this.crc32 = this.entry.OG;
            this.compressedLength = this.entry.FC;
            this.uncompressedLength = this.entry.AC;
            var zip64Field = this.extraFields.GH;
            if (zip64Field != null)
            {
                zip64Field.QH = new long?(this.entry.FC);
                zip64Field.YH = new long?(this.entry.AC);
            }
            else if (this.entry.FC >= 4294967295L || this.entry.AC >= 4294967295L)
            {
                if (this.extraFields.LH == null || this.extraFields.LH.U != 20)
                {
                    throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);
                }
                this.extraFields.JH();
                this.extraFields.XH();
                this.extraFields.GH.QH = new long?(this.entry.FC);
                this.extraFields.GH.YH = new long?(this.entry.AC);
                this.version = this.entry.BG;
                if ((int)this.extraLength != this.extraFields.UH)
                {
                    throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
                }
            }
            // Only entries flagged with bit 8 get a real descriptor, sized for 64-bit lengths when
            // a zip64 field exists.
            if (((ushort)this.flags & 8) != 0)
            {
                this.descriptor = new KMW(this.extraFields.GH != null, (uint) this.crc32, this.compressedLength, this.uncompressedLength);
            }
        }
        /// <summary>
        /// Writes the descriptor right after the compressed data, at OL. Nothing is written when L
        /// is 0.
        /// </summary>
        public void GW()
        {
            if (this.descriptor.L <= 0)
            {
                return;
            }
            ((Stream)this.entry.PG.N).Seek(this.OL, SeekOrigin.Begin);
            this.descriptor.J(this.entry.PG.N);
        }
        /// <summary>
        /// Rewrites the header in place. This is only allowed when its size is unchanged, so it
        /// cannot overwrite the data that follows.
        /// </summary>
        public void CL()
        {
            if (this.headerLength != (uint)this.NL)
            {
                throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
            }
            ((Stream)this.entry.PG.N).Seek(this.headerOffset, SeekOrigin.Begin);
            this.WriteHeader();
        }
        /// <summary>
        /// Writes the header at a new offset. dataOffset must equal offset plus NL, so that the
        /// header ends exactly where the data begins.
        /// </summary>
        public void GL(long offset, long dataOffset)
        {
            if (offset + (long)((ulong)this.NL) != dataOffset)
            {
                throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
            }
            this.headerOffset = offset;
            this.headerLength = this.NL;
            ((Stream)this.entry.PG.N).Seek(offset, SeekOrigin.Begin);
            this.WriteHeader();
        }
        /// <summary>
        /// Serialises the header in the same field order PW reads. Both length checks ensure the
        /// byte counts written match nameLength and extraLength.
        /// </summary>
        private void WriteHeader()
        {
            if ((int)this.nameLength != this.NameBytes.Length)
            {
                throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
            }
            if ((int)this.extraLength != this.extraFields.UH)
            {
                throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
            }
            ZUW stream = this.entry.PG.N;
            stream.HA(67324752u);
            stream.PA((ushort)this.version);
            stream.PA((ushort)this.flags);
            stream.PA((ushort)this.method);
            stream.HA(this.dosTime);
            // With the descriptor flag, the CRC and both lengths are written as zeros, and the
            // real values go into the descriptor.
            if (((ushort)this.flags & 8) > 0)
            {
                stream.HA(0u);
                stream.HA(0u);
                stream.HA(0u);
            }
            else
            {
                stream.HA(this.crc32);
                stream.HA(this.StoredCompressedLength);
                stream.HA(this.StoredUncompressedLength);
            }
            stream.PA(this.nameLength);
            stream.PA(this.extraLength);
            ((Stream)stream).Write(this.NameBytes, 0, (int)this.nameLength);
            if (this.extraLength > 0)
            {
                this.extraFields.MH(stream);
            }
            this.modified = false;
        }

        public override string ToString()
        {
            return this.RV;
        }

        /// <summary>
        /// The local header reports MC as false. The offset (NC) and disk number (XC) members
        /// throw, because a local header has neither.
        /// </summary>
        bool QRW.MC
        {
            get
            {
                return false;
            }
        }
        uint QRW.FC
        {
            get
            {
                return this.StoredCompressedLength;
            }
        }
        uint QRW.AC
        {
            get
            {
                return this.StoredUncompressedLength;
            }
        }
        uint QRW.NC
        {
            get
            {
                throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError);
            }
        }
        ushort QRW.XC
        {
            get
            {
                throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError);
            }
        }

        /// <summary>
        /// Adopts new extra fields through AH and recomputes extraLength and headerLength from
        /// them. The stored header must be consistent first. Zip20-encrypted entries gain bit 8,
        /// and every entry gains bit 1.
        /// </summary>
        public void HL(UMW newExtraFields)
        {
            if (this.headerLength != (uint)this.NL)
            {
                throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
            }
            if (this.entry.UG == EncryptionAlgorithm.Zip20)
            {
                this.flags |= MMW.M;
            }
            this.flags |= MMW.C;
            this.method = this.entry.AG;
            this.extraFields.AH(newExtraFields);
            this.extraLength = this.extraFields.UH;
            this.headerLength = this.NL;
        }
    }
}
