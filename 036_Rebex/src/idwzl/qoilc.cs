/*
 * Parses a ZIP item header's extra-field block into typed records, keeps unrecognised records as
 * raw byte ranges, and writes the block back out on demand. The parsing constructor reads the
 * whole block into a buffer and walks its records, each with a 16-bit id and a 16-bit length.
 * Recognised ids get a typed object in one of six slots; the rest, and padding records that fail
 * validation, are kept as raw ranges. Every edit updates the running length and sets the dirty
 * flag. The next icava or gajbn call then rebuilds the buffer, re-serialising modified records and
 * copying untouched ones byte for byte.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.Compression;

namespace idwzl
{
	internal class qoilc
	{
		private const UInt16 Zip64FieldId = 0x0001;

		private const UInt16 NtfsFieldId = 0x000a;

		private const UInt16 AesFieldId = 0x9901;

		private const UInt16 UnixFieldId = 0x756e;

		private const UInt16 PaddingFieldId = 0x5852;

		private const UInt16 StrongEncryptionFieldId = 0x0017;

		/// <summary>
		/// Supplies the gretd flag, the 32-bit and 16-bit size, offset and disk values, and the
		/// jctuj text encoding consulted by the nested record parsers.
		/// </summary>
		private heqal header;

		/// <summary>
		/// Serialized block. All rpvhf offsets point into this array, and Rebuild swaps it only
		/// after every record has been written.
		/// </summary>
		private byte[] data;

		/// <summary>
		/// Predicted size of the rebuilt block. Every add, remove or resize must adjust it, because
		/// Rebuild allocates exactly this many bytes.
		/// </summary>
		private UInt16 length;

		/// <summary>
		/// Set by any edit; while it stays false, the bytes read from the stream are returned
		/// unchanged and in their original order.
		/// </summary>
		private bool isDirty;

		private List<koxtd> unknownFields;

		/// <summary>
		/// Six slots, one per typed record: 0 AES, 1 NTFS, 2 Zip64, 3 Unix, 4 padding, 5 strong
		/// encryption. The slot order is also the write order in Rebuild.
		/// </summary>
		private lrwxq[] fields;

		public zkkky uncxf { get => fields[0] as zkkky; set => fields[0] = value; }

		public zglan pmfrp { get => fields[1] as zglan; set => fields[1] = value; }

		public gjyyg xwscu { get => fields[2] as gjyyg; set => fields[2] = value; }

		public lxtza pqqrm { get => fields[3] as lxtza; set => fields[3] = value; }

		public nhehl ksxry { get => fields[4] as nhehl; set => fields[4] = value; }

		public cxhsr mxebm { get => fields[5] as cxhsr; set => fields[5] = value; }

		/// <summary>
		/// Byte count the block will have once rebuilt, not necessarily the current data length.
		/// </summary>
		public UInt16 hgtsb => length;

		/// <summary>
		/// New blocks pass size 0, so data starts empty and length grows as fields are added.
		/// </summary>
		private qoilc(heqal itemHeader, UInt16 size)
		{
			header = itemHeader;
			length = size;
			data = new byte[size];
			unknownFields = new List<koxtd>();
			fields = new lrwxq[6];
		}

		public qoilc(heqal itemHeader) : this(itemHeader, 0)
		{
		}

		public qoilc(heqal itemHeader, qdwsn stream, UInt16 size) : this(itemHeader, size)
		{
			if (size == 0)
			{
				return;
			}
			stream.pphic(data, 0, size);
			int offset = 0;
			// Each typed constructor receives offset just past the 4-byte record header and
			// advances it past the record's data; continue then skips the unknown-record path. A
			// repeated known id replaces the earlier object in its slot.
			while (offset < size)
			{
				if (offset + 4 > size)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
				UInt16 id = gtipg.ReadUInt16(data, ref offset);
				UInt16 fieldLength = gtipg.ReadUInt16(data, ref offset);
				// A declared length that runs past the end of the block is rejected before any
				// record parser touches the data.
				if (offset + fieldLength > size)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
				Int32 start;
				switch (id)
				{
					case Zip64FieldId:
						xwscu = new gjyyg(this, ref offset, fieldLength);
						continue;
					case NtfsFieldId:
						pmfrp = new zglan(this, ref offset, fieldLength);
						continue;
					case AesFieldId:
						uncxf = new zkkky(this, ref offset, fieldLength);
						continue;
					case StrongEncryptionFieldId:
						mxebm = new cxhsr(this, ref offset, fieldLength);
						continue;
					case UnixFieldId:
						// The Unix parser also gets the bytes left from its data start to the
						// block end, so it can test whether it may take 4 more bytes.
						pqqrm = new lxtza(this, ref offset, fieldLength, size - offset);
						continue;
					case PaddingFieldId:
						// The start offset is saved because the padding parser advances offset
						// even when it rejects the record.
						start = offset;
						ksxry = new nhehl(this, ref offset, fieldLength);
						if (ksxry.ygoyn)
						{
							continue;
						}
						// A padding record that fails validation is dropped from its slot, the
						// offset is rewound, and the record falls through to be kept as an unknown
						// raw range.
						ksxry = null;
						offset = start;
						break;
				}
				unknownFields.Add(new koxtd(this, ref offset, fieldLength));
			}
		}

		/// <summary>
		/// Only runs when dirty. Records whose uyzyn flag is set are written from their values;
		/// unmodified ones are copied from the old data and their offsets moved to the new buffer.
		/// Unknown records always follow the six slots.
		/// </summary>
		private void Rebuild()
		{
			if (isDirty)
			{
				isDirty = false;
			}
			else
			{
				return;
			}
			byte[] buffer = new byte[length];
			int position = 0;
			for (int i = 0; i < fields.Length; i++)
			{
				if (fields[i] != null)
				{
					if (fields[i].uyzyn)
					{
						fields[i].pqmvd(buffer, ref position);
					}
					else
					{
						fields[i].dtowl(buffer, ref position);
					}
				}
			}
			for (int j = 0; j < unknownFields.Count; j++)
			{
				unknownFields[j].dtowl(buffer, ref position);
			}
			// Swapped in last because pqmvd and dtowl still read record bytes from the old array
			// during the loops.
			data = buffer;
		}

		/// <summary>
		/// Returns the rebuilt block; when nothing changed since parsing, this is the original byte
		/// array.
		/// </summary>
		public byte[] icava()
		{
			Rebuild();
			return data;
		}

		public void gajbn(qdwsn stream)
		{
			Rebuild();
			stream.Write(data, 0, data.Length);
		}

		/// <summary>
		/// Builds a fresh block for another header. It carries over only the Zip64 original and
		/// compressed sizes, the AES record and, if asked, a new padding record. NTFS, Unix,
		/// strong-encryption and unknown records are not copied.
		/// </summary>
		public qoilc ojcts(heqal itemHeader, bool addPadding)
		{
			qoilc result = new qoilc(itemHeader, 0);
			if (xwscu != null)
			{
				result.xwscu = xwscu.mwzpw(result);
				if (result.xwscu != null)
				{
					result.length += result.xwscu.oangm;
					result.isDirty = true;
				}
			}
			if (uncxf != null)
			{
				// The new block gets its own copy of the AES field.
				result.uncxf = new zkkky(result, uncxf.kgrdx, uncxf.pgccr, uncxf.wceqv);
				result.length += result.uncxf.oangm;
				result.isDirty = true;
			}
			if (addPadding)
			{
				result.ksxry = nhehl.ntvvy(result);
				result.length += result.ksxry.oangm;
				result.isDirty = true;
			}
			return result;
		}

		/// <summary>
		/// Replaces this block's AES record with a copy of the source's, or removes it when the
		/// source has none, keeping length in step both ways.
		/// </summary>
		public void qgvvd(qoilc source)
		{
			if (uncxf != null)
			{
				length -= uncxf.oangm;
				uncxf = null;
			}
			if (source.uncxf != null)
			{
				zkkky aes = source.uncxf;
				uncxf = new zkkky(this, aes.kgrdx, aes.pgccr, aes.wceqv);
				length += uncxf.oangm;
			}
			isDirty = true;
		}

		/// <summary>
		/// Adds an NTFS record with all three time slots, 36 bytes in total.
		/// </summary>
		public void ieuxe()
		{
			pmfrp = new zglan(this);
			length += pmfrp.oangm;
			isDirty = true;
		}

		/// <summary>
		/// Adds an empty 4-byte Zip64 record. Setting its size or offset properties afterwards
		/// grows it through Change.
		/// </summary>
		public void btrcp()
		{
			xwscu = new gjyyg(this);
			length += xwscu.oangm;
			isDirty = true;
		}

		/// <summary>
		/// Adds a 20-byte padding record built by ntvvy.
		/// </summary>
		public void saueg()
		{
			ksxry = nhehl.ntvvy(this);
			length += ksxry.oangm;
			isDirty = true;
		}

		/// <summary>
		/// Requires a padding record to be present; with none, reading ksxry.oangm throws
		/// NullReferenceException.
		/// </summary>
		public void cljbg()
		{
			length -= ksxry.oangm;
			ksxry = null;
			isDirty = true;
		}

		/// <summary>
		/// For Zip20 no AES record is added; otherwise an 11-byte one is.
		/// </summary>
		public void kppbz(EncryptionAlgorithm algorithm, Int32 version, CompressionMethod method)
		{
			if (algorithm == EncryptionAlgorithm.Zip20)
			{
				return;
			}
			uncxf = new zkkky(this, algorithm, version, method);
			length += uncxf.oangm;
			isDirty = true;
		}

		/// <summary>
		/// Base for every record. rpvhf is the record's start, including its 4-byte header, inside
		/// owner.data; oangm is its full length including that header; uyzyn marks that it must be
		/// re-serialised rather than copied.
		/// </summary>
		public abstract class lrwxq
		{
			protected qoilc owner;

			public Int32 rpvhf;

			public UInt16 oangm;

			public bool uyzyn;

			public lrwxq(qoilc owner, int offset, UInt16 size, bool modified)
			{
				this.owner = owner;
				rpvhf = offset;
				oangm = size;
				uyzyn = modified;
			}

			public abstract void pqmvd(byte[] buffer, ref int position);

			/// <summary>
			/// Copies the record unchanged into the new buffer and re-points rpvhf at its new
			/// place, so later copies in the same rebuild read from the right spot once data is
			/// swapped.
			/// </summary>
			public virtual void dtowl(byte[] buffer, ref int position)
			{
				Array.Copy(owner.data, rpvhf, buffer, position, oangm);
				rpvhf = position;
				position += oangm;
			}
		}

		/// <summary>
		/// Opaque record kept only as a byte range. It is never marked modified, so Rebuild only
		/// ever copies it.
		/// </summary>
		public class koxtd : lrwxq
		{
			public koxtd(qoilc owner, ref int position, UInt16 size) : base(owner, position - 4, (UInt16)(size + 4), false)
			{
				position += size;
			}

			public override void pqmvd(byte[] buffer, ref int position)
			{
				throw new ZipException("Cannot perform operation on FieldUnknown.", ArchiveProblemType.InternalError);
			}
		}

		/// <summary>
		/// Zip64 extended information. Each of the four values is nullable, and only the present
		/// values are written.
		/// </summary>
		public class gjyyg : lrwxq
		{
			private Int64? originalSize;

			private Int64? compressedSize;

			private Int64? headerOffset;

			private UInt32? diskNumber;

			public Int64? qakmp { get => originalSize; set => Change(() => originalSize = value); }

			public Int64? mmnkv { get => compressedSize; set => Change(() => compressedSize = value); }

			public Int64? duyhz { get => headerOffset; set => Change(() => headerOffset = value); }

			public UInt32? ppmzc => diskNumber;

			/// <summary>
			/// Marks the record and block dirty, applies the assignment, then recomputes the size
			/// as a 4-byte header plus 8 per present 64-bit value and 4 for the disk number. For
			/// example, with only the two sizes set the record becomes 20 bytes, and the block
			/// length changes by the difference.
			/// </summary>
			private void Change(Action assign)
			{
				uyzyn = owner.isDirty = true;
				assign();
				UInt16 size = 4;
				if (originalSize != null)
				{
					size += 8;
				}
				if (compressedSize != null)
				{
					size += 8;
				}
				if (headerOffset != null)
				{
					size += 8;
				}
				if (diskNumber != null)
				{
					size += 4;
				}
				owner.length -= oangm;
				owner.length += size;
				oangm = size;
			}

			private gjyyg(qoilc owner, UInt16 size) : base(owner, 0, size, true)
			{
			}

			public gjyyg(qoilc owner) : this(owner, 4)
			{
			}

			/// <summary>
			/// Reads values according to the header. A zero-length record leaves all values null.
			/// </summary>
			public gjyyg(qoilc owner, ref int position, UInt16 size) : base(owner, position - 4, (UInt16)(size + 4), false)
			{
				heqal itemHeader = owner.header;
				if (size == 0)
				{
					return;
				}
				byte[] buffer = owner.data;
				// In the gretd branch, the exact sizes 28, 24 and 4 are read directly. Other sizes
				// read, in order, each value whose header counterpart (ypkop, veicd, ahvro, kzljy)
				// is at its maximum. For example, size 16 with ypkop and veicd saturated consumes
				// 8 and 8 and leaves 0.
				if (itemHeader.gretd)
				{
					if (size == 28)
					{
						originalSize = gtipg.ReadInt64(buffer, ref position);
						compressedSize = gtipg.ReadInt64(buffer, ref position);
						headerOffset = gtipg.ReadInt64(buffer, ref position);
						diskNumber = gtipg.ReadUInt32(buffer, ref position);
						return;
					}
					if (size == 24)
					{
						originalSize = gtipg.ReadInt64(buffer, ref position);
						compressedSize = gtipg.ReadInt64(buffer, ref position);
						headerOffset = gtipg.ReadInt64(buffer, ref position);
						return;
					}
					if (size == 4)
					{
						diskNumber = gtipg.ReadUInt32(buffer, ref position);
						return;
					}
					if (itemHeader.ypkop == UInt32.MaxValue)
					{
						if (size < 8)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						originalSize = gtipg.ReadInt64(buffer, ref position);
						size -= 8;
					}
					if (itemHeader.veicd == UInt32.MaxValue)
					{
						if (size < 8)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						compressedSize = gtipg.ReadInt64(buffer, ref position);
						size -= 8;
					}
					if (itemHeader.ahvro == UInt32.MaxValue)
					{
						if (size < 8)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						headerOffset = gtipg.ReadInt64(buffer, ref position);
						size -= 8;
					}
					if (itemHeader.kzljy == UInt16.MaxValue)
					{
						if (size < 4)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						diskNumber = gtipg.ReadUInt32(buffer, ref position);
						size -= 4;
					}
				}
				else
				{
					// Outside the gretd branch, only 16 bytes (both sizes) or 8 bytes are
					// accepted; any other non-zero size reaches the final check and throws.
					if (size == 16)
					{
						originalSize = gtipg.ReadInt64(buffer, ref position);
						compressedSize = gtipg.ReadInt64(buffer, ref position);
						return;
					}
					// A single 8-byte value goes to whichever size is saturated in the header. If
					// both are saturated, 8 bytes are too few.
					if (size == 8)
					{
						Int64 value = gtipg.ReadInt64(buffer, ref position);
						if (itemHeader.ypkop == UInt32.MaxValue && itemHeader.veicd != UInt32.MaxValue)
						{
							originalSize = value;
							return;
						}
						if (itemHeader.ypkop != UInt32.MaxValue && itemHeader.veicd == UInt32.MaxValue)
						{
							compressedSize = value;
							return;
						}
						if (itemHeader.ypkop == UInt32.MaxValue && itemHeader.veicd == UInt32.MaxValue)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						// With neither saturated, the value must match one of the 32-bit header
						// sizes and is not stored. The record is still 12 bytes long, so an
						// unmodified copy keeps it.
						if ((UInt64)itemHeader.ypkop != (UInt64)value && (UInt64)itemHeader.veicd != (UInt64)value)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						return;
					}
				}
				// Bytes left after reading the expected values mean the record does not match the
				// header.
				if (size != 0)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
			}

			/// <summary>
			/// Copies only the original and compressed sizes; the header offset and disk number are
			/// dropped. Returns null when neither size is present, so callers must test the result.
			/// </summary>
			public gjyyg mwzpw(qoilc target)
			{
				UInt16 size = 4;
				if (originalSize != null)
				{
					size += 8;
				}
				if (compressedSize != null)
				{
					size += 8;
				}
				if (size == 4)
				{
					return null;
				}
				gjyyg copy = new gjyyg(target, size);
				copy.originalSize = originalSize;
				copy.compressedSize = compressedSize;
				return copy;
			}

			/// <summary>
			/// Writes only the present values, in the order original size, compressed size, header
			/// offset, disk number. This matches the size computed in Change and mwzpw.
			/// </summary>
			public override void pqmvd(byte[] buffer, ref int position)
			{
				rpvhf = position;
				gtipg.WriteUInt16(Zip64FieldId, buffer, ref position);
				gtipg.WriteUInt16((UInt16)(oangm - 4), buffer, ref position);
				if (originalSize != null)
				{
					gtipg.WriteInt64(originalSize.Value, buffer, ref position);
				}
				if (compressedSize != null)
				{
					gtipg.WriteInt64(compressedSize.Value, buffer, ref position);
				}
				if (headerOffset != null)
				{
					gtipg.WriteInt64(headerOffset.Value, buffer, ref position);
				}
				if (diskNumber != null)
				{
					gtipg.WriteUInt32(diskNumber.Value, buffer, ref position);
				}
				uyzyn = false;
			}
		}

		/// <summary>
		/// Padding record: a 4-byte signature optionally followed by one empty-space tag whose
		/// payload is skipped space.
		/// </summary>
		public class nhehl : lrwxq
		{
			private const UInt32 PaddingSignature = 0x31786252;

			private const UInt16 EmptySpaceTagId = 0x0001;

			private UInt16 emptySpace;

			private bool isValid;

			public bool ygoyn { get => isValid; private set => isValid = value; }

			/// <summary>
			/// Setting the value resizes the record. Going from 0 to a non-zero length also adds
			/// the 4-byte tag header; going back to 0 removes it.
			/// </summary>
			public UInt16 lvtqc
			{
				get
				{
					return emptySpace;
				}
				set
				{
					if (emptySpace == value)
					{
						return;
					}
					if (!owner.header.gretd)
					{
						throw new ZipException("Cannot perform operation. Setting EmptySpaceLength is not valid for local headers.", ArchiveProblemType.InternalError);
					}
					uyzyn = owner.isDirty = true;
					// Example: 0 to 10 gives a delta of 14, growing the record from 8 to 22 bytes.
					// 10 to 0 gives -14, and the 16-bit cast then wraps the addition back down in
					// the default unchecked context.
					Int32 delta = value - emptySpace;
					if (emptySpace == 0)
					{
						delta += 4;
					}
					else
					{
						if (value == 0)
						{
							delta -= 4;
						}
					}
					oangm += (UInt16)delta;
					owner.length += (UInt16)delta;
					emptySpace = value;
				}
			}

			/// <summary>
			/// 8 bytes: the record header plus the signature, with no tag.
			/// </summary>
			public nhehl(qoilc owner) : base(owner, 0, 8, true)
			{
				ygoyn = true;
			}

			/// <summary>
			/// On a signature mismatch or an unknown tag, ygoyn is left false and the constructor
			/// returns, so the caller re-reads the record as unknown. A zero-length record also
			/// ends invalid.
			/// </summary>
			public nhehl(qoilc owner, ref int position, UInt16 size) : base(owner, position - 4, (UInt16)(size + 4), false)
			{
				byte[] buffer = owner.data;
				while (size >= 4)
				{
					if (!ygoyn)
					{
						if (PaddingSignature != gtipg.ReadUInt32(buffer, ref position))
						{
							return;
						}
						ygoyn = true;
						size -= 4;
						if (size < 4)
						{
							break;
						}
					}
					UInt16 tagId = gtipg.ReadUInt16(buffer, ref position);
					UInt16 tagLength = gtipg.ReadUInt16(buffer, ref position);
					size -= 4;
					if (tagLength > size)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					size -= tagLength;
					switch (tagId)
					{
						// A later empty-space tag overwrites the length from an earlier one.
						case EmptySpaceTagId:
							emptySpace = tagLength;
							position += tagLength;
							break;
						default:
							ygoyn = false;
							return;
					}
				}
				// 1 to 3 stray bytes after the signature or the last tag make the record corrupt
				// rather than unknown.
				if (size != 0)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
			}

			/// <summary>
			/// The empty space is 16 minus the 8 base bytes, so 8. The record grows by the 4-byte
			/// tag header plus that 8, for 20 bytes in total.
			/// </summary>
			public static nhehl ntvvy(qoilc owner)
			{
				nhehl field = new nhehl(owner);
				field.emptySpace = (UInt16)(16 - field.oangm);
				field.oangm += (UInt16)(4 + field.emptySpace);
				return field;
			}

			public override void pqmvd(byte[] buffer, ref int position)
			{
				rpvhf = position;
				gtipg.WriteUInt16(PaddingFieldId, buffer, ref position);
				gtipg.WriteUInt16((UInt16)(oangm - 4), buffer, ref position);
				gtipg.WriteUInt32(PaddingSignature, buffer, ref position);
				if (lvtqc > 0)
				{
					gtipg.WriteUInt16(EmptySpaceTagId, buffer, ref position);
					gtipg.WriteUInt16(lvtqc, buffer, ref position);
					// The space bytes are skipped, not written; in a buffer freshly allocated by
					// Rebuild they stay zero.
					position += lvtqc;
				}
				uyzyn = false;
			}
		}

		/// <summary>
		/// NTFS record: 4 reserved bytes, an optional times tag holding up to three 8-byte file
		/// times, and other tags kept raw.
		/// </summary>
		public class zglan : lrwxq
		{
			private const UInt16 TimesTagId = 0x0001;

			private DateTime? modified;

			private DateTime? accessed;

			private DateTime? created;

			/// <summary>
			/// Bytes in the times tag: -1 means no tag was present, and 8, 16 or 24 say how many
			/// times it holds.
			/// </summary>
			private Int32 timesLength;

			private List<koxtd> otherTags;

			public bool pdanq => timesLength >= 8;

			public bool losgp => timesLength >= 16;

			public bool ybosk => timesLength >= 24;

			public DateTime? iykxu
			{
				get
				{
					return modified;
				}
				set
				{
					// Without gretd, a time can only be set in a slot that already exists, because
					// the record is not grown there. With gretd, EnsureAllTimes widens the tag to
					// all three.
					if (!owner.header.gretd && !pdanq)
					{
						throw new ZipException("Cannot perform operation. Last modification date is not present.", ArchiveProblemType.InternalError);
					}
					uyzyn = owner.isDirty = true;
					// DateTime.MinValue is stored as absent, which WriteFileTime writes as 0.
					modified = value == DateTime.MinValue ? null : value;
					if (owner.header.gretd)
					{
						EnsureAllTimes();
					}
				}
			}

			public DateTime? xlmay
			{
				get
				{
					return accessed;
				}
				set
				{
					if (!owner.header.gretd && !losgp)
					{
						throw new ZipException("Cannot perform operation. Last access date is not present.", ArchiveProblemType.InternalError);
					}
					uyzyn = owner.isDirty = true;
					accessed = value == DateTime.MinValue ? null : value;
					if (owner.header.gretd)
					{
						EnsureAllTimes();
					}
				}
			}

			public DateTime? zsysm
			{
				get
				{
					return created;
				}
				set
				{
					if (!owner.header.gretd && !ybosk)
					{
						throw new ZipException("Cannot perform operation. Creation date is not present.", ArchiveProblemType.InternalError);
					}
					uyzyn = owner.isDirty = true;
					created = value == DateTime.MinValue ? null : value;
					if (owner.header.gretd)
					{
						EnsureAllTimes();
					}
				}
			}

			private void EnsureAllTimes()
			{
				if (timesLength != 24)
				{
					// With no tag, 28 bytes are added (4 for the tag header, 24 for the times);
					// otherwise only the missing slots. For example, a 16-byte tag grows by 8.
					int delta = timesLength < 0 ? 28 : 24 - timesLength;
					oangm += (UInt16)delta;
					owner.length += (UInt16)delta;
					timesLength = 24;
				}
			}

			/// <summary>
			/// 36 bytes: record header 4, reserved 4, tag header 4 and three 8-byte times.
			/// </summary>
			public zglan(qoilc owner) : base(owner, 0, 36, true)
			{
				timesLength = 24;
			}

			public zglan(qoilc owner, ref int position, UInt16 size) : base(owner, position - 4, (UInt16)(size + 4), false)
			{
				byte[] buffer = owner.data;
				int end = position + size;
				if (size < 4)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
				// Skips the reserved 4 bytes without keeping them; pqmvd writes zeros there.
				position += 4;
				timesLength = -1;
				while (position < end)
				{
					if (position + 4 > end)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					UInt16 tagId = gtipg.ReadUInt16(buffer, ref position);
					UInt16 tagLength = gtipg.ReadUInt16(buffer, ref position);
					if (position + tagLength > end)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					switch (tagId)
					{
						case TimesTagId:
							timesLength = tagLength;
							// The tag length must be a multiple of 8 and at most 24, so the times
							// are read in the fixed order modified, accessed, created.
							if (tagLength > 24 || ((tagLength & 7) != 0))
							{
								throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
							}
							if (pdanq)
							{
								modified = ReadFileTime(buffer, ref position);
							}
							if (losgp)
							{
								accessed = ReadFileTime(buffer, ref position);
							}
							if (ybosk)
							{
								created = ReadFileTime(buffer, ref position);
							}
							break;
						// Other tags are stored as raw ranges in owner.data and are copied back
						// out by pqmvd.
						default:
							if (otherTags == null)
							{
								otherTags = new List<koxtd>();
							}
							otherTags.Add(new koxtd(owner, ref position, tagLength));
							break;
					}
				}
			}

			public override void dtowl(byte[] buffer, ref int position)
			{
				// Shift is computed before base.dtowl moves rpvhf, so the nested tags' offsets
				// follow the record to its new place in the rebuilt block.
				int shift = position - rpvhf;
				if (otherTags != null)
				{
					for (int i = 0; i < otherTags.Count; i++)
					{
						otherTags[i].rpvhf += shift;
					}
				}
				base.dtowl(buffer, ref position);
			}

			/// <summary>
			/// A zero file time reads as absent; other values go through DateTime.FromFileTime,
			/// which gives local time.
			/// </summary>
			private static DateTime? ReadFileTime(byte[] buffer, ref int position)
			{
				Int64 fileTime = gtipg.ReadInt64(buffer, ref position);
				if (fileTime == 0)
				{
					return null;
				}
				return DateTime.FromFileTime(fileTime);
			}

			public override void pqmvd(byte[] buffer, ref int position)
			{
				rpvhf = position;
				gtipg.WriteUInt16(NtfsFieldId, buffer, ref position);
				gtipg.WriteUInt16((UInt16)(oangm - 4), buffer, ref position);
				// Writes zeros into the reserved 4 bytes.
				gtipg.WriteUInt32(0, buffer, ref position);
				if (timesLength > 0)
				{
					gtipg.WriteUInt16(TimesTagId, buffer, ref position);
					gtipg.WriteUInt16((UInt16)timesLength, buffer, ref position);
					if (pdanq)
					{
						WriteFileTime(modified, buffer, ref position);
					}
					if (losgp)
					{
						WriteFileTime(accessed, buffer, ref position);
					}
					if (ybosk)
					{
						WriteFileTime(created, buffer, ref position);
					}
				}
				// Nested tags are copied from the old data at their current offsets and re-pointed
				// to the new buffer.
				if (otherTags != null)
				{
					for (int i = 0; i < otherTags.Count; i++)
					{
						otherTags[i].dtowl(buffer, ref position);
					}
				}
				uyzyn = false;
			}

			private static void WriteFileTime(DateTime? time, byte[] buffer, ref int position)
			{
				if (time != null && time != DateTime.MinValue)
				{
					gtipg.WriteInt64(((DateTime)time).ToFileTime(), buffer, ref position);
				}
				else
				{
					gtipg.WriteInt64(0, buffer, ref position);
				}
			}
		}

		/// <summary>
		/// Strong-encryption header record: a 2-byte value, an algorithm id, a bit length and
		/// flags, followed by bytes kept unchanged.
		/// </summary>
		public class cxhsr : lrwxq
		{
			private EncryptionAlgorithm algorithm;

			private mepkc flags;

			private Int32 bitLength;

			public EncryptionAlgorithm efecq { get => algorithm; private set => algorithm = value; }

			public mepkc pusrl { get => flags; private set => flags = value; }

			public Int32 pjzsz { get => bitLength; private set => bitLength = value; }

			private cxhsr(qoilc owner, UInt16 size) : base(owner, 0, size, true)
			{
			}

			public cxhsr(qoilc owner, ref int position, UInt16 size) : base(owner, position - 4, (UInt16)(size + 4), false)
			{
				if (size < 8)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
				byte[] buffer = owner.data;
				// The first 16-bit value is read and discarded; pqmvd always writes 2 in its
				// place.
				gtipg.ReadUInt16(buffer, ref position);
				UInt16 algorithmId = gtipg.ReadUInt16(buffer, ref position);
				switch ((vncaw)algorithmId)
				{
					case vncaw.wnrtm:
						efecq = EncryptionAlgorithm.Aes128;
						break;
					case vncaw.ilmsb:
						efecq = EncryptionAlgorithm.Aes192;
						break;
					case vncaw.njsrw:
						efecq = EncryptionAlgorithm.Aes256;
						break;
					default:
						efecq = EncryptionAlgorithm.Unknown;
						break;
				}
				pjzsz = gtipg.ReadUInt16(buffer, ref position);
				pusrl = (mepkc)gtipg.ReadUInt16(buffer, ref position);
				// Skips any bytes past the fixed 8 so the block walk stays aligned.
				position += size - 8;
			}

			public override void pqmvd(byte[] buffer, ref int position)
			{
				// Before rpvhf moves, the bytes past the first 12 are copied from the old
				// location, provided the old data still covers the whole record.
				if (owner.data.Length >= rpvhf + oangm)
				{
					Array.Copy(owner.data, rpvhf + 12, buffer, position + 12, oangm - 12);
				}
				rpvhf = position;
				gtipg.WriteUInt16(StrongEncryptionFieldId, buffer, ref position);
				gtipg.WriteUInt16((UInt16)(oangm - 4), buffer, ref position);
				gtipg.WriteUInt16(2, buffer, ref position);
				gtipg.WriteUInt16((UInt16)efecq, buffer, ref position);
				gtipg.WriteUInt16((UInt16)pjzsz, buffer, ref position);
				gtipg.WriteUInt16((UInt16)pusrl, buffer, ref position);
				// Jumps over the copied tail so the record occupies exactly oangm bytes.
				position = rpvhf + oangm;
				uyzyn = false;
			}
		}

		/// <summary>
		/// AES record: version, vendor id, strength byte and the actual compression method, 7 data
		/// bytes.
		/// </summary>
		public class zkkky : lrwxq
		{
			private const UInt16 VendorId = 0x4541;

			private UInt16 version;

			private EncryptionAlgorithm algorithm;

			private CompressionMethod method;

			public UInt16 pgccr => version;

			public EncryptionAlgorithm kgrdx => algorithm;

			public CompressionMethod wceqv => method;

			private zkkky(qoilc owner, UInt16 size) : base(owner, 0, size, true)
			{
			}

			/// <summary>
			/// 11 bytes: the 4-byte header plus the 7 data bytes.
			/// </summary>
			public zkkky(qoilc owner, EncryptionAlgorithm algorithm, Int32 version, CompressionMethod method) : this(owner, 11)
			{
				this.algorithm = algorithm;
				this.version = (UInt16)version;
				this.method = method;
			}

			public zkkky(qoilc owner, ref int position, UInt16 size) : base(owner, position - 4, (UInt16)(size + 4), false)
			{
				if (size < 7)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
				byte[] buffer = owner.data;
				version = gtipg.ReadUInt16(buffer, ref position);
				UInt16 vendor = gtipg.ReadUInt16(buffer, ref position);
				byte strength = buffer[position++];
				// The algorithm is only set when the vendor id matches; otherwise it keeps its
				// default value.
				switch (vendor)
				{
					case VendorId:
						switch (strength)
						{
							case 0x01:
								algorithm = EncryptionAlgorithm.Aes128;
								break;
							case 0x02:
								algorithm = EncryptionAlgorithm.Aes192;
								break;
							case 0x03:
								algorithm = EncryptionAlgorithm.Aes256;
								break;
							default:
								algorithm = EncryptionAlgorithm.Unknown;
								break;
						}
						break;
				}
				method = (CompressionMethod)gtipg.ReadUInt16(buffer, ref position);
				position += size - 7;
			}

			public override void pqmvd(byte[] buffer, ref int position)
			{
				// Keeps any bytes beyond the standard 11 by copying them from the old location. A
				// new record has rpvhf 0 and an empty owner buffer, so nothing is copied.
				if (owner.data.Length >= rpvhf + oangm)
				{
					Array.Copy(owner.data, rpvhf + 11, buffer, position + 11, oangm - 11);
				}

				rpvhf = position;
				gtipg.WriteUInt16(AesFieldId, buffer, ref position);
				gtipg.WriteUInt16((UInt16)(oangm - 4), buffer, ref position);
				gtipg.WriteUInt16(version, buffer, ref position);
				switch (algorithm)
				{
					case EncryptionAlgorithm.Aes128:
						gtipg.WriteUInt16(VendorId, buffer, ref position);
						buffer[position++] = 0x01;
						break;
					case EncryptionAlgorithm.Aes192:
						gtipg.WriteUInt16(VendorId, buffer, ref position);
						buffer[position++] = 0x02;
						break;
					case EncryptionAlgorithm.Aes256:
						gtipg.WriteUInt16(VendorId, buffer, ref position);
						buffer[position++] = 0x03;
						break;
					default:
						throw new ZipException("Cannot perform operation. Invalid encryption algorithm.", ArchiveProblemType.InternalError);
					// Zip20 writes neither vendor nor strength; resetting position afterwards
					// still leaves the record oangm bytes long.
					case EncryptionAlgorithm.Zip20:
						break;
				}
				gtipg.WriteUInt16((UInt16)method, buffer, ref position);
				position = rpvhf + oangm;
				uyzyn = false;
			}
		}

		/// <summary>
		/// Unix record guarded by a checksum, holding mode, size or device, user and group ids, and
		/// a link path in the header's jctuj encoding.
		/// </summary>
		public class lxtza : lrwxq
		{
			private UInt32 crc;

			private UInt16 mode;

			private UInt32 sizeDevice;

			private UInt16 userId;

			private UInt16 groupId;

			private string link;

			/// <summary>
			/// Only reported when mzihm.gwipz accepts the mode.
			/// </summary>
			public Int64? thsbo
			{
				get
				{
					if (mzihm.gwipz((int)rkpxl))
					{
						return (Int64)ipxis;
					}
					return null;
				}
			}

			/// <summary>
			/// The link is returned only when mzihm.huduw accepts the mode.
			/// </summary>
			public string qyutc => mzihm.huduw((int)rkpxl) ? hcubo : null;

			public UInt16 rkpxl
			{
				get
				{
					return mode;
				}
				private set
				{
					mode = value;
				}
			}

			public UInt32 ipxis
			{
				get
				{
					return sizeDevice;
				}
				private set
				{
					sizeDevice = value;
				}
			}

			public UInt16 vhsoy
			{
				get
				{
					return userId;
				}
				private set
				{
					userId = value;
				}
			}

			public UInt16 ivudb
			{
				get
				{
					return groupId;
				}
				private set
				{
					groupId = value;
				}
			}

			public string hcubo
			{
				get
				{
					return link;
				}
				private set
				{
					link = value;
				}
			}

			private lxtza(qoilc owner, UInt16 size) : base(owner, 0, size, true)
			{
			}

			/// <summary>
			/// Size is the 4-byte header, the 14-byte fixed part and the encoded link length in
			/// bytes.
			/// </summary>
			public lxtza(qoilc owner, int fileMode, int user, int group, int sizeOrDevice, string linkPath) : this(owner, (UInt16)(18 + owner.header.jctuj.GetByteCount(linkPath)))
			{
				// Throws when the total would not fit the 16-bit record length.
				if ((owner.header.jctuj.GetByteCount(linkPath) + 18) > UInt16.MaxValue)
				{
					throw new ZipException("Cannot perform operation. Symlink path is too long.", ArchiveProblemType.OperationFailure);
				}
				rkpxl = (UInt16)fileMode;
				vhsoy = (UInt16)user;
				ivudb = (UInt16)group;
				ipxis = (UInt32)sizeOrDevice;
				hcubo = linkPath;
			}

			public lxtza(qoilc owner, ref int position, UInt16 size, Int32 remaining) : base(owner, position - 4, (UInt16)(size + 4), false)
			{
				int start = position;
				byte[] buffer = owner.data;
				crc = gtipg.ReadUInt32(buffer, ref position);
				rkpxl = gtipg.ReadUInt16(buffer, ref position);
				ipxis = gtipg.ReadUInt32(buffer, ref position);
				vhsoy = gtipg.ReadUInt16(buffer, ref position);
				ivudb = gtipg.ReadUInt16(buffer, ref position);
				// True when the bytes after the declared data number exactly 4 or at least 8, so
				// the record may borrow 4 more. For example, declared 14 with 18 remaining leaves
				// 4.
				bool canExtend = (size + 4 == remaining) || !(size + 4 > remaining - 4);
				// A declared size below the 14-byte fixed part is accepted only by treating the
				// record as 4 bytes longer.
				bool isShort = size < 14;
				if (isShort)
				{
					if (!canExtend)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					size += 4;
					oangm += 4;
				}
				sbqed checksum = new sbqed();
				// The checksum covers everything after the 4-byte checksum itself, and the
				// complement of nfqsw is compared with the stored value.
				checksum.Process(buffer, start + 4, size - 4);
				if (crc != (UInt32)~checksum.nfqsw)
				{
					if (!isShort)
					{
						if (canExtend)
						{
							// On a mismatch, 4 more bytes are tried when they may be borrowed. A
							// match then grows the record by 4, so the link takes those bytes too;
							// a short record gets no second try and fails.
							checksum.Process(buffer, start + size, 4);
						}
					}
					if (crc != (UInt32)~checksum.nfqsw)
					{
						throw new ZipException("Invalid or corrupted ZIP archive. CRC-32 check of the ASi Unix Extra Field failed.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					size += 4;
					oangm += 4;
				}
				// Bytes past the fixed 14 are the link path, decoded with the header's encoding.
				if (size > 14)
				{
					hcubo = yaalf.ubgjc(buffer, ref position, size - 14, owner.header.jctuj);
				}
				else
				{
					hcubo = String.Empty;
				}
			}

			public override void pqmvd(byte[] buffer, ref int position)
			{
				rpvhf = position;
				gtipg.WriteUInt16(UnixFieldId, buffer, ref position);
				gtipg.WriteUInt16((UInt16)(oangm - 4), buffer, ref position);
				// Leaves a gap for the checksum, which is only known after the rest is written.
				position += 4;
				int crcStart = position;
				gtipg.WriteUInt16(rkpxl, buffer, ref position);
				gtipg.WriteUInt32(ipxis, buffer, ref position);
				gtipg.WriteUInt16(vhsoy, buffer, ref position);
				gtipg.WriteUInt16(ivudb, buffer, ref position);
				if (hcubo.Length > 0)
				{
					byte[] linkBytes = owner.header.jctuj.GetBytes(hcubo);
					Array.Copy(linkBytes, 0, buffer, position, linkBytes.Length);
					position += linkBytes.Length;
				}
				sbqed checksum = new sbqed();
				checksum.Process(buffer, crcStart, position - crcStart);
				crc = (UInt32)~checksum.nfqsw;
				// Steps back into the gap using the local copy, so position stays after the link.
				crcStart -= 4;
				gtipg.WriteUInt32(crc, buffer, ref crcStart);
				uyzyn = false;
			}
		}
	}
}
