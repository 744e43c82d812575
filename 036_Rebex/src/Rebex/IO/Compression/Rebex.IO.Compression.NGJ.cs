/*
 * Parses, edits and re-serializes the extra-field area of a ZIP item header. The reading
 * constructor loads the raw bytes into data and splits them into typed records held in fixed slots
 * of fields (Zip64, NTFS times, AES, strong encryption, Unix, padding). All other records are kept
 * as UnknownField entries that point back into data. Edits through the Add, Set and Remove methods
 * or the field setters adjust length and set modified, and Write calls Rebuild, which lays every
 * record into a new buffer of exactly length bytes. Each record's Offset must track its current
 * bytes in data, so CopyRaw and Serialize move it during every rebuild.
 */
using System;
using System.Text;
using System.IO;
using Rebex.IO;
using Compat = Rebex.IO.HD;
using System.Collections.Generic;

namespace Rebex.IO.Compression {
	internal class ZipExtraFields {
		const ushort Zip64FieldId = 1;
		const ushort NtfsFieldId = 0x000A;
		const ushort AesFieldId = 0x9901;
		const ushort UnixFieldId = 0x756E;
		const ushort PaddingFieldId = 0x5852;
		const ushort StrongEncryptionFieldId = 0x0017;

		/// <summary>
		/// Read by the field classes through owner.header to choose parse layouts and to allow or
		/// refuse edits.
		/// </summary>
		CGJ header;
		/// <summary>
		/// Record bytes as last read or rebuilt; every ExtraField.Offset indexes into this array.
		/// </summary>
		byte[] data;
		/// <summary>
		/// Byte total of all records; it sizes the Rebuild buffer, so any change to a record's Size
		/// must change this by the same amount.
		/// </summary>
		ushort length;
		bool modified;
		List<UnknownField> unknownFields;
		/// <summary>
		/// Six slots, one per kind: 0 Aes, 1 Ntfs, 2 Zip64, 3 Unix, 4 Padding, 5 StrongEncryption.
		/// Rebuild writes them in slot order, not in the order they were read, and then appends
		/// unknown records.
		/// </summary>
		ExtraField[] fields;

		ZipExtraFields (CGJ header, ushort length) {
			this.header = header;
			this.length = length;
			data = new byte[length];
			unknownFields = new List<UnknownField> ();
			fields = new ExtraField[6];
		}

		/// <summary>
		/// Empty area for a header being built; records are added later through the Add and Set
		/// methods.
		/// </summary>
		public ZipExtraFields (CGJ header)
			: this (header, 0) {
		}

		/// <summary>
		/// Reads length bytes from stream into data and parses them. Any record whose header or
		/// body runs past length throws a ZipException marked CorruptedArchive.
		/// </summary>
		public ZipExtraFields (CGJ header, DLJ stream, ushort length)
			: this (header, length) {
			if (length == 0) {
				return;
			}
			stream.Read (data, 0, length);
			int offset = 0;
			// Each pass handles one record: a 4-byte header of type and size, then size bytes of
			// body, which the field constructor consumes by advancing offset.
			while (offset < length) {
				if (offset + 4 > length) {
					throw new ZipException ("Invalid or corrupted ZIP archive.",
						new ZipException ("Corrupted extra field in ZIP item header.",
						ArchiveProblemType.CorruptedArchive)
						);
				}

				ushort type = AYJ.J (data, ref offset);
				ushort size = AYJ.J (data, ref offset);

				if (offset + size > length) {
					throw new ZipException ("Invalid or corrupted ZIP archive.",
						new ZipException ("Corrupted extra field in ZIP item header.",
						ArchiveProblemType.CorruptedArchive)
						);
				}

				int start;

				// Known ids get a typed field, and continue skips the UnknownField add at the
				// bottom of the loop.
				switch (type) {
					case Zip64FieldId:
						Zip64 = new Zip64Field (this, ref offset, size);
						continue;
					case NtfsFieldId:
						Ntfs = new NtfsField (this, ref offset, size);
						continue;
					case AesFieldId:
						Aes = new AesField (this, ref offset, size);
						continue;
					case StrongEncryptionFieldId:
						StrongEncryption = new StrongEncryptionField (this, ref offset, size);
						continue;
					case UnixFieldId:
						// The Unix record also receives length - offset, the bytes left after its
						// header, so it can judge whether it may be read as four bytes longer.
						Unix = new UnixField (this, ref offset, size, length - offset);
						continue;
					// A padding record with an unrecognised signature or tag is dropped. offset is
					// restored to the body start, and the bytes fall through to be kept raw as an
					// unknown record.
					case PaddingFieldId:
						start = offset;
						Padding = new PaddingField (this, ref offset, size);
						if (Padding.IsValid) {
							continue;
						}
						Padding = null;
						offset = start;
						break;
				}
				// Reached only for unrecognised ids and rejected padding; UnknownField steps
				// offset past the body.
				unknownFields.Add (new UnknownField (this, ref offset, size));
			}
		}


		/// <summary>
		/// The slot setters only fill the slot. Callers such as AddZip64 must also adjust length
		/// and set modified.
		/// </summary>
		public AesField Aes {
			get { return fields [0] as AesField; }
			set { fields [0] = value; }
		}

		public NtfsField Ntfs {
			get { return fields [1] as NtfsField; }
			set { fields [1] = value; }
		}

		public Zip64Field Zip64 {
			get { return fields [2] as Zip64Field; }
			set { fields [2] = value; }
		}

		public UnixField Unix {
			get { return fields [3] as UnixField; }
			set { fields [3] = value; }
		}

		public PaddingField Padding {
			get { return fields [4] as PaddingField; }
			set { fields [4] = value; }
		}

