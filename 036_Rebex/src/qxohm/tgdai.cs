/*
 * Parses, edits and rebuilds the extra data area of a ZIP item header, which is a run of records
 * that each start with a 16-bit tag and a 16-bit data size. The tgdai constructor reads the raw
 * bytes once. It hands each recognised tag to a nested bactl subclass, which decodes the values
 * and remembers where its record sits in the shared buffer, and it wraps all other records in
 * ouqrz. Edits go through property setters or tgdai methods; these adjust the running bufferLength
 * and set bufferInvalid. The next robtg or zyonz call rebuilds the buffer: changed records are
 * re-serialized and unchanged ones are copied byte for byte from their recorded offsets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Zip;

namespace qxohm {
    /// <summary>
    /// Holds one item's extra data buffer plus decoded views of up to six known record kinds.
    /// Buffer and members must stay consistent, because unchanged members are copied out of the
    /// buffer at their own offsets.
    /// </summary>
    internal class tgdai {

        // Header Tags
        private const ushort Zip64Tag = 1;
        private const ushort NtfsTag = 10;
        private const ushort AesTag = 0x9901;
        private const ushort UnixTag = 0x756E;
        /// <summary>
        /// A record with this tag is kept as an alignment field only when rwvhw recognises its
        /// content; otherwise the constructor stores it as an unknown record.
        /// </summary>
        private const ushort AlignmentTag = 0x5852;
        private const ushort StrongEncryptionTag = 0x0017;

        /// <summary>
        /// Header this extra data belongs to; members read its vcppy flag, its size fields and its
        /// aeqpj text encoding while parsing and editing.
        /// </summary>
        private bxfmm fileHeader;
        /// <summary>
        /// Last parsed or rebuilt bytes. Members whose akmly flag is clear are copied from here at
        /// their cvxse offset, so this array must not be replaced until every such copy has been
        /// made.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// Target size of the next rebuild. Every add, remove or resize of a member adjusts it by
        /// that member's oqomk change, so it should equal the sum of all member and unknown record
        /// lengths; Invalidate allocates exactly this many bytes.
        /// </summary>
        private ushort bufferLength;
        /// <summary>
        /// Set by any edit. Invalidate rebuilds only while it is set, and clears it first.
        /// </summary>
        private bool bufferInvalid = false;

        /// <summary>
        /// Records with tags the class does not decode, kept in parse order and copied back
        /// unchanged after the known members.
        /// </summary>
        private List<ouqrz> unknown;
        /// <summary>
        /// Fixed slots: 0 AES, 1 NTFS, 2 Zip64, 3 Unix, 4 alignment, 5 strong encryption.
        /// Invalidate writes members in slot order, so a rebuilt buffer lists them in this order
        /// whatever their order in the parsed data.
        /// </summary>
        private bactl[] members;

        // well known fields
        public hjrox ewhbq {
            get => members[0] as hjrox;
            set => members[0] = value;
        }

        public ychhl qthzg {
            get => members[1] as ychhl;
            set => members[1] = value;
        }

        public ypjzv jenum {
            get => members[2] as ypjzv;
            set => members[2] = value;
        }

        public ojddf ymiub {
            get => members[3] as ojddf;
            set => members[3] = value;
        }

        public rwvhw qvrwi {
            get => members[4] as rwvhw;
            set => members[4] = value;
        }

        public yfqei snrsm {
            get => members[5] as yfqei;
            set => members[5] = value;
        }

        /// <summary>
        /// Length the next rebuild will produce; it can differ from the current buffer's size until
        /// robtg or zyonz runs Invalidate.
        /// </summary>
        public ushort cuqaz => bufferLength;

        // constructors

        private tgdai(bxfmm fileHeader, ushort length) {
            // Shared by all constructors: allocates a buffer of the given length and six empty
            // member slots.
            this.fileHeader = fileHeader;
            bufferLength = length;
            buffer = new byte[length];
            unknown = new List<ouqrz>();
            members = new bactl[6];
        }

        /// <summary>
        /// Starts an empty extra data area with no records, for building a header from scratch.
        /// </summary>
        public tgdai(bxfmm fileHeader) : this(fileHeader, 0) {
        }

        /// <summary>
        /// Reads length bytes from the stream and splits them into records. Each member constructor
        /// gets pos just after the 4-byte record header, together with the data size, and advances
        /// pos past that record's data before the loop continues.
        /// </summary>
        public tgdai(bxfmm fileHeader, jfvhr stream, ushort length) : this(fileHeader, length) {
            // Zero-length extra data leaves the buffer empty and every slot null.
            if (length is 0)
                return;
            stream.sfoov(buffer, 0, length);

            int pos = 0;
            while (pos < length) {
                // A record needs at least its 4-byte tag and size header; fewer trailing bytes
                // mean the data is cut off.
                if (pos + 4 > length)
                    throw new lgvsq("Invalid or corrupted ZIP archive.",
                        new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                ushort tag = fhmyg.hzuyd(buffer, ref pos);
                ushort size = fhmyg.hzuyd(buffer, ref pos);

                // The declared data size must fit in what remains. For example, with length 20 and
                // pos 16 after a header, any size above 4 is rejected.
                if (pos + size > length)
                    throw new lgvsq("Invalid or corrupted ZIP archive.",
                        new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                // Each known tag assigns its slot, so if the same known tag appears twice only the
                // last record of that kind is kept as a member.
                switch (tag) {
                    case Zip64Tag:
                        jenum = new ypjzv(this, ref pos, size);
                        break;

                    case NtfsTag:
                        qthzg = new ychhl(this, ref pos, size);
                        break;

                    case AesTag:
                        ewhbq = new hjrox(this, ref pos, size);
                        break;

                    case StrongEncryptionTag:
                        snrsm = new yfqei(this, ref pos, size);
                        break;

                    case UnixTag:
                        // Also passes the bytes left after this record's header, which ojddf uses
                        // to decide whether the declared size leaves out its CRC field.
                        ymiub = new ojddf(this, ref pos, size, length - pos);
                        break;

                    case AlignmentTag:
                        // Remembers where the data starts, so a record that rwvhw rejects can be
                        // re-read from the same point as an unknown record.
                        int tmp = pos;
                        qvrwi = new rwvhw(this, ref pos, size);
                        if (qvrwi.zpqjs)
                            break;

                        // A rejected alignment record leaves the slot empty and is kept byte for
                        // byte instead.
                        qvrwi = null;
                        pos = tmp;
                        unknown.Add(new ouqrz(this, ref pos, size));
                        break;

                    default:
                        unknown.Add(new ouqrz(this, ref pos, size));
                        break;
                }
            }
        }

        // methods

        private void Invalidate() {
            // Rebuilds the buffer from the members only when an edit has set bufferInvalid;
            // otherwise the current buffer already matches them.
            if (bufferInvalid)
                bufferInvalid = false;
            else
                return;

            // A fresh array is zero-filled. The alignment, AES and strong encryption writers rely
            // on this for bytes they skip over rather than write.
            byte[] newBuffer = new byte[bufferLength];
            int pos = 0;

            for (int i = 0; i < members.Length; i++) {
                if (members[i] is not null) {
                    // Changed members serialize their current values through iyjbv, while
                    // unchanged ones copy their old bytes from the current buffer with qxven. Both
                    // paths move the member's cvxse to its new position.
                    if (members[i].akmly)
                        members[i].iyjbv(newBuffer, ref pos);
                    else
                        members[i].qxven(newBuffer, ref pos);
                }
            }

            // Unknown records go last, after every known member, regardless of where they appeared
            // when parsed.
            for (int i = 0; i < unknown.Count; i++)
                unknown[i].qxven(newBuffer, ref pos);

            // Swapped in only after both loops, because every qxven call above reads from the old
            // buffer.
            buffer = newBuffer;
        }

        /// <summary>
        /// Returns the internal array itself after any pending rebuild. A later edit followed by a
        /// rebuild replaces the array rather than changing this one.
        /// </summary>
        public byte[] robtg() {
            Invalidate();
            return buffer;
        }

        /// <summary>
        /// Brings the buffer up to date and writes all of it to the stream through its Stream view.
        /// </summary>
        public void zyonz(jfvhr stream) {
            Invalidate();
            ((Stream)stream).Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Builds a separate extra data area for another file header from selected parts of this
        /// one: the Zip64 sizes (not the header offset or disk start), the AES record and, when
        /// aesEnabled, a fresh alignment record. NTFS, Unix, strong encryption and unknown records
        /// are not carried over. The result starts with an empty buffer and has bufferInvalid set
        /// whenever anything was added, so its first robtg serializes every member.
        /// </summary>
        public tgdai mamvp(bxfmm fileHeader, bool aesEnabled) {
            tgdai newHeader = new tgdai(fileHeader, 0);

            if (jenum != null) {
                // lhrbd yields null when this Zip64 record holds neither size, and then nothing is
                // added.
                newHeader.jenum = jenum.lhrbd(newHeader);
                if (newHeader.jenum != null) {
                    // The new header's length grows by each added member's full record length, for
                    // example 20 for a Zip64 record with both sizes.
                    newHeader.bufferLength += newHeader.jenum.oqomk;
                    newHeader.bufferInvalid = true;
                }
            }

            if (ewhbq != null) {
                // The new header gets its own AES member built from this one's values, so
                // neither header moves the other's offset.
                newHeader.ewhbq = new hjrox(newHeader, ewhbq.bmjda, ewhbq.vheqw, ewhbq.chjph);
                newHeader.bufferLength += newHeader.ewhbq.oqomk;
                newHeader.bufferInvalid = true;
            }

            if (aesEnabled) {
                // karcd produces a 20-byte record, so bufferLength grows by 20.
                newHeader.qvrwi = rwvhw.karcd(newHeader);
                newHeader.bufferLength += newHeader.qvrwi.oqomk;
                newHeader.bufferInvalid = true;
            }

            return newHeader;
        }

        /// <summary>
        /// Replaces this header's AES record with a copy of the one in aes, or removes it if aes
        /// has none. bufferLength loses the old record's length and gains the new one's.
        /// </summary>
        public void yrzqp(tgdai aes) {
            if (ewhbq is not null) {
                bufferLength -= ewhbq.oqomk;
                ewhbq = null;
            }

            if (aes.ewhbq is not null) {
                hjrox from = aes.ewhbq;
                ewhbq = new hjrox(this, from.bmjda, from.vheqw, from.chjph);
                bufferLength += ewhbq.oqomk;
            }

            // Set even when neither header had an AES record, which then only forces a rebuild of
            // unchanged data.
            bufferInvalid = true;
        }


        /// <summary>
        /// Adds an NTFS record with room for all three times (36 bytes) and schedules a rebuild.
        /// </summary>
        public void fnmkr() {
            qthzg = new ychhl(this);
            bufferLength += qthzg.oqomk;
            bufferInvalid = true;
        }


        /// <summary>
        /// Adds a Zip64 record that holds no values yet (4 bytes); its property setters then grow
        /// it through Recalculate.
        /// </summary>
        public void tqbde() {
            jenum = new ypjzv(this);
            bufferLength += jenum.oqomk;
            bufferInvalid = true;
        }

        /// <summary>
        /// Adds the 20-byte alignment record built by karcd.
        /// </summary>
        public void vesvi() {
            qvrwi = rwvhw.karcd(this);
            bufferLength += qvrwi.oqomk;
            bufferInvalid = true;
        }

        /// <summary>
        /// Removes the alignment record. The slot must hold one, because its length is read before
        /// the slot is cleared.
        /// </summary>
        public void mxwxy() {
            bufferLength -= qvrwi.oqomk;
            qvrwi = null;
            bufferInvalid = true;
        }


        
        /// <summary>
        /// Adds an 11-byte AES record with the given algorithm, vendor version and compression
        /// method; the rovyl algorithm adds nothing.
        /// </summary>
        public void onfbn(buxvf algorithm, int version, wakvm method) {
            if (algorithm is buxvf.rovyl) // None
                return;

            ewhbq = new hjrox(this, algorithm, version, method);
            bufferLength += ewhbq.oqomk;
            bufferInvalid = true;
        }

        /// <summary>
        /// Base for a decoded record. It tracks the record's place in the owner's buffer and
        /// whether the record must be re-serialized, which is how Invalidate chooses between
        /// copying and writing.
        /// </summary>
        public abstract class bactl {
            protected tgdai owner;
            /// <summary>
            /// Offset in the owner's buffer where this record's 4-byte header starts. Parse
            /// constructors pass offset - 4 because they receive the position after the header.
            /// </summary>
            public int cvxse;
            /// <summary>
            /// Full record length including the 4-byte header, so the data size written into the
            /// header is oqomk - 4.
            /// </summary>
            public ushort oqomk;
            /// <summary>
            /// Changed flag: set by creation constructors and setters, and cleared by iyjbv once
            /// the record has been written.
            /// </summary>
            public bool akmly;

            public bactl(tgdai owner, int offset, ushort length, bool changed) {
                this.owner = owner;
                this.cvxse = offset;
                this.oqomk = length;
                this.akmly = changed;
            }

            /// <summary>
            /// Writes the record from its decoded values at pos, records the new start in cvxse and
            /// leaves pos after the record.
            /// </summary>
            public abstract void iyjbv(byte[] buffer, ref int pos);

            /// <summary>
            /// Copies oqomk bytes from the owner's current buffer at cvxse, then moves cvxse to the
            /// copy's position so that later reads use the buffer Invalidate is about to install.
            /// </summary>
            public virtual void qxven(byte[] buffer, ref int pos) {
                Array.Copy(owner.buffer, cvxse, buffer, pos, oqomk);
                cvxse = pos;
                pos += oqomk;
            }
        }

        /// <summary>
        /// Opaque record with an undecoded tag, held only as a byte range in the owner's buffer.
        /// </summary>
        public class ouqrz : bactl {
            /// <summary>
            /// Receives offset after the header; the stored range widens by 4 to include the
            /// header, and offset jumps past the data. For example, offset 10 with length 6 stores
            /// start 6 and length 10, and leaves offset at 16.
            /// </summary>
            public ouqrz(tgdai owner, ref int offset, ushort length) : base(owner, offset - 4, (ushort)(length + 4), false) {
                offset += length;
            }

            /// <summary>
            /// Opaque records are created unchanged and their owners call qxven on them, so they
            /// are only ever written by copying.
            /// </summary>
            public override void iyjbv(byte[] buffer, ref int pos) {
                throw new lgvsq("Cannot perform operation on FieldUnknown.", iollm.jwxns);
            }
        }

        /// <summary>
        /// Zip64 record with an optional 64-bit uncompressed size, compressed size and header
        /// offset, and an optional 32-bit disk start, written in that order for whichever values
        /// are present.
        /// </summary>
        public class ypjzv : bactl {

            private long? uncompressedSize;
            public long? rexly {
                get => uncompressedSize;
                set {
                    // Each setter marks both this record and its owner for rewrite before storing
                    // the value and resizing; assigning null removes that value's 8 bytes.
                    akmly = owner.bufferInvalid = true;
                    uncompressedSize = value;
                    Recalculate();
                }
            }


            private long? compressedSize;
            public long? lfbln {
                get => compressedSize;
                set {
                    akmly = owner.bufferInvalid = true;

                    compressedSize = value;
                    Recalculate();
                }
            }


            private long? headerOffset;
            public long? dnmpx {
                get => headerOffset;
                set {
                    akmly = owner.bufferInvalid = true;

                    headerOffset = value;
                    Recalculate();
                }
            }

            private uint? diskStart;
            public uint? dqxif => diskStart;

            /// <summary>
            /// Computes the record length from which values are present: 4 for the header, 8 per
            /// 64-bit value and 4 for the disk start, so both sizes alone give 20. The owner's
            /// bufferLength moves by the same difference as this record.
            /// </summary>
            private void Recalculate() {
                ushort required = 4;

                if (uncompressedSize.HasValue)
                    required += 8;


                if (compressedSize.HasValue)
                    required += 8;

                if (headerOffset.HasValue)
                    required += 8;

                if (diskStart.HasValue)
                    required += 4;

                owner.bufferLength -= oqomk;
                owner.bufferLength += required;
                oqomk = required;


            }

            /// <summary>
            /// Used for new records, which start changed at offset 0 with the given length; a
            /// length of 4 means header only.
            /// </summary>
            private ypjzv(tgdai owner, ushort length) : base(owner, 0, length, true) { }

            public ypjzv(tgdai owner) : this(owner, 4) { }

            /// <summary>
            /// Parses the data. With vcppy set, lengths 28, 24 and 4 are read as fixed layouts, and
            /// any other length is read field by field for each header value holding the all-ones
            /// value (0xFFFFFFFF, or 0xFFFF for rbmzq). Without vcppy only lengths 16 and 8 are
            /// accepted. Data that is not fully consumed is rejected.
            /// </summary>
            public ypjzv(tgdai owner, ref int offset, ushort length) : base(owner, offset - 4, (ushort)(length + 4), false) {

                bxfmm fileHeader = owner.fileHeader;

                // An empty Zip64 record is accepted and holds no values.
                if (length == 0)
                    return;

                byte[] buffer = owner.buffer;

                if (fileHeader.vcppy) {
                    // 28 bytes hold three 64-bit values and the 32-bit disk start; 24 bytes drop
                    // the disk start; 4 bytes hold the disk start alone.
                    if (length == 28) {
                        uncompressedSize = fhmyg.erdts(buffer, ref offset);
                        compressedSize = fhmyg.erdts(buffer, ref offset);
                        headerOffset = fhmyg.erdts(buffer, ref offset);
                        diskStart = fhmyg.joxhr(buffer, ref offset);

                        return;
                    }

                    if (length == 24) {
                        uncompressedSize = fhmyg.erdts(buffer, ref offset);
                        compressedSize = fhmyg.erdts(buffer, ref offset);
                        headerOffset = fhmyg.erdts(buffer, ref offset);

                        return;
                    }

                    if (length == 4) {
                        diskStart = fhmyg.joxhr(buffer, ref offset);

                        return;
                    }


                    // Values are present only for header fields set to all ones, in this fixed
                    // order, and each needs its bytes to be left. For example, kmytp and azxeb at
                    // all ones with length 16 read two values and leave 0.
                    if (fileHeader.kmytp == 0xFFFFFFFF) {
                        if (length < 8)
                            throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));
                        uncompressedSize = fhmyg.erdts(buffer, ref offset);
                        length -= 8;
                    }

                    if (fileHeader.wmmnf == 0xFFFFFFFF) {
                        if (length < 8)
                            throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));
                        compressedSize = fhmyg.erdts(buffer, ref offset);
                        length -= 8;
                    }

                    if (fileHeader.azxeb == 0xFFFFFFFF) {
                        if (length < 8)
                            throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));
                        headerOffset = fhmyg.erdts(buffer, ref offset);
                        length -= 8;
                    }

                    if (fileHeader.rbmzq == UInt16.MaxValue) {
                        if (length < 4)
                            throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));
                        diskStart = fhmyg.joxhr(buffer, ref offset);
                        length -= 4;
                    }
                } else {
                    // 16 bytes hold both sizes.
                    if (length == 16) {
                        uncompressedSize = fhmyg.erdts(buffer, ref offset);
                        compressedSize = fhmyg.erdts(buffer, ref offset);

                        return;
                    }

                    // A single 64-bit value belongs to whichever of kmytp and wmmnf is all ones.
                    // If both are, it is ambiguous and rejected; if neither is, it must equal one
                    // of them and nothing is stored.
                    if (length == 8) {
                        long tmp = fhmyg.erdts(buffer, ref offset);
                        if (fileHeader.kmytp == 0xFFFFFFFF && fileHeader.wmmnf != 0xFFFFFFFF) {
                            uncompressedSize = tmp;
                            return;
                        } else if (fileHeader.kmytp != 0xFFFFFFFF && fileHeader.wmmnf == 0xFFFFFFFF) {
                            compressedSize = tmp;
                            return;
                        } else if (fileHeader.kmytp == 0xFFFFFFFF && fileHeader.wmmnf == 0xFFFFFFFF) {
                            throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));
                        } else if (fileHeader.kmytp != tmp && fileHeader.wmmnf != tmp) {
                            throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));
                        }

                        return;
                    }
                }

                // Bytes left after the chosen layout, or a length that no branch accepts, mean the
                // record is corrupt.
                if (length != 0)
                    throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));
            }



            /// <summary>
            /// Copies only the two sizes into a new changed record for fileHeader, sized 4 plus 8
            /// per size, and returns null when neither size is present.
            /// </summary>
            public ypjzv lhrbd(tgdai fileHeader) {
                ushort length = 4;
                if (uncompressedSize.HasValue)
                    length += 8;
                if (compressedSize.HasValue)
                    length += 8;

                if (length == 4)
                    return null;

                // The object initializer assigns the fields directly, so Recalculate and the
                // owner's bufferLength are untouched; mamvp adds the length itself.
                return new(fileHeader, length) { uncompressedSize = uncompressedSize, compressedSize = compressedSize };
            }


            /// <summary>
            /// Writes the present values in the same order Recalculate counted them, so the bytes
            /// written match oqomk.
            /// </summary>
            public override void iyjbv(byte[] buffer, ref int pos) {
                cvxse = pos;
                fhmyg.tuiee(Zip64Tag, buffer, ref pos);
                fhmyg.tuiee((ushort)(oqomk - 4), buffer, ref pos);

                if (uncompressedSize.HasValue)
                    fhmyg.jtpkl(uncompressedSize.Value, buffer, ref pos);
                if (compressedSize.HasValue)
                    fhmyg.jtpkl(compressedSize.Value, buffer, ref pos);
                if (headerOffset.HasValue)
                    fhmyg.jtpkl(headerOffset.Value, buffer, ref pos);
                if (diskStart.HasValue)
                    fhmyg.jvlmi(diskStart.Value, buffer, ref pos);

                akmly = false;
            }
        }

        /// <summary>
        /// Alignment record: a fixed signature followed by optional sub-records. Only sub-tag 1 is
        /// understood, and its data is empty padding of emptySpaceLength bytes.
        /// </summary>
        public class rwvhw : bactl {
            /// <summary>
            /// Expected first 4 data bytes; a record whose data starts otherwise is not taken as an
            /// alignment record.
            /// </summary>
            private const uint signature = 0x31786252;
            private const ushort subTag = 0x0001;

            private bool isValid;
            public bool zpqjs {
                get => isValid;
                private set => isValid = value;
            }

            private ushort emptySpaceLength;
            public ushort wghna {
                get => emptySpaceLength;
                // Changing the padding resizes the record and is allowed only when the header's
                // vcppy flag is set. Going from 0 adds the 4-byte sub-record header and going to 0
                // removes it, so 0 to 10 grows the record by 14 and 10 to 6 shrinks it by 4.
                set {
                    if (emptySpaceLength == value)
                        return;

                    if (!owner.fileHeader.vcppy) {
                        throw new lgvsq("Cannot perform operation. Setting EmptySpaceLength is not valid for local headers.", iollm.jwxns);
                    } else {
                        akmly = owner.bufferInvalid = true;

                        int diff = value - emptySpaceLength;

                        if (emptySpaceLength == 0) // growing
                            diff += 4;
                        else if (value == 0) // shrinking
                            diff -= 4;

                        oqomk = (ushort)(oqomk + diff);
                        owner.bufferLength = (ushort)(owner.bufferLength + diff);
                        emptySpaceLength = value;
                    }
                }
            }

            /// <summary>
            /// New 8-byte record: header plus signature, with no padding sub-record yet.
            /// </summary>
            public rwvhw(tgdai owner) : base(owner, 0, 8, true) {
                zpqjs = true;
            }


            /// <summary>
            /// Accepts only data that starts with the signature and is followed by sub-tag 1
            /// sub-records filling the rest exactly. It returns early with zpqjs false on a wrong
            /// signature or sub-tag, so the caller can fall back to an opaque record.
            /// </summary>
            public rwvhw(tgdai owner, ref int offset, ushort length) : base(owner, offset - 4, (ushort)(length + 4), false) {
                byte[] setData = owner.buffer;

                while (length >= 4) {
                    if (!zpqjs) {
                        // The signature is checked once; zpqjs doubles as the flag showing it has
                        // been read.
                        if (signature != fhmyg.joxhr(setData, ref offset))
                            return;
                        zpqjs = true;
                        length -= 4;
                        if (length < 4)
                            break;
                    }

                    ushort subTagT = fhmyg.hzuyd(setData, ref offset);
                    ushort subTagLength = fhmyg.hzuyd(setData, ref offset);

                    length -= 4;
                    // A sub-record longer than what is left is corrupt rather than merely
                    // unrecognised.
                    if (subTagLength > length)
                        throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                    length -= subTagLength;

                    if (subTagT == subTag) {
                        // If there are several padding sub-records, only the last one's length is
                        // kept.
                        emptySpaceLength = subTagLength;
                        offset += subTagLength;
                    } else {
                        zpqjs = false;
                        return;
                    }
                }

                // Leftover bytes too few for a sub-record header end here and are rejected; empty
                // data returns with zpqjs false instead.
                if (length != 0)
                    throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));
            }


            /// <summary>
            /// Builds a record padded to a fixed size: the padding is 16 - 8 = 8 bytes, and the
            /// length grows by the 4-byte sub-record header plus that padding, giving 8 + 4 + 8 =
            /// 20.
            /// </summary>
            public static rwvhw karcd(tgdai fileHeader) {
                rwvhw field = new rwvhw(fileHeader);
                field.emptySpaceLength = (ushort)(16 - field.oqomk);

                field.oqomk += (ushort)(4 + field.emptySpaceLength);

                return field;
            }

            /// <summary>
            /// Writes the header, the signature and, if there is padding, the sub-record header.
            /// The padding bytes are skipped rather than written, so they keep what the target
            /// holds, which is zeros in Invalidate's fresh array.
            /// </summary>
            public override void iyjbv(byte[] buffer, ref int pos) {
                cvxse = pos;
                fhmyg.tuiee(AlignmentTag, buffer, ref pos);
                fhmyg.tuiee((ushort)(oqomk - 4), buffer, ref pos);
                fhmyg.jvlmi(signature, buffer, ref pos);

                if (wghna > 0) {
                    fhmyg.tuiee(subTag, buffer, ref pos);
                    fhmyg.tuiee(wghna, buffer, ref pos);
                    pos += wghna;
                }

                akmly = false;
            }
        }

        /// <summary>
        /// NTFS record: 4 reserved bytes, then sub-records. Sub-tag 1 holds up to three 8-byte file
        /// times in the order last modified, last access, created; any other sub-records are kept
        /// opaque.
        /// </summary>
        public class ychhl : bactl {
            private const ushort subTag = 0x0001;

            private DateTime? lastModified;
            private DateTime? lastAccess;
            private DateTime? created;

            /// <summary>
            /// Byte length of the times sub-record: -1 when it is absent, otherwise 0, 8, 16 or 24.
            /// Through the three flags below, this decides which times exist.
            /// </summary>
            private int timesLength;
            private List<ouqrz> unknowns;

            public bool uxqpo => timesLength >= 8;

            public bool nrvyk => timesLength >= 16;

            public bool czzzs => timesLength >= 24;


            public DateTime? isveb {
                get => lastModified;

                // Without vcppy a time can only be changed if its slot already exists, so the
                // record keeps its size; with vcppy, AddTag widens the record to all three slots.
                // DateTime.MinValue is stored as null, which is written as 0.
                set {
                    if (!owner.fileHeader.vcppy && !uxqpo) {
                        throw new lgvsq("Cannot perform operation. Last modification date is not present.", iollm.jwxns);
                    }

                    akmly = owner.bufferInvalid = true;
                    lastModified = (value == DateTime.MinValue) ? null : value;
                    if (owner.fileHeader.vcppy)
                        AddTag();
                }
            }

            public DateTime? gexdb {
                get => lastAccess;

                set {
                    if (!owner.fileHeader.vcppy && !nrvyk) {
                        throw new lgvsq("Cannot perform operation. Last access date is not present.", iollm.jwxns);
                    }

                    akmly = owner.bufferInvalid = true;
                    lastAccess = (value == DateTime.MinValue) ? null : value;
                    if (owner.fileHeader.vcppy)
                        AddTag();
                }
            }

            public DateTime? xgtrr {
                get => created;

                set {
                    if (!owner.fileHeader.vcppy && !czzzs) {
                        throw new lgvsq("Cannot perform operation. Creation date is not present.", iollm.jwxns);
                    }

                    akmly = owner.bufferInvalid = true;
                    created = (value == DateTime.MinValue) ? null : value;
                    if (owner.fileHeader.vcppy)
                        AddTag();
                }
            }

            /// <summary>
            /// Grows the times sub-record to the full 24 bytes, adding its 4-byte sub-header too
            /// when it was absent: from -1 the record grows by 28, from 8 by 16.
            /// </summary>
            private void AddTag() {
                if (timesLength != 24) {
                    int diff = timesLength < 0 ? 28 : 24 - timesLength;
                    oqomk += (ushort)diff;
                    owner.bufferLength += (ushort)diff;
                    timesLength = 24;
                }
            }

            /// <summary>
            /// Creates a new NTFS extra field for saving.
            /// </summary>
            /// <param name="owner">Header that owns this extra field.</param>
            public ychhl(tgdai owner) : base(owner, 0, 36, true) {
                // 36 bytes: a 4-byte header, 4 reserved bytes, a 4-byte sub-record header and
                // three 8-byte times.
                timesLength = 24;
            }

            /// <summary>
            /// Deserializes the NTFS extra field.
            /// </summary>
            /// <param name="owner">Header that owns this extra field.</param>
            /// <param name="offset">An offset in the owner's <see cref="tgdai.buffer"/> where deserialization should start and the offset is updated at the end.</param>
            /// <param name="length">Length of the remaining extra data item.</param>
            public ychhl(tgdai owner, ref int offset, ushort length) : base(owner, offset - 4, (ushort)(length + 4), false) {
                // Walks the sub-records between the reserved bytes and the end of this record's
                // data, checking each header and size against that end.
                byte[] setData = owner.buffer;
                int offsetEnd = offset + length;
                // The 4 reserved bytes are mandatory.
                if (length < 4)
                    throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                // The reserved bytes are skipped and not kept; iyjbv writes zeros in their place.
                offset += 4;

                // Stays -1 when no times sub-record is found.
                timesLength = -1;

                while (offset < offsetEnd) {
                    if (offset + 4 > offsetEnd)
                        throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                    ushort tag2 = fhmyg.hzuyd(setData, ref offset);
                    ushort lenght2 = fhmyg.hzuyd(setData, ref offset);

                    if (offset + lenght2 > offsetEnd)
                        throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                    if (tag2 == subTag) {
                        timesLength = lenght2;
                        // The times sub-record may hold 0, 8, 16 or 24 bytes; anything else, such
                        // as 12, is corrupt.
                        if (lenght2 > 24 || ((lenght2 & 0x07) != 0))
                            throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                        if (uxqpo)
                            lastModified = ReadDateTime(setData, ref offset);

                        if (nrvyk)
                            lastAccess = ReadDateTime(setData, ref offset);

                        if (czzzs)
                            created = ReadDateTime(setData, ref offset);
                    } else {
                        // Other sub-records become opaque ranges in the owner's buffer, which is
                        // why qxven must shift their offsets when this record is copied.
                        unknowns ??= new();
                        unknowns.Add(new ouqrz(owner, ref offset, lenght2));
                    }
                }
            }

            /// <summary>
            /// A stored 0 means the time is unset; other values are file-time ticks converted to a
            /// local DateTime.
            /// </summary>
            private static DateTime? ReadDateTime(byte[] buffer, ref int pos) {
                long time = fhmyg.erdts(buffer, ref pos);
                return time == 0 ? null : DateTime.FromFileTime(time);
            }

            /// <summary>
            /// Copying moves this record by shift bytes, so the nested opaque ranges move by the
            /// same amount. For example, a record copied from offset 20 to 8 moves each nested
            /// start back by 12, keeping them valid for a later iyjbv on the new buffer.
            /// </summary>
            public override void qxven(byte[] buffer, ref int pos) {
                int shift = pos - cvxse;
                if (unknowns != null) {
                    for (int i = 0; i < unknowns.Count; i++) {
                        unknowns[i].cvxse += shift;
                    }
                }
                base.qxven(buffer, ref pos);
            }

            /// <summary>
            /// Writes the header, zero reserved bytes, the times sub-record when it has any slots,
            /// and then copies the nested opaque sub-records from the current buffer.
            /// </summary>
            public override void iyjbv(byte[] buffer, ref int pos) {
                cvxse = pos;

                fhmyg.tuiee(NtfsTag, buffer, ref pos);
                fhmyg.tuiee((ushort)(oqomk - 4), buffer, ref pos);
                fhmyg.jvlmi(0, buffer, ref pos);

                // A timesLength of -1 writes no times sub-record; otherwise the slot flags write
                // each present time in order.
                if (timesLength > 0) {
                    fhmyg.tuiee(subTag, buffer, ref pos);
                    fhmyg.tuiee((ushort)timesLength, buffer, ref pos);


                    if (uxqpo)
                        WriteDateTime(lastModified, buffer, ref pos);

                    if (nrvyk)
                        WriteDateTime(lastAccess, buffer, ref pos);

                    if (czzzs)
                        WriteDateTime(created, buffer, ref pos);
                }

                if (unknowns != null) {
                    for (int i = 0; i < unknowns.Count; i++) {
                        unknowns[i].qxven(buffer, ref pos);
                    }
                }

                akmly = false;
            }

            /// <summary>
            /// Unset times, including DateTime.MinValue, are written as 0 so that they read back as
            /// null.
            /// </summary>
            private static void WriteDateTime(DateTime? time, byte[] buffer, ref int pos) {
                if (time != null && time.Value != DateTime.MinValue) {
                    DateTime t = time.Value;
                    fhmyg.jtpkl(t.ToFileTime(), buffer, ref pos);
                } else {
                    fhmyg.jtpkl(0, buffer, ref pos);
                }
            }
        }

        /// <summary>
        /// Strong encryption record: the first 8 data bytes hold format, algorithm id, bit length
        /// and flags, and any bytes after them are kept as they were.
        /// </summary>
        public class yfqei : bactl {
            private buxvf algorithm;
            public buxvf tccco {
                get => algorithm;
                private set => algorithm = value;
            }

            private cngxv flags;
            public cngxv hzwne {
                get => flags;
                private set => flags = value;
            }


            private int bitLength;
            public int xcohq {
                get => bitLength;
                private set => bitLength = value;
            }

            // Constructors

            private yfqei(tgdai owner, ushort length) : base(owner, 0, length, true) { }

            /// <summary>
            /// Needs the 8 decoded bytes; the rest of the data is skipped through offset rather
            /// than parsed.
            /// </summary>
            public yfqei(tgdai owner, ref int offset, ushort length) : base(owner, offset - 4, (ushort)(length + 4), false) {
                if (length < 8)
                    throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                byte[] setData = owner.buffer;
                // The format value is read past but not stored.
                fhmyg.hzuyd(setData, ref offset); // Format
                // Algorithm ids other than the three recognised ones map to buxvf.lhtyh.
                switch ((zhgsp)fhmyg.hzuyd(setData, ref offset)) {
                    case zhgsp.vhkug:
                        tccco = buxvf.oqhpl;
                        break;

                    case zhgsp.aqaom:
                        tccco = buxvf.drqgh;
                        break;

                    case zhgsp.riotm:
                        tccco = buxvf.tbccp;
                        break;

                    default:
                        tccco = buxvf.lhtyh;
                        break;
                }

                xcohq = fhmyg.hzuyd(setData, ref offset);
                hzwne = (cngxv)fhmyg.hzuyd(setData, ref offset);

                offset += (length - 8);
            }

            // Methods

            public override void iyjbv(byte[] buffer, ref int pos) {
                // Before cvxse moves, copies the bytes that follow the 8 decoded ones from the
                // record's old place to the same place in the target. The length check skips this
                // when cvxse and oqomk do not describe a range inside the old buffer.
                if (owner.buffer.Length >= this.cvxse + this.oqomk) {
                    Array.Copy(owner.buffer, this.cvxse + 4 + 8, buffer, pos + 4 + 8, this.oqomk - 4 - 8); //preserve unknown
                }

                cvxse = pos;
                fhmyg.tuiee(StrongEncryptionTag, buffer, ref pos);
                fhmyg.tuiee((ushort)(oqomk - 4), buffer, ref pos);
                // The format is written as 2, whatever was read.
                fhmyg.tuiee(2, buffer, ref pos);
                fhmyg.tuiee((ushort)tccco, buffer, ref pos);
                fhmyg.tuiee((ushort)xcohq, buffer, ref pos);
                fhmyg.tuiee((ushort)hzwne, buffer, ref pos);

                // Jumps past the preserved tail so that pos ends at the record's end.
                pos = cvxse + oqomk;

                akmly = false;
            }
        }

        /// <summary>
        /// AES record: 7 data bytes of vendor version, vendor id, a key size byte and the
        /// compression method; any extra bytes are preserved on rewrite.
        /// </summary>
        public class hjrox : bactl {
            private const ushort vendorId = 0x4541;

            private ushort vendorVersion;
            public ushort vheqw {
                get => vendorVersion;
            }

            private buxvf encryptionAlgorithm;
            public buxvf bmjda {
                get => encryptionAlgorithm;
            }

            private wakvm compressionMethod;
            public wakvm chjph {
                get => compressionMethod;
            }

            private hjrox(tgdai owner, ushort length) : base(owner, 0, length, true) { }

            /// <summary>
            /// 11 bytes: a 4-byte header plus 7 data bytes.
            /// </summary>
            public hjrox(tgdai owner, buxvf algorithm, int version, wakvm method) : this(owner, 11) {
                this.encryptionAlgorithm = algorithm;
                this.vendorVersion = (ushort)version;
                this.compressionMethod = method;
            }

            /// <summary>
            /// Rejects data shorter than the 7 decoded bytes. The algorithm is set from the key
            /// size only when the vendor id matches; otherwise it keeps its default.
            /// </summary>
            public hjrox(tgdai owner, ref int offset, ushort length) : base(owner, offset - 4, (ushort)(length + 4), false) {
                if (length < 7)
                    throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                byte[] setData = owner.buffer;
                vendorVersion = fhmyg.hzuyd(setData, ref offset);
                ushort tag = fhmyg.hzuyd(setData, ref offset);

                // A key size byte of 1, 2 or 3 maps to one of three algorithms; any other value
                // gives buxvf.lhtyh.
                byte keySize = setData[offset++]; // keySize

                if (tag == vendorId) {
                    switch (keySize) {
                        case 1:
                            encryptionAlgorithm = buxvf.oqhpl;
                            break;

                        case 2:
                            encryptionAlgorithm = buxvf.drqgh;
                            break;

                        case 3:
                            encryptionAlgorithm = buxvf.tbccp;
                            break;

                        default:
                            encryptionAlgorithm = buxvf.lhtyh;
                            break;
                    }
                }
                compressionMethod = (wakvm)fhmyg.hzuyd(setData, ref offset);

                // Skips any bytes beyond the 7 decoded ones.
                offset += (length - 7);
            }

            public override void iyjbv(byte[] buffer, ref int pos) {
                // As in yfqei, copies the bytes beyond the decoded ones from the old position
                // before cvxse is reset.
                if (owner.buffer.Length >= cvxse + this.oqomk) {
                    Array.Copy(owner.buffer, cvxse + 4 + 7, buffer, pos + 4 + 7, oqomk - 4 - 7); //preserve unknown
                }

                cvxse = pos;
                fhmyg.tuiee(AesTag, buffer, ref pos);
                fhmyg.tuiee((ushort)(oqomk - 4), buffer, ref pos);
                fhmyg.tuiee(vendorVersion, buffer, ref pos);

                // For the three known algorithms this writes the vendor id and the key size byte.
                // rovyl writes neither, so the compression method follows the version directly.
                // Any other algorithm cannot be written.
                switch (encryptionAlgorithm) {
                    case buxvf.oqhpl:
                        fhmyg.tuiee(vendorId, buffer, ref pos);
                        buffer[pos++] = 1;
                        break;

                    case buxvf.drqgh:
                        fhmyg.tuiee(vendorId, buffer, ref pos);
                        buffer[pos++] = 2;
                        break;

                    case buxvf.tbccp:
                        fhmyg.tuiee(vendorId, buffer, ref pos);
                        buffer[pos++] = 3;
                        break;

                    case buxvf.rovyl:
                        break;

                    default:
                        throw new lgvsq("Cannot perform operation. Invalid encryption algorithm.", iollm.jwxns);
                }

                fhmyg.tuiee((ushort)compressionMethod, buffer, ref pos);

                pos = cvxse + oqomk;

                akmly = false;
            }
        }

        /// <summary>
        /// Unix record: a CRC of the remaining data, then mode, size or device, user id, group id
        /// and an optional symlink path, with 14 fixed bytes before the path.
        /// </summary>
        public class ojddf : bactl {
            /// <summary>
            /// CRC read from, or last written to, the record, stored as the complement of jhqrj's
            /// running value.
            /// </summary>
            uint fieldCrc;
            ushort fileMode;
            uint sizeOrDevice;
            ushort userId;
            ushort groupId;
            string symlinkPath;

            #region Properties

            /// <summary>
            /// Returns the size-or-device value only when swxju.jxfmx accepts the mode, otherwise
            /// null.
            /// </summary>
            public long? mkbxo {
                get {
                    if (!swxju.jxfmx(wvsig))
                        return null;
                    return feorl;
                }
            }

            /// <summary>
            /// Returns the symlink path only when swxju.eqtiz accepts the mode, otherwise null.
            /// </summary>
            public string gqelm {
                get {
                    if (!swxju.eqtiz(wvsig))
                        return null;
                    return kqbog;
                }
            }

            public ushort wvsig {
                get => fileMode;
                private set => fileMode = value;
            }

            public uint feorl {
                get => sizeOrDevice;
                private set => sizeOrDevice = value;
            }

            public ushort ovdyk {
                get => userId;
                private set => userId = value;
            }

            public ushort jawnw {
                get => groupId;
                private set => groupId = value;
            }

            public string kqbog {
                get => symlinkPath;
                private set => symlinkPath = value;
            }
            #endregion

            private ojddf(tgdai owner, ushort length) : base(owner, 0, length, true) { }

            /// Creates unix extra field for saving.
            /// <param name="owner">Header this fields belongs to.</param>
            /// <param name="permissions">Permissions.</param>
            /// <param name="uid">UID.</param>
            /// <param name="gid">GID.</param>
            /// <param name="sizeDev">Size/Device.</param>
            /// <param name="symlink">Symlink path.</param>
            public ojddf(tgdai owner, int permissions, int uid, int gid, int sizeDev, string symlink) : this(owner, (ushort)(18 + owner.fileHeader.aeqpj.GetByteCount(symlink))) {
                // The record length is 18 (header plus fixed fields) plus the symlink's byte count
                // in the header's encoding; a total above 65535 is rejected.
                if (owner.fileHeader.aeqpj.GetByteCount(symlink) + 18 > ushort.MaxValue)
                    throw new lgvsq("Cannot perform operation. Symlink path is too long.", iollm.dadlv);

                // The casts narrow the values, so a uid of 70000 keeps only its low 16 bits, 4464.
                wvsig = (ushort)permissions;
                ovdyk = (ushort)uid;
                jawnw = (ushort)gid;
                feorl = (uint)sizeDev;
                kqbog = symlink;
            }

            /// <summary>
            /// Constructor for the deserialization
            /// <param name="owner">Header this fields belongs to.</param>
            /// <param name="offset">An offset in the owner's <see cref="tgdai.buffer"/> where deserialization should start and the offset is updated at the end.</param>
            /// <param name="length">Length of the remaining extra data item.</param>
            /// </summary>
            public ojddf(tgdai owner, ref int offset, ushort length, int maxLength) : base(owner, offset - 4, (ushort)(length + 4), false) {
                // Start of the data, where the CRC field sits; the CRC covers the bytes after it.
                int end2 = offset;

                byte[] buffer = owner.buffer;


                // The fixed fields are read before the size is validated.
                fieldCrc = fhmyg.joxhr(buffer, ref offset);
                wvsig = fhmyg.hzuyd(buffer, ref offset);
                feorl = fhmyg.joxhr(buffer, ref offset);
                ovdyk = fhmyg.hzuyd(buffer, ref offset);
                jawnw = fhmyg.hzuyd(buffer, ref offset);


                // maxLength is the number of bytes left after this record's header. A record may
                // declare a size that leaves out its 4 CRC bytes, and containsCrc32 says there is
                // room to treat it as 4 bytes longer: size 10 with maxLength 14, or any size with
                // at least 8 bytes to spare.
                bool containsCrc32 = length + 4 == maxLength || !(length + 4 > maxLength - 4);

                // A declared size under 14 cannot hold the fixed fields, so it must exclude the
                // CRC; the record is widened by 4 if there is room and rejected otherwise.
                bool definitelyCrc32 = length < 14;

                if (definitelyCrc32) {
                    if (containsCrc32) {
                        length += 4;
                        oqomk += 4;
                    } else
                        throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));
                }

                // The check runs over the length - 4 bytes after the CRC field, for example 10
                // bytes for a 14-byte record without a symlink.
                jhqrj crc3221 = new();
                crc3221.azefq(buffer, end2 + 4, length - 4);

                // Covers a size that omits the CRC without being under 14. For example, a declared
                // 14 for 18 bytes of data with a 4-byte path fails over 10 bytes, then matches
                // once the next 4 bytes are fed into the same running CRC. Extra bytes are fed
                // only when the size was not already widened and there is room.
                if (fieldCrc != (uint)~crc3221.yoqzp) {
                    /**
                    * If it is not CRC_32 calculation we need to: 
                    * add CRC_32 back, 
                    * recalculate check again,
                    * read file symlink
                    * adjust header length
                    */
                    if (!definitelyCrc32 && containsCrc32)
                        crc3221.azefq(buffer, end2 + length, 4);

                    if (fieldCrc != (uint)~crc3221.yoqzp)
                        throw new lgvsq("Invalid or corrupted ZIP archive. CRC-32 check of the ASi Unix Extra Field failed.", new lgvsq("Corrupted extra field in ZIP item header.", iollm.lohen));

                    length += 4; //Retrospectively add CRC-32 back.
                    oqomk += 4;
                }

                // Bytes beyond the 14 fixed ones are the symlink path in the header's text
                // encoding; without them the path is empty.
                if (length > 14) {
                    kqbog = voyox.tanxs(buffer, ref offset, length - 14, owner.fileHeader.aeqpj);
                } else {
                    kqbog = string.Empty;
                }
            }


            /// <summary>
            /// Writes the header, leaves a 4-byte hole for the CRC, and writes the fixed fields and
            /// symlink bytes. It then computes the CRC over those bytes and fills the hole.
            /// </summary>
            public override void iyjbv(byte[] buffer, ref int pos) {
                cvxse = pos;

                fhmyg.tuiee(UnixTag, buffer, ref pos);
                fhmyg.tuiee((ushort)(oqomk - 4), buffer, ref pos);

                pos += 4;
                int pos2 = pos;

                fhmyg.tuiee(wvsig, buffer, ref pos);
                fhmyg.jvlmi(feorl, buffer, ref pos);
                fhmyg.tuiee(ovdyk, buffer, ref pos);
                fhmyg.tuiee(jawnw, buffer, ref pos);

                jhqrj crc32;

                if (kqbog.Length > 0) {
                    byte[] bytes = owner.fileHeader.aeqpj.GetBytes(kqbog);
                    Array.Copy(bytes, 0, buffer, pos, bytes.Length);
                    pos += bytes.Length;
                }

                crc32 = new();
                crc32.azefq(buffer, pos2, pos - pos2);
                fieldCrc = (uint)~crc32.yoqzp;

                // Steps back to the hole so the CRC lands before the data it covers, while pos
                // stays at the record's end.
                pos2 -= 4;
                fhmyg.jvlmi(fieldCrc, buffer, ref pos2);
                akmly = false;
            }
        }
    }
}
