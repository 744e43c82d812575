/*
 * Parses, edits and re-serializes the extra-field block of a ZIP item header. The stream
 * constructor reads the whole block into a byte array and splits it into records of id, size and
 * data. Records with a known id go to nested VAC subclasses (Zip64, NTFS times, AES, strong
 * encryption, ASi Unix, padding), and every other record is kept as a WAC that is copied byte for
 * byte. Each record remembers its offset B and total length C in the parent's array. An edit sets
 * the record's D flag and the parent's _modified flag and shifts the parent's _length by the
 * change in size. DB calls CB, which lays all records into a new buffer of _length bytes,
 * regenerating changed ones with PB and copying the rest with OB, and then writes the result.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression
{
	// represents central directory/local header extra field

	internal class EBC
	{
		private const ushort Zip64FieldId = 0x0001; // Zip64 extra field
		private const ushort NtfsFieldId = 0x000A; // NTFS extra field
		private const ushort AesFieldId = 0x9901; // AE-x encryption structure
		private const ushort AsiUnixFieldId = 0x756E; // ASi Unix extra field
		private const ushort PaddingFieldId = 0x5852; // empty space extra field
		private const ushort StrongEncryptionFieldId = 0x0017; // Strong Encryption Header

		/// <summary>
		/// The owning header. Field parsers read its BC flag, its EC, DC, FC and GC values to
		/// decide which Zip64 values are present, and its HC encoding for the Unix symlink text.
		/// </summary>
		private UAC _header;
		/// <summary>
		/// Raw block bytes. Every record's B offset points into this array, so CB replaces it only
		/// at the very end, after all records have been copied out of it.
		/// </summary>
		private byte[] _data;
		/// <summary>
		/// Size of the buffer CB allocates. Every add, remove or resize must keep it equal to the
		/// sum of C over all typed and unknown records, or CB writes past or short of the buffer.
		/// </summary>
		private ushort _length;
		/// <summary>
		/// Set by any edit. CB rebuilds _data only while this is true, and clears it first.
		/// </summary>
		private bool _modified;
		/// <summary>
		/// Records with no typed slot, including padding records the padding parser rejected. CB
		/// always writes them after the typed fields.
		/// </summary>
		private System.Collections.Generic.List<WAC> _unknownFields;
		/// <summary>
		/// Six fixed slots, indexed by the properties below: 0 AES (T), 1 NTFS (U), 2 Zip64 (V), 3
		/// Unix (W), 4 padding (Z), 5 strong encryption (AB). CB writes typed fields in slot order,
		/// not in the order they were read.
		/// </summary>
		private VAC[] _fields;

		/// <summary>
		/// Shared constructor that allocates _data at the declared length. The public overload
		/// without a stream passes 0, giving an empty block that records are then added to.
		/// </summary>
		private EBC(UAC header, ushort length)
		{
			this._header = header;
			this._length = length;
			this._data = new byte[length];
			this._unknownFields = new System.Collections.Generic.List<WAC>();
			this._fields = new VAC[6];
		}

		public EBC(UAC header)
			: this(header, 0)
		{
		}

		public EBC(UAC header, RZB stream, ushort length)
			: this(header, length)
		{
			// An empty block reads nothing from the stream and leaves every slot null.
			if (length == 0) return;

			int read = stream.Read(this._data, 0, length);
			// offset walks the block record by record. Each typed constructor receives offset just
			// past the 4-byte id and size header and must leave it at the end of that record's
			// data.
			int offset = 0;
			while (offset < length)
			{
				// A record needs 4 bytes for its id and size, so 1 to 3 trailing bytes count as
				// corruption. Example: length 6 holding an empty record (id, size 0) and then 2
				// stray bytes throws here on the second pass.
				if (offset + 4 > length)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}

				ushort id = LZB.B(this._data, ref offset);
				ushort size = LZB.B(this._data, ref offset); // size
				// The declared size, counted from just after the header, must fit in the block.
				// Example: with length 12 and a record at 0 declaring size 10, offset is 4 and 4 +
				// 10 > 12 throws.
				if (offset + size > length)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}

				// A repeated id overwrites the earlier record in its typed slot, while unknown ids
				// accumulate in the list.
				switch (id)
				{
					case Zip64FieldId:
						this.V = new XAC(this, ref offset, size);
						break;
					case NtfsFieldId:
						this.U = new ZAC(this, ref offset, size);
						break;
					case AesFieldId:
						this.T = new BBC(this, ref offset, size);
						break;
					case StrongEncryptionFieldId:
						this.AB = new ABC(this, ref offset, size);
						break;
					case AsiUnixFieldId:
						// The Unix record also receives the byte count from its data start to the
						// block end, so it can tell whether 4 bytes beyond its declared size
						// exist.
						this.W = new DBC(this, ref offset, size, length - offset);
						break;
					case PaddingFieldId:
						// The padding parser may advance offset part way before rejecting the
						// record, so start keeps the data start for rewinding. The WAC constructor
						// then steps back over the header itself and skips size bytes.
						int start = offset;
						this.Z = new YAC(this, ref offset, size);
						if (!this.Z.IsValid)
						{
							this.Z = null;
							offset = start;
							this._unknownFields.Add(new WAC(this, ref offset, size));
						}
						break;
					default:
						this._unknownFields.Add(new WAC(this, ref offset, size));
						break;
				}
			}
		}

		/// <summary>
		/// Each accessor casts its slot, so a slot holding another type reads as null. Setters only
		/// replace the slot and leave _length and _modified for the caller to adjust.
		/// </summary>
		public BBC T
		{
			get { return this._fields[0] as BBC; }
			set { this._fields[0] = value; }
		}

		public ZAC U
		{
			get { return this._fields[1] as ZAC; }
			set { this._fields[1] = value; }
		}

		public XAC V
		{
			get { return this._fields[2] as XAC; }
			set { this._fields[2] = value; }
		}

		public DBC W
		{
			get { return this._fields[3] as DBC; }
			set { this._fields[3] = value; }
		}

		public YAC Z
		{
			get { return this._fields[4] as YAC; }
			set { this._fields[4] = value; }
		}

		public ABC AB
		{
			get { return this._fields[5] as ABC; }
			set { this._fields[5] = value; }
		}

		/// <summary>
		/// Reflects pending edits, so until DB runs it can differ from the length of the bytes last
		/// read.
		/// </summary>
		public ushort BB
		{
			get { return this._length; }
		} // total length in bytes

		// recomputes the Extra header data block

		private void CB()
		{
			// Recomputes the block only when edited. Records with D set are regenerated by PB. The
			// others are copied from the old array by OB, which also moves their B to the new
			// position, so B stays valid once _data is swapped at the end.
			if (this._modified) this._modified = false; else return;

			byte[] buffer = new byte[this._length];

			int offset = 0;
			for (int i = 0; i < this._fields.Length; i++)
			{
				if (this._fields[i] == null) continue;
				if (this._fields[i].D) this._fields[i].PB(buffer, ref offset); else this._fields[i].OB(buffer, ref offset);
			}
			// Unknown records come last, in the order they were read.
			int j = 0;
			while (j < this._unknownFields.Count)
			{
				this._unknownFields[j].OB(buffer, ref offset);
				j++;
			}

			this._data = buffer;
		}

		public void DB(RZB stream)
		{
			// CB must run first so that pending edits reach _data. An unedited block writes back
			// exactly the bytes it was read from.
			this.CB();

			// write Extra to storage
			stream.Write(this._data, 0, this._data.Length);
		}

		public EBC EB(UAC header, bool addPadding)
		{
			// Builds a fresh block for another header from this one. Only the Zip64 sizes, the AES
			// record and optional padding carry over; each one's length is added to _length, and
			// _modified is set so that CB generates it.
			EBC extra = new EBC(header, 0);

			if (this.V != null)
			{
				// VB keeps only the original and compressed sizes and returns null when neither is
				// present, in which case no Zip64 record is added.
				extra.V = this.V.VB(extra);
				if (extra.V != null) { extra._length += extra.V.C; extra._modified = true; }
			}
			if (this.T != null)
			{
				// The AES field is rebuilt with the new block as its parent rather than shared with
				// the source.
				extra.T = new BBC(extra, this.T.IC, this.T.HC, this.T.JC);
				extra._length += extra.T.C; extra._modified = true;
			}
			// the caller of this function shall then take care of moving central directory extra content verbatim (unknowns)
			if (addPadding)
			{
				// XB yields a 20-byte padding record.
				extra.Z = YAC.XB(extra);
				extra._length += extra.Z.C; extra._modified = true;
			}

			return extra;
		}

		public void FB(EBC source)
		{
			// Replaces this block's AES record with a copy of the source's. The old length is
			// removed first and the copy's 11 bytes added; when the source has no AES record, the
			// slot is cleared instead.
			if (this.T != null) this._length -= this.T.C;
			if (source.T != null)
			{
				BBC field = source.T;
				this.T = new BBC(this, field.IC, field.HC, field.JC);
				this._length += this.T.C;
			}
			else this.T = null;
			this._modified = true;
		}

		public void GB()
		{
			// A new NTFS record is 36 bytes: header 4, reserved 4, times tag and size 4, and three
			// 8-byte times.
			this.U = new ZAC(this);
			this._length += this.U.C; this._modified = true;
		}

		public void HB()
		{
			// A new Zip64 record is just its 4-byte header until XAC's setters add values and grow
			// it.
			this.V = new XAC(this);
			this._length += this.V.C; this._modified = true;
		}

		public void IB()
		{
			// Adds a 20-byte padding record (see XB) and counts its length into _length.
			this.Z = YAC.XB(this);
			this._length += this.Z.C; this._modified = true;
		}

		public void JB()
		{
			// Requires a padding record to be present; its length is subtracted before the slot is
			// cleared.
			this._length -= this.Z.C;
			this.Z = null;
			this._modified = true;
		}

		public void KB(EncryptionAlgorithm algorithm, int vendorVersion, CompressionMethod method)
		{
			// Zip20 needs no extra record, so nothing changes; every other algorithm adds an
			// 11-byte AES record.
			if (algorithm == EncryptionAlgorithm.Zip20) return;
			this.T = new BBC(this, algorithm, vendorVersion, method);
			this._length += this.T.C;
			this._modified = true;
		}


		// ====================================================================
		public abstract class VAC
		{
			/// <summary>
			/// Parent is the owning block whose _data B indexes. B is the record's offset there,
			/// including its 4-byte header. C is its total length including that header. D asks CB
			/// to regenerate the record with PB instead of copying it.
			/// </summary>
			protected EBC Parent;
			public int B;
			public ushort C;
			public bool D;

			// write data of this field to buffer at offset
			public abstract void PB(byte[] buffer, ref int offset);

			/// <summary>
			/// Parsing subclasses pass offset - 4 and size + 4, so B and C span the header. Records
			/// built in code pass 0 and D true because they have no bytes to copy.
			/// </summary>
			public VAC(EBC parent, int offset, ushort length, bool modified)
			{
				this.Parent = parent;
				this.B = offset;
				this.C = length;
				this.D = modified;
			}

			public virtual void OB(byte[] buffer, ref int offset)
			{
				// Copies the record unchanged, header included, then stores its new position so
				// later reads find it in the rebuilt array.
				Array.Copy(this.Parent._data, this.B, buffer, offset, C);
				this.B = offset; offset += C;
			}
		} //eoc [VAC]

		public class WAC : EBC.VAC
		{
			/// <summary>
			/// Unknown record: keeps only its position and length and skips its data. D starts
			/// false, so CB copies it rather than calling PB.
			/// </summary>
			public WAC(EBC owner, ref int offset, ushort size)
				: base(owner, offset - 4, (ushort)(size + 4), false)
			{
				offset += size;
			}

			public override void PB(byte[] buffer, ref int offset)
			{
				// this header just carries over as-is, so nothing to do here
				// no one should call this here anyway...
				throw new ZipException("Cannot perform operation on FieldUnknown.", ArchiveProblemType.InternalError);
			}
		}

		public class XAC : EBC.VAC
		{
			private long? _originalSize;
			private long? _compressedSize;
			private long? _headerOffset;
			private uint? _diskStart;

			/// <summary>
			/// Record built in code: D is true and there is nothing to copy.
			/// </summary>
			private XAC(EBC owner, ushort length)
				: base(owner, 0, length, true)
			{
			}

			public XAC(EBC owner)
				: this(owner, (ushort)4)
			{
			}

			public XAC(EBC owner, ref int offset, ushort size)
				: base(owner, offset - 4, (ushort)(size + 4), false)
			{
				UAC header = owner._header;

				// An empty Zip64 record carries no values, and all four stay null.
				if (size == 0) return;

				byte[] data = owner._data;

				// With BC set, sizes 28, 24 and 4 are read as whole layouts. Any other size is
				// read by presence, one value for each header field that holds its maximum.
				if (header.BC)
				{
					if (size == 28)
					{
						this._originalSize = LZB.D(data, ref offset);
						this._compressedSize = LZB.D(data, ref offset);
						this._headerOffset = LZB.D(data, ref offset);
						this._diskStart = LZB.C(data, ref offset);
						return;
					}
					else if (size == 24)
					{
						this._originalSize = LZB.D(data, ref offset);
						this._compressedSize = LZB.D(data, ref offset);
						this._headerOffset = LZB.D(data, ref offset);
						return;
					}
					else if (size == 4)
					{
						this._diskStart = LZB.C(data, ref offset);
						return;
					}
					else
					{
						// Each maxed header value takes the next value in the order original,
						// compressed, offset, disk, and the leftover must reach zero. Example:
						// size 16 with EC and DC both uint.MaxValue reads two longs and ends at 0;
						// size 20 with only EC maxed leaves 12 and throws below.
						if (header.EC == uint.MaxValue)
						{
							if (size < 8) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
							this._originalSize = LZB.D(data, ref offset);
							size -= 8;
						}
						if (header.DC == uint.MaxValue)
						{
							if (size < 8) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
							this._compressedSize = LZB.D(data, ref offset);
							size -= 8;
						}
						if (header.FC == uint.MaxValue)
						{
							if (size < 8) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
							this._headerOffset = LZB.D(data, ref offset);
							size -= 8;
						}
						if (header.GC == ushort.MaxValue)
						{
							if (size < 4) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
							this._diskStart = LZB.C(data, ref offset);
							size -= 4;
						}
					}
				}
				else
				{
					// Without BC, only size 16 (both sizes) or size 8 is accepted. Any other
					// non-zero size falls through to the final check and throws.
					if (size == 16)
					{
						this._originalSize = LZB.D(data, ref offset);
						this._compressedSize = LZB.D(data, ref offset);
						return;
					}
					else if (size == 8)
					{
						// An 8-byte record holds one size, assigned by which header value is
						// maxed: EC alone means original size, and DC alone means compressed size.
						long value = LZB.D(data, ref offset);

						if (header.EC == uint.MaxValue)
						{
							if (header.DC != uint.MaxValue)
							{
								this._originalSize = value; // this must be origsize
								return;
							}
						}
						if (header.EC != uint.MaxValue)
						{
							if (header.DC == uint.MaxValue)
							{
								this._compressedSize = value; // this must be compsize
								return;
							}
						}
						// Both maxed cannot fit in 8 bytes. With neither maxed, the value must
						// equal one of the header's sizes and is not stored. Example: EC 100, DC
						// 60 and value 60 passes; value 70 throws.
						if (header.EC == uint.MaxValue || header.DC == uint.MaxValue)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						if ((long)header.EC != value && (long)header.DC != value)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						return;
					}
				}
				if (size != 0) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
			}

			/// <summary>
			/// Each setter marks the record and the parent modified, then resizes through UB, so
			/// setting null shrinks the record. TB has no setter, so a disk start only ever comes
			/// from parsing.
			/// </summary>
			public long? QB
			{
				get { return this._originalSize; }
				set { this.D = this.Parent._modified = true; this._originalSize = value; this.UB(); }
			}

			public long? RB
			{
				get { return this._compressedSize; }
				set { this.D = this.Parent._modified = true; this._compressedSize = value; this.UB(); }
			}

			public long? SB
			{
				get { return this._headerOffset; }
				set { this.D = this.Parent._modified = true; this._headerOffset = value; this.UB(); }
			}

			public uint? TB
			{
				get { return this._diskStart; }
			}

			/// <summary>
			/// Recomputes C from the present values (4, plus 8 for each of the three longs, plus 4
			/// for disk) and shifts the parent's _length by the change. Example: a new 4-byte
			/// record with QB and RB set becomes 20, adding 16.
			/// </summary>
			private void UB()
			{
				ushort length = 4;
				if (this._originalSize != null) length += 8;
				if (this._compressedSize != null) length += 8;
				if (this._headerOffset != null) length += 8;
				if (this._diskStart != null) length += 4;
				this.Parent._length -= this.C;
				this.Parent._length += length;
				this.C = length;
			}

			public EBC.XAC VB(EBC owner)
			{
				// Copies only the two sizes into a new record for another block, dropping header
				// offset and disk start. Example: both sizes present gives length 20.
				ushort length = 4;
				if (this._originalSize != null) length += 8;
				if (this._compressedSize != null) length += 8;
				if (length == 4) return null;

				EBC.XAC field = new EBC.XAC(owner, length);
				field._originalSize = this._originalSize;
				field._compressedSize = this._compressedSize;

				return field;
			}

			public override void PB(byte[] buffer, ref int offset)
			{
				// no need to worry about overlapping data - this fn is only used when writing

				this.B = offset;
				// Writes in the same order the parser reads and skips null values, so the written
				// data size equals C - 4 as kept by UB.
				LZB.I(1, buffer, ref offset); // signature
				LZB.I((ushort)(this.C - 4), buffer, ref offset); // data size
				if (this._originalSize != null) LZB.L((long)this._originalSize, buffer, ref offset); // original size
				if (this._compressedSize != null) LZB.L((long)this._compressedSize, buffer, ref offset); // compressed size
				if (this._headerOffset != null) LZB.L((long)this._headerOffset, buffer, ref offset); // local header offset
				if (this._diskStart != null) LZB.J((uint)this._diskStart, buffer, ref offset); // diskstart

				this.D = false;
			}
		}

		// Empty space (padding) Extra Field
		public class YAC : EBC.VAC
		{
			/// <summary>
			/// Signature is the 4-byte value that must open the data. SpaceTag marks the sub-record
			/// whose size is the amount of empty space. _isValid reports whether the parser
			/// accepted the data.
			/// </summary>
			private const uint Signature = 829973074u;
			private const ushort SpaceTag = 0x01;
			private ushort _emptySpace;
			private bool _isValid;

			/// <summary>
			/// New record: 8 bytes, a header plus the signature, and no space sub-record yet.
			/// </summary>
			public YAC(EBC owner)
				: base(owner, 0, 8, true)
			{
				this._isValid = true;
			}

			public YAC(EBC owner, ref int offset, ushort size)
				: base(owner, offset - 4, (ushort)(size + 4), false)
			{
				byte[] data = owner._data;
				// Reads the signature once, then tag and size sub-records. A wrong signature or an
				// unknown tag returns with _isValid false, and EBC reparses the bytes as unknown.
				// Example: size 0 never enters the loop and ends invalid; size 2 skips the loop
				// and throws below; size 6 reads the signature, has 2 left, breaks and throws.
				while (size >= 4)
				{
					if (!this._isValid)
					{
						if (EBC.YAC.Signature != LZB.C(data, ref offset)) return;
						this._isValid = true;
						size -= 4;
						if (size < 4) break;
					}

					ushort tag = LZB.B(data, ref offset);
					ushort tagSize = LZB.B(data, ref offset);
					size -= 4;

					if (tagSize > size)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					size -= tagSize;

					switch (tag)
					{
						case SpaceTag:
							this._emptySpace = tagSize;
							// The empty bytes themselves are skipped unread.
							offset += tagSize;
							break;
						default:
							//error
							this._isValid = false;
							return;
					}
				}
				if (size != 0) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
			}

			public bool IsValid
			{
				get { return this._isValid; }
				private set { this._isValid = value; }
			}

			public ushort WB
			{
				get { return this._emptySpace; }
				set
				{
					// Setting the same value marks nothing modified. Any other value is allowed
					// only when header.BC is set.
					if (this._emptySpace == value) return;

					if (!this.Parent._header.BC) throw new ZipException("Cannot perform operation. Setting EmptySpaceLength is not valid for local headers.", ArchiveProblemType.InternalError);

					this.D = this.Parent._modified = true;

					// diff also adds or removes the 4-byte tag header when space appears or
					// vanishes, matching PB, which writes the tag only when WB > 0. Example: going
					// from 0 to 10 gives diff 14, so C goes from 8 to 22; going from 10 to 0 gives
					// -14, and the ushort cast wraps so the additions subtract.
					int diff = value - this._emptySpace;
					if (this._emptySpace == 0) diff += 4;
					else if (value == 0) diff -= 4;

					this.C += (ushort)diff;
					this.Parent._length += (ushort)diff;
					this._emptySpace = value;
				} // length
			}

			public static EBC.YAC XB(EBC owner)
			{
				EBC.YAC field = new EBC.YAC(owner);

				// Starting from C 8, empty space becomes 8 and C grows by the 4-byte tag header
				// plus 8, to 20: header, signature, tag and size, then 8 empty bytes.
				field._emptySpace = (ushort)(16 - field.C);
				field.C += (ushort)(4 + field._emptySpace);

				return field;
			}

			public override void PB(byte[] buffer, ref int offset)
			{
				this.B = offset;
				LZB.I(EBC.PaddingFieldId, buffer, ref offset); // signature
				LZB.I((ushort)(this.C - 4), buffer, ref offset); // data size
				LZB.J(EBC.YAC.Signature, buffer, ref offset); // digital signature
				if (this.WB > 0)
				{
					LZB.I(EBC.YAC.SpaceTag, buffer, ref offset); // tag
					LZB.I(this.WB, buffer, ref offset); // length
					// The space bytes are skipped, leaving whatever CB's buffer holds there, which
					// is zero in a freshly allocated array.
					offset += this.WB;
				}

				this.D = false;
			}
		}

		// NTFS Extra Field
		public class ZAC : EBC.VAC
		{
			/// <summary>
			/// _timesLength is the size of the times sub-record: -1 when none was read, otherwise
			/// 0, 8, 16 or 24. It decides which of the three times exist. _unknownAttributes holds
			/// other sub-records as WACs positioned in the parent's _data.
			/// </summary>
			private const ushort TimesTag = 0x01;
			private DateTime? _lastWriteTime;
			private DateTime? _lastAccessTime;
			private DateTime? _creationTime;
			private int _timesLength; // length
			private System.Collections.Generic.List<WAC> _unknownAttributes; // unparsable attrs

			/// <summary>
			/// New record with all three times, 36 bytes in total.
			/// </summary>
			public ZAC(EBC owner)
				: base(owner, 0, 36, true)
			{
				this._timesLength = 24;
			}

			public ZAC(EBC owner, ref int offset, ushort size)
				: base(owner, offset - 4, (ushort)(size + 4), false)
			{
				byte[] data = owner._data;

				// end marks the end of the record's data. After the 4 reserved bytes, tag and size
				// sub-records are read up to it.
				int end = offset + size;

				if (size < 4)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}

				offset += 4;

				this._timesLength = -1;

				while (offset < end)
				{
					if (offset + 4 > end)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}

					ushort tag = LZB.B(data, ref offset); //tag
					ushort tagSize = LZB.B(data, ref offset); //size

					if (offset + tagSize > end)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}

					switch (tag)
					{
						case TimesTag:
							this._timesLength = tagSize;
							// The times size must be a multiple of 8 and at most 24. Times are
							// read in the fixed order write, access, creation, so 16 bytes give
							// only the write and access times.
							if ((tagSize > 24) || ((tagSize & 7) != 0))
							{
								throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
							}
							if (this.YB) this._lastWriteTime = FC(data, ref offset);
							if (this.ZB) this._lastAccessTime = FC(data, ref offset);
							if (this.AC) this._creationTime = FC(data, ref offset);
							break;
						default:
							if (this._unknownAttributes == null) this._unknownAttributes = new System.Collections.Generic.List<EBC.WAC>();
							// Unknown sub-records are built on the parent block, so their B
							// indexes the parent's _data and OB can copy them later. WAC steps
							// back over the 4-byte tag and size.
							this._unknownAttributes.Add(new EBC.WAC(this.Parent, ref offset, tagSize));
							break;
					}// attr of switch
				}// end while
			}

			public bool YB
			{
				get { return this._timesLength >= 8; }
			} // has last modification date

			public bool ZB
			{
				get { return this._timesLength >= 16; }
			} // has last access date

			public bool AC
			{
				get { return this._timesLength >= 24; }
			} // has creation date

			public DateTime? BC
			{
				get { return this._lastWriteTime; }
				set
				{
					// In a header without BC the record cannot grow, so a time may be set only if
					// its slot was read; the other two setters follow the same rule. With BC set,
					// UB widens the times to all 24 bytes.
					if (!this.Parent._header.BC)
					{
						if (!this.YB) throw new ZipException("Cannot perform operation. Last modification date is not present.", ArchiveProblemType.InternalError);
					}
					this.D = this.Parent._modified = true;
					this._lastWriteTime = value;
					if (this.Parent._header.BC) this.UB();
				}
			}

			public DateTime? DC
			{
				get { return this._lastAccessTime; }
				set
				{
					if (!this.Parent._header.BC)
					{
						if (!this.ZB) throw new ZipException("Cannot perform operation. Last access date is not present.", ArchiveProblemType.InternalError);
					}
					this.D = this.Parent._modified = true;
					this._lastAccessTime = value;
					if (this.Parent._header.BC) this.UB();
				}
			}

			public DateTime? EC
			{
				get { return this._creationTime; }
				set
				{
					if (!this.Parent._header.BC)
					{
						if (!this.AC) throw new ZipException("Cannot perform operation. Creation date is not present.", ArchiveProblemType.InternalError);
					}
					this.D = this.Parent._modified = true;
					this._creationTime = value;
					if (this.Parent._header.BC) this.UB();
				}
			}

			private void UB()
			{
				// Widens the times sub-record to 24 bytes. Without one, 28 are added (tag header
				// plus 24); otherwise the difference is added. Example: _timesLength 8 adds 16 to
				// C and to the parent's _length.
				if (this._timesLength != 24)
				{
					int diff = (this._timesLength < 0) ? 28 : 24 - this._timesLength;
					this.C = (ushort)(this.C + diff);
					this.Parent._length = (ushort)(this.Parent._length + diff);
					this._timesLength = 24;
				}
			}

			static DateTime? FC(byte[] data, ref int offset)
			{
				long fileTime = LZB.D(data, ref offset);
				// A zero FILETIME is read as an absent time, and GC writes null back as zero.
				if (fileTime == 0) return null;
				return DateTime.FromFileTime((long)fileTime);
			}

			public override void OB(byte[] buffer, ref int offset)
			{
				// The unknown sub-records lie inside this record's bytes, so they move by the same
				// shift as the record. Without this, a later PB would copy them from stale
				// offsets.
				int shift = offset - this.B; // unparsable attrs move with the field
				if (this._unknownAttributes != null)
				{
					for (int i = 0; i < this._unknownAttributes.Count; i++)
					{
						this._unknownAttributes[i].B += shift;
					}
				}
				base.OB(buffer, ref offset);
			}

			public override void PB(byte[] buffer, ref int offset)
			{
				this.B = offset;
				LZB.I(EBC.NtfsFieldId, buffer, ref offset); // signature
				LZB.I((ushort)(this.C - 4), buffer, ref offset); // data size
				LZB.J(0x00000000, buffer, ref offset); // reserved
				// A record read without a times sub-record (-1) gets none written.
				if (this._timesLength > 0)
				{
					LZB.I(EBC.ZAC.TimesTag, buffer, ref offset); // tag
					LZB.I((ushort)this._timesLength, buffer, ref offset); // size
					if (this.YB) GC(this._lastWriteTime, buffer, ref offset); // last modification timestamp
					if (this.ZB) GC(this._lastAccessTime, buffer, ref offset); // last access timestamp
					if (this.AC) GC(this._creationTime, buffer, ref offset); // creation timestamp
				}

				// write unknown fields
				if (this._unknownAttributes != null)
				{
					for (int i = 0; i < this._unknownAttributes.Count; i++)
					{
						// These copies read from the parent's current _data, which CB swaps only
						// after every record has been written.
						this._unknownAttributes[i].OB(buffer, ref offset);
					}
				}

				this.D = false;
			}

			static void GC(DateTime? time, byte[] buffer, ref int offset)
			{
				if (time.HasValue)
				{
					LZB.L(((DateTime)time).ToFileTime(), buffer, ref offset);
					return;
				}
				LZB.L(0, buffer, ref offset);
			}
		}

		// Strong Encryption Header (0x0017)
		public class ABC : EBC.VAC
		{
			/// <summary>
			/// Holds only the fixed 8-byte part (format, algorithm id, bit length, flags); the rest
			/// of the data stays in the parent's bytes.
			/// </summary>
			private EncryptionAlgorithm _algorithm;
			private TBC _flags;
			private int _bitLength;

			private ABC(EBC owner, ushort length) : base(owner, 0, length, true) { }

			public ABC(EBC owner, ref int offset, ushort size)
				: base(owner, offset - 4, (ushort)(size + 4), false)
			{
				if (size < 8) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

				byte[] data = owner._data;
				ushort format = LZB.B(data, ref offset); // format
				ushort algorithmId = LZB.B(data, ref offset); // algorithm id

				// Algorithm ids are mapped through SBC, and any other id becomes Unknown.
				switch ((SBC)algorithmId)
				{
					case SBC.I: this.Algorithm = EncryptionAlgorithm.Aes128; break;
					case SBC.J: this.Algorithm = EncryptionAlgorithm.Aes192; break;
					case SBC.L: this.Algorithm = EncryptionAlgorithm.Aes256; break;
					default: this.Algorithm = EncryptionAlgorithm.Unknown; break;
				}

				this.BitLength = LZB.B(data, ref offset);
				this.Flags = (TBC)LZB.B(data, ref offset);

				// Skips the remaining size - 8 bytes unread; PB copies them across.
				offset += size - 8;
			}

			public EncryptionAlgorithm Algorithm
			{
				get { return this._algorithm; }
				private set { this._algorithm = value; }
			}

			public TBC Flags
			{
				get { return this._flags; }
				private set { this._flags = value; }
			}

			public int BitLength
			{
				get { return this._bitLength; }
				private set { this._bitLength = value; }
			}

			public override void PB(byte[] buffer, ref int offset)
			{
				// fix the little content thats there to move
				if (this.Parent._data.Length >= this.B + C)
				{
					// Copies the tail past the 4-byte header and the 8 fixed bytes from the old
					// position to the new one, before B is reset. The guard makes a record whose
					// range lies outside the current _data copy nothing.
					Array.Copy(this.Parent._data, this.B + 12, buffer, offset + 12, C - 12);
				}

				this.B = offset;
				LZB.I(EBC.StrongEncryptionFieldId, buffer, ref offset); // signature
				LZB.I((ushort)(C - 4), buffer, ref offset); // data size
				LZB.I((ushort)0x0002, buffer, ref offset); // format
				LZB.I((ushort)this.Algorithm, buffer, ref offset); // algorithm id
				LZB.I((ushort)this.BitLength, buffer, ref offset); // encryption key length
				LZB.I((ushort)this.Flags, buffer, ref offset); // flags

				offset = this.B + C; // move following data explicitly

				this.D = false;
			}
		}

		// AE-x Encryption Extra Field (0x9901)
		public class BBC : EBC.VAC
		{
			/// <summary>
			/// The vendor id that enables the mapping of the strength byte.
			/// </summary>
			private const ushort AeVendorId = 0x4541;
			private ushort _vendorVersion; // vendor version
			private EncryptionAlgorithm _algorithm;
			private CompressionMethod _compressionMethod;

			private BBC(EBC owner, ushort length) : base(owner, 0, length, true) { }

			/// <summary>
			/// New records are 11 bytes: header 4, version 2, vendor 2, strength 1, method 2.
			/// </summary>
			public BBC(EBC owner, EncryptionAlgorithm algorithm, int vendorVersion, CompressionMethod method)
				: this(owner, (ushort)11)
			{
				this._algorithm = algorithm;
				this._vendorVersion = (ushort)vendorVersion;
				this._compressionMethod = method;
			}

			public BBC(EBC owner, ref int offset, ushort size)
				: base(owner, offset - 4, (ushort)(size + 4), false)
			{
				// The 7 fixed data bytes must be present. Anything beyond them is skipped here and
				// later copied by PB.
				if (size < 7) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

				byte[] data = owner._data;
				this._vendorVersion = LZB.B(data, ref offset);
				ushort vendorId = LZB.B(data, ref offset);
				byte strength = data[offset++];
				// A vendor other than AeVendorId leaves the algorithm at its default value.
				switch (vendorId)
				{
					case AeVendorId:
						switch (strength)
						{
							case 0x01: this._algorithm = EncryptionAlgorithm.Aes128; break;
							case 0x02: this._algorithm = EncryptionAlgorithm.Aes192; break;
							case 0x03: this._algorithm = EncryptionAlgorithm.Aes256; break;
							default: this._algorithm = EncryptionAlgorithm.Unknown; break;
						}
						break;
				}
				this._compressionMethod = (CompressionMethod)LZB.B(data, ref offset); // compression method
				offset += size - 7; // unknown data
			}

			public ushort HC
			{
				get { return this._vendorVersion; }
			}

			public EncryptionAlgorithm IC
			{
				get { return this._algorithm; }
			}

			public CompressionMethod JC
			{
				get { return this._compressionMethod; }
			}

			public override void PB(byte[] buffer, ref int offset)
			{
				// fix the little content thats there to move
				if (this.Parent._data.Length >= this.B + C)
				{
					// Carries over the bytes past the 11 fixed ones, as ABC.PB does.
					Array.Copy(this.Parent._data, this.B + 11, buffer, offset + 11, C - 11);
				}

				this.B = offset;
				LZB.I(EBC.AesFieldId, buffer, ref offset); // signature
				LZB.I((ushort)(this.C - 4), buffer, ref offset); // data size
				LZB.I(this._vendorVersion, buffer, ref offset); // vendor version
				// The three AES strengths write the vendor and strength byte, then join the Zip20
				// case, which writes only the method. A Zip20 record therefore gets no vendor or
				// strength, and any other algorithm throws.
				switch (this._algorithm)
				{
					case EncryptionAlgorithm.Aes128:
						LZB.I(EBC.BBC.AeVendorId, buffer, ref offset);
						buffer[offset++] = 0x01;
						goto case EncryptionAlgorithm.Zip20;
					case EncryptionAlgorithm.Aes192:
						LZB.I(EBC.BBC.AeVendorId, buffer, ref offset);
						buffer[offset++] = 0x02;
						goto case EncryptionAlgorithm.Zip20;
					case EncryptionAlgorithm.Aes256:
						LZB.I(EBC.BBC.AeVendorId, buffer, ref offset);
						buffer[offset++] = 0x03;
						goto case EncryptionAlgorithm.Zip20;
					case EncryptionAlgorithm.Zip20:
						LZB.I((ushort)this._compressionMethod, buffer, ref offset); // compression algorithm
						offset = this.B + C; // move remaining data explicitly
						this.D = false;
						break;
					default:
						throw new ZipException("Cannot perform operation. Invalid encryption algorithm.", ArchiveProblemType.InternalError);
				}
			}
		}

		// ASi Unix Extra Field (0x756E)
		public class DBC : EBC.VAC
		{
			/// <summary>
			/// _crc is the stored checksum of the data that follows it. _sizeDev holds a size or
			/// device value as one uint. _symlink is text in the header's HC encoding.
			/// </summary>
			private uint _crc;
			private ushort _permissions;
			private uint _sizeDev;
			private ushort _uid;
			private ushort _gid;
			private string _symlink;

			private DBC(EBC owner, ushort length) : base(owner, 0, length, true) { }

			/// <summary>
			/// 18 = 4-byte header + 4-byte CRC + 2 permission bytes + 4-byte size/device + 2-byte
			/// uid + 2-byte gid, plus the symlink's encoded byte count, as PB writes it.
			/// </summary>
			public DBC(EBC owner, int permissions, int uid, int gid, int sizeDev, string symlink)
				: this(owner, (ushort)(18 + owner._header.HC.GetByteCount(symlink)))
			{
				// The byte count is checked against the ushort range that C and the written size
				// field can hold.
				if (owner._header.HC.GetByteCount(symlink) + 18 > ushort.MaxValue)
				{
					throw new ZipException("Cannot perform operation. Symlink path is too long.", ArchiveProblemType.OperationFailure);
				}

				this.Permissions = (ushort)permissions;
				this.Uid = (ushort)uid;
				this.Gid = (ushort)gid;
				this.SizeDev = (uint)sizeDev;
				this.Symlink = symlink;
			}

			public DBC(EBC owner, ref int offset, ushort size, int remaining)
				: base(owner, offset - 4, (ushort)(size + 4), false)
			{
				int start = offset;
				byte[] data = owner._data;

				// The 14 fixed bytes (CRC, permissions, size or device, uid, gid) are read even
				// when size is smaller.
				this._crc = LZB.C(data, ref offset);
				this.Permissions = LZB.B(data, ref offset);
				this.SizeDev = LZB.C(data, ref offset);
				this.Uid = LZB.B(data, ref offset);
				this.Gid = LZB.B(data, ref offset);

				// check alignment field (if present)

				bool canAlign = (size + 4 == remaining) || !(size + 4 > remaining - 4);
				// canAlign holds when 4 bytes follow the declared data and either end the block or
				// are followed by at least 4 more. Those 4 bytes can then be claimed by this
				// record. A record shorter than 14 must be able to claim them, and size and C grow
				// by 4. Example: size 10 with 4 bytes after it becomes size 14 and C 18, with an
				// empty symlink.
				bool isShort = size < 14;

				if (isShort)
				{
					if (!canAlign)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					size += 4; this.C += 4;
				}

				// The checksum covers the data after the 4-byte CRC and is inverted with ~ for the
				// comparison.
				Rebex.OXB crc = new Rebex.OXB();
				crc.J(data, start + 4, size - 4);

				// On a mismatch, a full-size record that can align also passes the 4 following
				// bytes to crc.J. If the check then matches, size and C grow by 4; otherwise it
				// throws.
				if ((uint)~crc.I != this._crc)
				{
					if (!isShort)
					{
						if (canAlign)
						{
							crc.J(data, start + size, 4);
						}
					}

					if ((uint)~crc.I != this._crc)
					{
						throw new ZipException("Invalid or corrupted ZIP archive. CRC-32 check of the ASi Unix Extra Field failed.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}

					size += 4; this.C += 4;
				}

				// Bytes past the 14 fixed ones are the symlink text, decoded with the header's
				// encoding. With none, Symlink is an empty string.
				if (size > 14)
				{
					this.Symlink = XYB.O(data, ref offset, size - 14, this.Parent._header.HC);
				}
				else
				{
					this.Symlink = string.Empty;
				}
			}

			/// <summary>
			/// Returns SizeDev only when NZB.D accepts the permissions, else null. LC likewise
			/// returns Symlink only when NZB.C accepts them.
			/// </summary>
			public long? KC
			{
				get
				{
					if (!NZB.D((int)this.Permissions)) return null;
					return (long)this.SizeDev;
				}
			}

			public string LC
			{
				get { return NZB.C((int)this.Permissions) ? this.Symlink : null; }
			}

			public ushort Permissions
			{
				get { return this._permissions; }
				private set { this._permissions = value; }
			}

			public uint SizeDev
			{
				get { return this._sizeDev; }
				private set { this._sizeDev = value; }
			}

			public ushort Uid
			{
				get { return this._uid; }
				private set { this._uid = value; }
			}

			public ushort Gid
			{
				get { return this._gid; }
				private set { this._gid = value; }
			}

			public string Symlink
			{
				get { return this._symlink; }
				private set { this._symlink = value; }
			}

			public override void PB(byte[] buffer, ref int offset)
			{
				this.B = offset;

				LZB.I(EBC.AsiUnixFieldId, buffer, ref offset); // signature
				LZB.I((ushort)(this.C - 4), buffer, ref offset); // data size
				// Reserves 4 bytes for the CRC, which is only known after the rest has been
				// written.
				offset += 4; // the CRC you will write later

				int crcStart = offset;

				LZB.I(this.Permissions, buffer, ref offset); // Unix permissions
				LZB.J(this.SizeDev, buffer, ref offset); // symlink size / device type
				LZB.I(this.Uid, buffer, ref offset); // user id
				LZB.I(this.Gid, buffer, ref offset); // group id
				if (this.Symlink.Length > 0)
				{
					byte[] symlinkBytes = this.Parent._header.HC.GetBytes(this.Symlink);
					Array.Copy(symlinkBytes, 0, buffer, offset, symlinkBytes.Length); // symlink target path
					offset += symlinkBytes.Length;
				}

				Rebex.OXB crc = new Rebex.OXB();
				// The checksum spans from the permissions to the end of the symlink. crcStart then
				// steps back 4 to write it into the reserved slot, and offset stays at the record
				// end.
				crc.J(buffer, crcStart, offset - crcStart);

				this._crc = (uint)~crc.I;
				crcStart -= 4;
				LZB.J(this._crc, buffer, ref crcStart); // CRC-32

				this.D = false;
			}
		}
	}
}