		public StrongEncryptionField StrongEncryption {
			get { return fields [5] as StrongEncryptionField; }
			set { fields [5] = value; }
		}

		public ushort Length {
			get { return length; }
		}


		/// <summary>
		/// Writes all records into a new array of length bytes. Dirty fields are re-encoded by
		/// Serialize, while clean ones and unknown records are copied byte for byte by CopyRaw.
		/// Nothing happens while modified is false, so an unedited area is written exactly as read.
		/// Both paths move each record's Offset into the new array, which then becomes data, so
		/// later CopyRaw calls stay valid.
		/// </summary>
		void Rebuild () {
			if (!modified) {
				return;
			}
			modified = false;

			byte[] buffer;
			buffer = new byte[length];

			int offset = 0;

			for (int i = 0; i < fields.Length; i++) {
				if (fields [i] == null) {
					continue;
				}

				if (fields [i].Dirty) {
					fields [i].Serialize (buffer, ref offset);
				}
				else {
					fields [i].CopyRaw (buffer, ref offset);
				}
			}
			for (int j = 0; j < unknownFields.Count; j++) {
				unknownFields [j].CopyRaw (buffer, ref offset);
			}

			data = buffer;
		}

		/// <summary>
		/// Writes exactly Length bytes, since after Rebuild data.Length equals length.
		/// </summary>
		public void Write (DLJ stream) {
			Rebuild ();

			stream.Write (data, 0, data.Length);
		}


		/// <summary>
		/// Builds a fresh area for another header that carries only the Zip64 sizes, the AES
		/// settings and, if asked, a new padding record; NTFS, Unix, strong encryption and unknown
		/// records are not copied. Every copied field is new and dirty, so the clone's first Write
		/// serializes them rather than copying from its empty data.
		/// </summary>
		public ZipExtraFields CloneForHeader (CGJ header, bool addPadding) {
			ZipExtraFields copy = new ZipExtraFields (header, 0);

			if (Zip64 != null) {
				// CloneFor returns null when neither size is set, and it drops header offset and
				// disk start, so copy.length grows only by the clone's own Size.
				copy.Zip64 = Zip64.CloneFor (copy);
				if (copy.Zip64 != null) {
					copy.length += copy.Zip64.Size;
					copy.modified = true;
				}
			}

			if (Aes != null) {
				copy.Aes = new AesField (copy, Aes.Algorithm, Aes.Version, Aes.Method);
				copy.length += copy.Aes.Size;
				copy.modified = true;
			}

			if (addPadding) {
				copy.Padding = PaddingField.Create (copy);
				copy.length += copy.Padding.Size;
				copy.modified = true;
			}

			return copy;
		}

		/// <summary>
		/// Replaces this area's AES record with a copy of the source's, or removes it when the
		/// source has none; length is reduced by the old Size before the new one is added.
		/// </summary>
		public void CopyAesFrom (ZipExtraFields source) {
			if (Aes != null) {
				length -= Aes.Size;
				Aes = null;
			}
			if (source.Aes != null) {
				AesField aes = source.Aes;
				Aes = new AesField (this, aes.Algorithm, aes.Version, aes.Method);
				length += Aes.Size;
			}
			modified = true;
		}

		/// <summary>
		/// A new NTFS record is 36 bytes with room for all three times.
		/// </summary>
		public void AddNtfs () {
			Ntfs = new NtfsField (this);
			length += Ntfs.Size;
			modified = true;
		}

		/// <summary>
		/// Starts as a bare 4-byte header; each size later set through the Zip64 setters grows both
		/// the field and length by 8.
		/// </summary>
		public void AddZip64 () {
			Zip64 = new Zip64Field (this);
			length += Zip64.Size;
			modified = true;
		}

		/// <summary>
		/// PaddingField.Create yields a 20-byte record, so length grows by 20.
		/// </summary>
		public void AddPadding () {
			Padding = PaddingField.Create (this);
			length += Padding.Size;
			modified = true;
		}

		/// <summary>
		/// Padding must be set here; otherwise reading Padding.Size throws a
		/// NullReferenceException.
		/// </summary>
		public void RemovePadding () {
			length -= Padding.Size;
			Padding = null;
			modified = true;
		}

		/// <summary>
		/// Zip20 stores no extra record; any other algorithm adds an 11-byte AES record.
		/// </summary>
		public void SetEncryption (EncryptionAlgorithm algorithm, int version, CompressionMethod method) {
			if (algorithm == EncryptionAlgorithm.Zip20) {
				return;
			}
			Aes = new AesField (this, algorithm, version, method);
			length += Aes.Size;
			modified = true;
		}


		/// <summary>
		/// Base of every record. Offset is where the record's 4-byte header starts in Owner.data,
		/// Size counts that header plus the body, and Dirty makes Rebuild choose Serialize over
		/// CopyRaw.
		/// </summary>
		public abstract class ExtraField {
			protected ZipExtraFields Owner;

			public int Offset;

			public ushort Size;

			public bool Dirty;

			public ExtraField (ZipExtraFields owner, int offset, ushort size, bool dirty) {
				Owner = owner;
				Offset = offset;
				Size = size;
				Dirty = dirty;
			}

			/// <summary>
			/// Copies the record as stored, then points Offset at the copy, because the target
			/// buffer becomes Owner.data once the rebuild ends.
			/// </summary>
			public virtual void CopyRaw (byte[] buffer, ref int offset) {
				Array.Copy (Owner.data, Offset, buffer, offset, Size);
				Offset = offset;
				offset += Size;
			}

			public abstract void Serialize (byte[] buffer, ref int offset);
		}


		/// <summary>
		/// Built after the header has been read, so the base gets offset - 4 and size + 4 to cover
		/// both header and body. Its bytes have no known layout and can only go through CopyRaw.
		/// </summary>
		public class UnknownField : ExtraField {
			public UnknownField (ZipExtraFields owner, ref int offset, ushort size)
				: base (owner, offset - 4, (ushort)(size + 4), false) {
				offset += size;
			}

			public override void Serialize (byte[] buffer, ref int offset) {
				throw new ZipException ("Cannot perform operation on FieldUnknown.", ArchiveProblemType.InternalError);
			}

		}


		/// <summary>
		/// Each value present takes 8 bytes of body, or 4 for disk start, written in the order
		/// uncompressed size, compressed size, header offset, disk start.
		/// </summary>
		public class Zip64Field : ExtraField {

			long? uncompressedSize;

			long? compressedSize;

			long? headerOffset;

			uint? diskStart;

			public long? UncompressedSize {
				get { return uncompressedSize; }
				set {
					// Setting a value, null included, marks the field and owner dirty and
					// recomputes Size from the values present.
					Dirty = Owner.modified = true;
					uncompressedSize = value;
					UpdateSize ();
				}
			}

			public long? CompressedSize {
				get { return compressedSize; }
				set {
					Dirty = Owner.modified = true;
					compressedSize = value;
					UpdateSize ();
				}
			}

			public long? HeaderOffset {
				get { return headerOffset; }
				set {
					Dirty = Owner.modified = true;
					headerOffset = value;
					UpdateSize ();
				}
			}

			/// <summary>
			/// Read-only; it gets a value only when a stored record is parsed.
			/// </summary>
			public uint? DiskStart {
				get { return diskStart; }
			}


			Zip64Field (ZipExtraFields owner, ushort size)
				: base (owner, 0, size, true) {
			}

			/// <summary>
			/// Size 4 is the record header alone, with no values.
			/// </summary>
			public Zip64Field (ZipExtraFields owner)
				: this (owner, 4) {
			}

			/// <summary>
			/// A body of size 0 leaves all four values null.
			/// </summary>
			public Zip64Field (ZipExtraFields owner, ref int offset, ushort size)
				: base (owner, offset - 4, (ushort)(size + 4), false) {
				CGJ header = owner.header;
				if (size == 0) {
					return;
				}

				byte[] buffer;
				buffer = owner.data;

				// With header.LE true, bodies of 28, 24 and 4 bytes have fixed layouts. Any other
				// size is read value by value, taking each value only when the matching CE, GE, QE
				// or HE equals its type's MaxValue, and only after checking that 8 or 4 bytes
				// remain. Example: size 16 with CE and GE both UInt32.MaxValue reads two longs and
				// leaves size 0.
				if (header.LE) {
					if (size == 28) {
						uncompressedSize = AYJ.C (buffer, ref offset);
						compressedSize = AYJ.C (buffer, ref offset);
						headerOffset = AYJ.C (buffer, ref offset);
						diskStart = AYJ.L (buffer, ref offset);
						return;
					}
					if (size == 24) {
						uncompressedSize = AYJ.C (buffer, ref offset);
						compressedSize = AYJ.C (buffer, ref offset);
						headerOffset = AYJ.C (buffer, ref offset);
						return;
					}
					if (size == 4) {
						diskStart = AYJ.L (buffer, ref offset);
						return;
					}
					if (header.CE == UInt32.MaxValue) {
						if (size < 8) {
							throw new ZipException ("Invalid or corrupted ZIP archive.",
								new ZipException ("Corrupted extra field in ZIP item header.",
								ArchiveProblemType.CorruptedArchive)
								);
						}
						uncompressedSize = AYJ.C (buffer, ref offset);
						size -= 8;
					}
					if (header.GE == UInt32.MaxValue) {
						if (size < 8) {
							throw new ZipException ("Invalid or corrupted ZIP archive.",
								new ZipException ("Corrupted extra field in ZIP item header.",
								ArchiveProblemType.CorruptedArchive)
								);
						}
						compressedSize = AYJ.C (buffer, ref offset);
						size -= 8;
					}
					if (header.QE == UInt32.MaxValue) {
						if (size < 8) {
							throw new ZipException ("Invalid or corrupted ZIP archive.",
								new ZipException ("Corrupted extra field in ZIP item header.",
								ArchiveProblemType.CorruptedArchive)
								);
						}
						headerOffset = AYJ.C (buffer, ref offset);
						size -= 8;
					}
					if (header.HE == UInt16.MaxValue) {
						if (size < 4) {
							throw new ZipException ("Invalid or corrupted ZIP archive.",
								new ZipException ("Corrupted extra field in ZIP item header.",
								ArchiveProblemType.CorruptedArchive)
								);
						}
						diskStart = AYJ.L (buffer, ref offset);
						size -= 4;
					}
				}
				else {
					// With header.LE false, only 16-byte bodies (both sizes) and 8-byte bodies are
					// accepted; any other non-zero size falls through to the check below and
					// throws.
					if (size == 16) {
						uncompressedSize = AYJ.C (buffer, ref offset);
						compressedSize = AYJ.C (buffer, ref offset);
						return;
					}
					// An 8-byte value goes to whichever one of CE or GE alone equals
					// uint.MaxValue. If both do, one value cannot cover both, and the record is
					// rejected. If neither does, the value must equal one of them and is not
					// stored. Example: CE = uint.MaxValue and GE = 100 stores it as
					// uncompressedSize.
					if (size == 8) {
						long value = AYJ.C (buffer, ref offset);
						if (header.CE == uint.MaxValue && header.GE != uint.MaxValue) {
							uncompressedSize = value;
							return;
						}
						else {
							if (header.CE != uint.MaxValue && header.GE == uint.MaxValue) {
								compressedSize = value;
								return;
							}
						}

						if (header.CE == uint.MaxValue && header.GE == uint.MaxValue) {
							throw new ZipException ("Invalid or corrupted ZIP archive.",
								new ZipException ("Corrupted extra field in ZIP item header.",
								ArchiveProblemType.CorruptedArchive)
								);
						}
						if (header.CE != value && header.GE != value) {
							throw new ZipException ("Invalid or corrupted ZIP archive.",
								new ZipException ("Corrupted extra field in ZIP item header.",
								ArchiveProblemType.CorruptedArchive)
								);
						}
						return;
					}
				}
				// Bytes left over after the per-value reads mean the body does not match the
				// header, so the record is rejected.
				if (size != 0) {
					throw new ZipException ("Invalid or corrupted ZIP archive.",
						new ZipException ("Corrupted extra field in ZIP item header.",
						ArchiveProblemType.CorruptedArchive)
						);
				}
			}

			/// <summary>
			/// Recomputes Size as 4, plus 8 for each long present and 4 for disk start, and applies
			/// the difference to Owner.length. Example: a bare 4-byte field given both sizes grows
			/// to 20 and adds 16 to the owner.
			/// </summary>
			void UpdateSize () {
				ushort size = 4;
				if (uncompressedSize.HasValue) {
					size += 8;
				}
				if (compressedSize.HasValue) {
					size += 8;
				}
				if (headerOffset.HasValue) {
					size += 8;
				}
				if (diskStart.HasValue) {
					size += 4;
				}
				Owner.length = (ushort)(Owner.length - Size + size);
				Size = size;
			}

			/// <summary>
			/// Copies only the two sizes into a new dirty field owned by owner, sized 4 plus 8 for
			/// each size present; with neither size present it returns null.
			/// </summary>
			public Zip64Field CloneFor (ZipExtraFields owner) {
				ushort size = 4;
				if (uncompressedSize.HasValue) {
					size += 8;
				}
				if (compressedSize.HasValue) {
					size += 8;
				}

				if (size == 4) {
					return null;
				}

				Zip64Field copy = new Zip64Field (owner, size);
				copy.uncompressedSize = uncompressedSize;
				copy.compressedSize = compressedSize;

				return copy;
			}

			/// <summary>
			/// The body length written is Size - 4, which matches the bytes that follow because
			/// every setter runs UpdateSize before the field can become dirty.
			/// </summary>
			public override void Serialize (byte[] buffer, ref int offset) {
				Offset = offset;

				AYJ.Q (Zip64FieldId, buffer, ref offset);
				AYJ.Q ((ushort)(Size - 4), buffer, ref offset);

				if (uncompressedSize.HasValue) {
					AYJ.B (uncompressedSize.Value, buffer, ref offset);
				}
				if (compressedSize.HasValue) {
					AYJ.B (compressedSize.Value, buffer, ref offset);
				}
				if (headerOffset.HasValue) {
					AYJ.B (headerOffset.Value, buffer, ref offset);
				}
				if (diskStart.HasValue) {
					AYJ.M (diskStart.Value, buffer, ref offset);
				}

				Dirty = false;
			}
		}


		/// <summary>
		/// The body is a 4-byte signature followed by tag records. Only SpaceTag is understood; its
		/// length counts reserved bytes that Serialize steps over.
		/// </summary>
		public class PaddingField : ExtraField {

			const uint Signature = 0x31786252;

			const ushort SpaceTag = 1;

			ushort spaceLength;

			bool isValid;

			public bool IsValid {
				get { return isValid; }
				private set { isValid = value; }
			}

			/// <summary>
			/// Changing the value resizes both this record and the owner, and the change is refused
			/// unless header.LE is true.
			/// </summary>
			public ushort SpaceLength {
				get { return spaceLength; }
				set {
					if (spaceLength == value) {
						return;
					}
					if (!Owner.header.LE) {
						throw new ZipException ("Cannot perform operation. Setting EmptySpaceLength is not valid for local headers.", ArchiveProblemType.InternalError);
					}

					Dirty = Owner.modified = true;
					// Going up from 0 also adds the 4-byte tag header, and going down to 0 removes
					// it: 0 to 10 gives a delta of 14, 10 to 0 gives -14, and 8 to 12 gives 4.
					int delta = value - spaceLength;
					if (spaceLength == 0) {
						delta += 4;
					}
					else if (value == 0) {
						delta -= 4;
					}
					Size = (ushort)(Size + delta);
					Owner.length = (ushort)(Owner.length + delta);
					spaceLength = value;
				}
			}

			/// <summary>
			/// Size 8 covers the record header and the signature, with no space tag yet.
			/// </summary>
			public PaddingField (ZipExtraFields owner)
				: base (owner, 0, 8, true) {
				IsValid = true;
			}

			/// <summary>
			/// IsValid stays false, and the caller falls back to an unknown record, when the body
			/// is empty, when the signature differs, or when a tag other than SpaceTag appears. A
			/// tag longer than the bytes left, or 1 to 3 stray bytes, throws.
			/// </summary>
			public PaddingField (ZipExtraFields owner, ref int offset, ushort size)
				: base (owner, offset - 4, (ushort)(size + 4), false) {
				byte[] buffer;
				buffer = owner.data;

				while (size >= 4) {
					if (!IsValid) {
						uint signature;
						signature = AYJ.L (buffer, ref offset);
						if (Signature != signature) {
							return;
						}
						IsValid = true;
						size -= 4;
						if (size < 4) {
							break;
						}
					}
					ushort tag = AYJ.J (buffer, ref offset);
					ushort tagSize = AYJ.J (buffer, ref offset);
					size -= 4;
					if (tagSize > size) {
						throw new ZipException ("Invalid or corrupted ZIP archive.",
							new ZipException ("Corrupted extra field in ZIP item header.",
							ArchiveProblemType.CorruptedArchive)
							);
					}
					size -= tagSize;

					switch (tag) {
						case SpaceTag:
							spaceLength = tagSize;
							offset += tagSize;
							continue;
						default:
							IsValid = false;
							return;
					}
				}
				if (size != 0) {
					throw new ZipException ("Invalid or corrupted ZIP archive.",
						new ZipException ("Corrupted extra field in ZIP item header.",
						ArchiveProblemType.CorruptedArchive)
						);
				}
			}

			/// <summary>
			/// The bare field is 8 bytes, so spaceLength = 16 - 8 = 8 and Size becomes 8 + 4 + 8 =
			/// 20: record header, signature, tag header and 8 reserved bytes.
			/// </summary>
			public static PaddingField Create (ZipExtraFields owner) {
				PaddingField field = new PaddingField (owner);
				field.spaceLength = (ushort)(16 - field.Size);
				field.Size += (ushort)(4 + field.spaceLength);

				return field;
			}

			/// <summary>
			/// The reserved space is stepped over, not written, so it keeps what the rebuild buffer
			/// holds; a fresh byte array in .NET starts as zeros.
			/// </summary>
			public override void Serialize (byte[] buffer, ref int offset) {
				Offset = offset;

				AYJ.Q (PaddingFieldId, buffer, ref offset);
				AYJ.Q ((ushort)(Size - 4), buffer, ref offset);

				AYJ.M (Signature, buffer, ref offset);

				if (SpaceLength > 0) {
					AYJ.Q (SpaceTag, buffer, ref offset);
					AYJ.Q (SpaceLength, buffer, ref offset);
					offset += SpaceLength;
				}

				Dirty = false;
			}
		}


		/// <summary>
		/// The body is 4 reserved bytes followed by tag records. Only TimesTag is decoded, into up
		/// to three 8-byte file times in the order write, access, creation. Other tags are kept as
		/// UnknownField entries pointing into Owner.data and are copied back unchanged.
		/// </summary>
		public class NtfsField : ExtraField {
			const ushort TimesTag = 1;


			DateTime? lastWriteTime;

			DateTime? lastAccessTime;

			DateTime? creationTime;

			/// <summary>
			/// -1 means no times tag was read; otherwise it holds the tag's byte length, 0, 8, 16
			/// or 24, which sets how many times exist through the Has properties.
			/// </summary>
			int timesLength;

			List<UnknownField> otherTags;

			public DateTime? LastWriteTime {
				get { return lastWriteTime; }
				// With header.LE false the record cannot grow, so only a time whose slot already
				// exists may be set; with LE true the record is widened to hold all three.
				// DateTime.MinValue is stored as null, which Serialize writes as 0.
				set {
					if (!Owner.header.LE) {
						if (!HasLastWriteTime) {
							throw new ZipException ("Cannot perform operation. Last modification date is not present.", ArchiveProblemType.InternalError);
						}
					}
					Dirty = Owner.modified = true;
					lastWriteTime = (value == DateTime.MinValue) ? null : value;
					if (Owner.header.LE) {
						EnsureAllTimes ();
					}
				}
			}

			public DateTime? LastAccessTime {
				get { return lastAccessTime; }
				set {
					if (!Owner.header.LE) {
						if (!HasLastAccessTime) {
							throw new ZipException ("Cannot perform operation. Last access date is not present.", ArchiveProblemType.InternalError);
						}
					}
					Dirty = Owner.modified = true;
					lastAccessTime = (value == DateTime.MinValue) ? null : value;
					if (Owner.header.LE) {
						EnsureAllTimes ();
					}
				}
			}

			public DateTime? CreationTime {
				get { return creationTime; }
				set {
					if (!Owner.header.LE) {
						if (!HasCreationTime) {
							throw new ZipException ("Cannot perform operation. Creation date is not present.", ArchiveProblemType.InternalError);
						}
					}
					Dirty = Owner.modified = true;
					creationTime = (value == DateTime.MinValue) ? null : value;
					if (Owner.header.LE) {
						EnsureAllTimes ();
					}
				}
			}

			public bool HasLastWriteTime {
				get { return (timesLength >= 8); }
			}

			public bool HasLastAccessTime {
				get { return (timesLength >= 16); }
			}

			public bool HasCreationTime {
				get { return (timesLength >= 24); }
			}


			/// <summary>
			/// 36 bytes: record header 4, reserved 4, times tag header 4, and three 8-byte times.
			/// </summary>
			public NtfsField (ZipExtraFields owner)
				: base (owner, 0, 36, true) {
				timesLength = 24;
			}

			public NtfsField (ZipExtraFields owner, ref int offset, ushort size)
				: base (owner, offset - 4, (ushort)(size + 4), false) {
				byte[] buffer = owner.data;
				int end = offset
					+ size;

				if (size < 4) {
					throw new ZipException ("Invalid or corrupted ZIP archive.",
						new ZipException ("Corrupted extra field in ZIP item header.",
						ArchiveProblemType.CorruptedArchive)
						);
				}
				// Skips the 4 reserved bytes, checked above to be present.
				offset += 4;

				timesLength = -1;
				while (offset < end) {
					if (offset + 4 > end) {
						throw new ZipException ("Invalid or corrupted ZIP archive.",
							new ZipException ("Corrupted extra field in ZIP item header.",
							ArchiveProblemType.CorruptedArchive)
							);
					}
					ushort tag = AYJ.J (buffer, ref offset);
					ushort tagSize = AYJ.J (buffer, ref offset);

					if (offset + tagSize > end) {
						throw new ZipException ("Invalid or corrupted ZIP archive.",
							new ZipException ("Corrupted extra field in ZIP item header.",
							ArchiveProblemType.CorruptedArchive)
							);
					}

					switch (tag) {
						case TimesTag:
							timesLength = tagSize;
							// The tag must be a multiple of 8 no larger than 24, so it holds only
							// whole times; for example, 16 gives write and access time.
							if (tagSize > 24 || (tagSize & 0x7) != 0) {
								throw new ZipException ("Invalid or corrupted ZIP archive.",
									new ZipException ("Corrupted extra field in ZIP item header.",
									ArchiveProblemType.CorruptedArchive)
									);
							}
							if (HasLastWriteTime) {
								lastWriteTime = ReadTime (buffer, ref offset);
							}
							if (HasLastAccessTime) {
								lastAccessTime = ReadTime (buffer, ref offset);
							}
							if (HasCreationTime) {
								creationTime = ReadTime (buffer, ref offset);
							}
							break;
						default:
							if (otherTags == null) {
								otherTags = new List<UnknownField> ();
							}
							otherTags.Add (new UnknownField (owner, ref offset, tagSize));
							break;
					}

				}
			}

			/// <summary>
			/// Grows the record so that all three times fit. With no times tag (-1) it grows by 28,
			/// the tag header plus 24 bytes; otherwise by 24 - timesLength, for example 16 when
			/// only the write time was stored.
			/// </summary>
			void EnsureAllTimes () {
				if (timesLength != 24) {
					int delta = (timesLength < 0) ? 28 : 24 - timesLength;
					Size = (ushort)(Size + delta);
					Owner.length = (ushort)(Owner.length + delta);
					timesLength = 24;
				}
			}

			/// <summary>
			/// A stored 0 reads as null; other values go through DateTime.FromFileTime, which
			/// returns local time.
			/// </summary>
			static DateTime? ReadTime (byte[] buffer, ref int offset) {
				long fileTime = AYJ.C (buffer, ref offset);
				if (fileTime == 0) {
					return null;
				}

				return DateTime.FromFileTime (fileTime);
			}

			/// <summary>
			/// The unknown sub-tags hold offsets inside this record, so they move by the same shift
			/// as the record, measured before base.CopyRaw updates Offset. A later Serialize then
			/// copies them from the right place.
			/// </summary>
			public override void CopyRaw (byte[] buffer, ref int offset) {
				int shift = offset - Offset;
				if (otherTags != null) {
					for (int i = 0; i < otherTags.Count; i++) {
						otherTags [i].Offset += shift;
					}
				}
				base.CopyRaw (buffer, ref offset);
			}

			public override void Serialize (byte[] buffer, ref int offset) {
				Offset = offset;

				AYJ.Q (NtfsFieldId, buffer, ref offset);
				AYJ.Q ((ushort)(Size - 4), buffer, ref offset);

				// The 4 reserved bytes are written as zero.
				AYJ.M (0u, buffer, ref offset);
				if (timesLength > 0) {
					AYJ.Q (TimesTag, buffer, ref offset);
					AYJ.Q ((ushort)timesLength, buffer, ref offset);

					if (HasLastWriteTime) {
						WriteTime (lastWriteTime, buffer, ref offset);
					}
					if (HasLastAccessTime) {
						WriteTime (lastAccessTime, buffer, ref offset);
					}
					if (HasCreationTime) {
						WriteTime (creationTime, buffer, ref offset);
					}
				}

				if (otherTags != null) {
					for (int i = 0; i < otherTags.Count; i++) {
						otherTags [i].CopyRaw (buffer, ref offset);
					}
				}

				Dirty = false;
			}

			/// <summary>
			/// Null and MinValue are both written as 0, which ReadTime turns back into null.
			/// </summary>
			static void WriteTime (DateTime? time, byte[] buffer, ref int offset) {
				if (time.HasValue && time != DateTime.MinValue) {
					AYJ.B (time.Value.ToFileTime (), buffer, ref offset);
				}
				else {
					AYJ.B (0L, buffer, ref offset);
				}
			}

		}


		public class StrongEncryptionField : ExtraField {

			EncryptionAlgorithm algorithm;

			LCJ flags;

			int bitLength;


			public EncryptionAlgorithm Algorithm {
				get { return algorithm; }
				private set { algorithm = value; }
			}

			public LCJ Flags {
				get { return flags; }
				private set { flags = value; }
			}

			public int BitLength {
				get { return bitLength; }
				private set { bitLength = value; }
			}


			StrongEncryptionField (ZipExtraFields owner, ushort size)
				: base (owner, 0, size, true) {
			}

			/// <summary>
			/// The first two body bytes are skipped, and the algorithm id, bit length and flags
			/// follow. The remaining size - 8 bytes are stepped over but stay in Owner.data for
			/// Serialize.
			/// </summary>
			public StrongEncryptionField (ZipExtraFields owner, ref int offset, ushort size)
				: base (owner, offset - 4, (ushort)(size + 4), false) {
				if (size < 8) {
					throw new ZipException ("Invalid or corrupted ZIP archive.",
						new ZipException ("Corrupted extra field in ZIP item header.",
						ArchiveProblemType.CorruptedArchive)
						);
				}
				byte[] buffer;
				buffer = owner.data;
				offset += 2;
				ushort algorithmId = AYJ.J (buffer, ref offset);
				// Ids other than the three matched ones become EncryptionAlgorithm.Unknown.
				switch ((YCJ)algorithmId) {
					case YCJ.Q:
						Algorithm = EncryptionAlgorithm.Aes128;
						break;
					case YCJ.M:
						Algorithm = EncryptionAlgorithm.Aes192;
						break;
					case YCJ.B:
						Algorithm = EncryptionAlgorithm.Aes256;
						break;
					default:
						Algorithm = EncryptionAlgorithm.Unknown;
						break;
				}
				BitLength = AYJ.J (buffer, ref offset);
				Flags = (LCJ)AYJ.J (buffer, ref offset);

				offset += size - 8;
			}

			/// <summary>
			/// Copies the bytes after the first 12 from the record's old position before Offset
			/// moves, so the unparsed tail survives; the 12 rewritten bytes are the record header
			/// and four 2-byte values. The copy is skipped when Owner.data is too short to hold the
			/// old record.
			/// </summary>
			public override void Serialize (byte[] buffer, ref int offset) {
				if (Owner.data.Length >= Offset + Size) {
					Array.Copy (Owner.data, Offset + 12, buffer, offset + 12, Size - 12);
				}
				Offset = offset;

				AYJ.Q (StrongEncryptionFieldId, buffer, ref offset);
				AYJ.Q ((ushort)(Size - 4), buffer, ref offset);

				AYJ.Q ((ushort)2, buffer, ref offset);
				AYJ.Q ((ushort)Algorithm, buffer, ref offset);
				AYJ.Q ((ushort)BitLength, buffer, ref offset);
				AYJ.Q ((ushort)Flags, buffer, ref offset);

				// Jumps to the end of the record, past the copied tail.
				offset = Offset + Size;

				Dirty = false;
			}
		}


		/// <summary>
		/// The body is a 2-byte version, 2-byte vendor id, 1-byte strength and 2-byte method, 7
		/// bytes in all, so a new field is 11 bytes with the header.
		/// </summary>
		public class AesField : ExtraField {
			const ushort VendorId = 0x4541;


			ushort version;

			EncryptionAlgorithm algorithm;

			CompressionMethod method;


			public EncryptionAlgorithm Algorithm {
				get { return algorithm; }
			}

			public CompressionMethod Method {
				get { return method; }
			}

			public ushort Version {
				get { return version; }
			}


			AesField (ZipExtraFields owner, ushort size)
				: base (owner, 0, size, true) {
			}

			public AesField (ZipExtraFields owner, EncryptionAlgorithm algorithm, int version, CompressionMethod method)
				: this (owner, 11) {
				this.algorithm = algorithm;
				this.version = (ushort)version;
				this.method = method;
			}

			/// <summary>
			/// A vendor other than VendorId leaves the algorithm at the enum's default. Strengths
			/// 1, 2 and 3 map to Aes128, Aes192 and Aes256, and anything else to Unknown. Bytes
			/// past the first 7 are skipped but kept in Owner.data.
			/// </summary>
			public AesField (ZipExtraFields owner, ref int offset, ushort size)
				: base (owner, offset - 4, (ushort)(size + 4), false) {
				if (size < 7) {
					throw new ZipException ("Invalid or corrupted ZIP archive.",
						new ZipException ("Corrupted extra field in ZIP item header.",
						ArchiveProblemType.CorruptedArchive)
						);
				}
				byte[] buffer;
				buffer = owner.data;
				version = AYJ.J (buffer, ref offset);
				ushort vendor = AYJ.J (buffer, ref offset);
				byte strength;
				strength = buffer [offset++];
				switch (vendor) {
					case VendorId:
						switch (strength) {
							case 1:
								algorithm = EncryptionAlgorithm.Aes128;
								break;
							case 2:
								algorithm = EncryptionAlgorithm.Aes192;
								break;
							case 3:
								algorithm = EncryptionAlgorithm.Aes256;
								break;
							default:
								algorithm = EncryptionAlgorithm.Unknown;
								break;
						}
						break;
				}
				method = (CompressionMethod)AYJ.J (buffer, ref offset);

				offset += size - 7;
			}

			/// <summary>
			/// As in StrongEncryptionField, the bytes past the first 11 are copied from the old
			/// position before Offset moves. Algorithms other than the three AES sizes and Zip20
			/// throw.
			/// </summary>
			public override void Serialize (byte[] buffer, ref int offset) {
				if (Owner.data.Length >= Offset + Size) {
					Array.Copy (Owner.data, Offset + 11, buffer, offset + 11, Size - 11);
				}
				Offset = offset;

				AYJ.Q (AesFieldId, buffer, ref offset);
				AYJ.Q ((ushort)(Size - 4), buffer, ref offset);

				AYJ.Q (version, buffer, ref offset);

				switch (algorithm) {
					case EncryptionAlgorithm.Aes128:
						AYJ.Q (VendorId, buffer, ref offset);
						buffer [offset++] = 1;
						break;
					case EncryptionAlgorithm.Aes192:
						AYJ.Q (VendorId, buffer, ref offset);
						buffer [offset++] = 2;
						break;
					case EncryptionAlgorithm.Aes256:
						AYJ.Q (VendorId, buffer, ref offset);
						buffer [offset++] = 3;
						break;
					case EncryptionAlgorithm.Zip20:
						break;
					default:
						throw new ZipException ("Cannot perform operation. Invalid encryption algorithm.", ArchiveProblemType.InternalError);
				}

				AYJ.Q ((ushort)method, buffer, ref offset);

				offset = Offset + Size;

				Dirty = false;
			}
		}


		/// <summary>
		/// The body is a stored checksum over the rest of the body, then permissions,
		/// size-or-device, uid and gid (14 bytes with the checksum in the size arithmetic), then an
		/// optional symlink path encoded through header.FE.
		/// </summary>
		public class UnixField : ExtraField {

			uint crc;

			ushort permissions;

			uint sizeDev;

			ushort uid;

			ushort gid;

			string symlink;


			UnixField (ZipExtraFields owner, ushort size)
				: base (owner, 0, size, true) {
			}

			/// <summary>
			/// Size is 18, the 4-byte header plus the 14 fixed bytes, plus the link's byte count; a
			/// total above ushort.MaxValue is rejected.
			/// </summary>
			public UnixField (ZipExtraFields owner, int permissions, int uid, int gid, int sizeDev, string symlink)
				: this (owner, (ushort)(18 + owner.header.FE.GetByteCount (symlink))) {
				if (owner.header.FE.GetByteCount (symlink) + 18 > ushort.MaxValue) {
					throw new ZipException (
						"Cannot perform operation. Symlink path is too long.",
						ArchiveProblemType.OperationFailure);
				}
				Permissions = (ushort)permissions;
				Uid = (ushort)uid;
				Gid = (ushort)gid;
				SizeDev = (uint)sizeDev;
				Symlink = symlink;
			}


			/// <summary>
			/// Returns SizeDev only when VLJ.C accepts Permissions; otherwise null.
			/// </summary>
			public long? DeviceNumber {
				get { return VLJ.C (Permissions) ? new long? (SizeDev) : null; }
			}

			public string LinkTarget {
				get { return VLJ.L (Permissions) ? Symlink : null; }
			}

			public ushort Permissions {
				get { return permissions; }
				private set { permissions = value; }
			}

			public uint SizeDev {
				get { return sizeDev; }
				private set { sizeDev = value; }
			}

			public ushort Uid {
				get { return uid; }
				private set { uid = value; }
			}

			public ushort Gid {
				get { return gid; }
				private set { gid = value; }
			}

			public string Symlink {
				get { return symlink; }
				private set { symlink = value; }
			}


			/// <summary>
			/// remaining is the count of area bytes from the start of this record's body to the end
			/// of the area.
			/// </summary>
			public UnixField (ZipExtraFields owner, ref int offset, ushort size, int remaining)
				: base (owner, offset - 4, (ushort)(size + 4), false) {
				int start;
				start = offset;
				byte[] buffer;
				buffer = owner.data;

				crc = AYJ.L (buffer, ref offset);
				Permissions = AYJ.J (buffer, ref offset);
				SizeDev = AYJ.L (buffer, ref offset);
				Uid = AYJ.J (buffer, ref offset);
				Gid = AYJ.J (buffer, ref offset);
				bool canExtend;
				// canExtend holds when size + 4 equals remaining or is at most remaining - 4.
				// Example: size 10 with remaining 14 passes, but with remaining 16 it fails.
				canExtend = size + 4 == remaining || !(size + 4 > remaining - 4);
				bool tooShort;
				tooShort = size < 14;
				// A body under 14 bytes is accepted only when canExtend holds, and it is then
				// taken as 4 bytes longer, in both size and Size.
				if (tooShort) {
					if (!canExtend) {
						throw new ZipException ("Invalid or corrupted ZIP archive.",
							new ZipException ("Corrupted extra field in ZIP item header.",
							ArchiveProblemType.CorruptedArchive)
							);
					}
					size += 4;
					Size += 4;
				}

				ZR checksum;
				checksum = new ZR ();
				// The checksum covers the body after the stored crc, size - 4 bytes from start +
				// 4, and is compared with the bitwise complement of checksum.Q.
				checksum.M (buffer, start + 4, size - 4);
				// On a mismatch, a full-length record that may extend also feeds the next 4 bytes
				// into the running checksum. Only if it then matches is the record taken as 4
				// bytes longer; otherwise it throws.
				if (crc != (uint)~checksum.Q) {
					if (!tooShort) {
						if (canExtend) {
							checksum.M (buffer, start + size, 4);
						}
					}
					if (crc != (uint)~checksum.Q) {
						throw new ZipException ("Invalid or corrupted ZIP archive. CRC-32 check of the ASi Unix Extra Field failed.",
							new ZipException ("Corrupted extra field in ZIP item header.",
							ArchiveProblemType.CorruptedArchive)
							);
					}
					size += 4;
					Size += 4;
				}

				// Bytes beyond the 14 fixed ones are the symlink. With none, Symlink is empty
				// rather than null, which Serialize depends on when it reads Symlink.Length.
				if (size > 14) {
					Symlink = Compat.U (buffer, ref offset, size - 14, owner.header.FE);
				}
				else {
					Symlink = string.Empty;
				}
			}


			/// <summary>
			/// Leaves a 4-byte gap for the checksum and writes the fields and link. It then
			/// computes the checksum over the bytes just written and stores it in the gap through
			/// the rewound start.
			/// </summary>
			public override void Serialize (byte[] buffer, ref int offset) {
				Offset = offset;

				AYJ.Q (UnixFieldId, buffer, ref offset);
				AYJ.Q ((ushort)(Size - 4), buffer, ref offset);

				offset += 4;
				int start;
				start = offset;

				AYJ.Q (Permissions, buffer, ref offset);
				AYJ.M (SizeDev, buffer, ref offset);
				AYJ.Q (Uid, buffer, ref offset);
				AYJ.Q (Gid, buffer, ref offset);

				byte[] link;
				if (Symlink.Length > 0) {
					link = Owner.header.FE.GetBytes (Symlink);
					Array.Copy (link, 0, buffer, offset, link.Length);
					offset += link.Length;
				}

				ZR checksum;
				checksum = new ZR ();
				checksum.M (buffer, start, offset - start);
				crc = (uint)~checksum.Q;
				start -= 4;
				AYJ.M (crc, buffer, ref start);

				Dirty = false;
			}
		}
	}
}
