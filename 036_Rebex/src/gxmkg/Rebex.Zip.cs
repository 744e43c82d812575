/*
 * Parses, edits and rebuilds the extra-field block of a ZIP item header. The stream constructor
 * reads the raw block, splits it into fields that each start with a 4-byte header, and hands each
 * known ID to a typed field class that decodes its data from the shared rawData image. Other IDs
 * are kept as opaque byte ranges. Edits go through setters or Add/Remove methods, which adjust
 * totalLength and mark the field and the list dirty. GetRawData and WriteTo then call Synchronize:
 * dirty fields serialize themselves with Write, the rest are copied byte for byte from the old
 * image, and every field records its new offset.
 */
using fsqwo = bovsh.wwguc;
using hfnbd = bovsh.cfnyh;
using IZipHeader = idwzl.IZipHeader;
using ctuek = przdo.urcik;
using Crc32 = Rebex.Crc32;
using EncryptionAlgorithm = Rebex.IO.Compression.EncryptionAlgorithm;
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
using System;
using System.Text;
using System.Collections.Generic;

namespace gxmkg
{
	/// <summary>
	/// Holds one item's extra fields: six known kinds in fixed slots of knownFields, everything
	/// else in unknownFields, plus the raw bytes they were read from.
	/// </summary>
	internal class ZipExtraFieldList			// Rebex.IO.Compression.Zip.ZipItemHeader
	{
		/// <summary>
		/// Header IDs matched by the parsing switch and written back by each field's Write.
		/// </summary>
		private const ushort Zip64FieldId = 1;
		private const ushort NtfsFieldId = 0x000A;
		private const ushort AesFieldId = 0x9901;
		private const ushort UnixFieldId = 0x756E;
		private const ushort PaddingFieldId = 0x5852;
		private const ushort StrongEncryptionFieldId = 0x0017;

		private IZipHeader item;				// parent
		/// <summary>
		/// Every clean field's Offset points into this array, so Synchronize replaces it only after
		/// all fields have been copied out of it.
		/// </summary>
		private byte[] rawData;				// image of raw data
		/// <summary>
		/// Sum of every field's Length, 4-byte headers included. The Add/Remove methods and the
		/// size-changing setters keep it in step, and Synchronize allocates exactly this many
		/// bytes.
		/// </summary>
		private ushort totalLength;				// total length
		/// <summary>
		/// Set when any field changed; while it is false, Synchronize leaves the old image in
		/// place.
		/// </summary>
		private bool isDirty;
		private List<ZipItemFieldUnknown> unknownFields;
		/// <summary>
		/// Slots are 0 AES, 1 NTFS, 2 Zip64, 3 Unix, 4 padding and 5 strong encryption; Synchronize
		/// writes known fields in this index order.
		/// </summary>
		private ZipItemField[] knownFields;

		/// <summary>
		/// Each typed property wraps one knownFields slot. Setting it does not touch totalLength or
		/// isDirty, so code that adds or drops a field must adjust those itself, as the Add and
		/// Remove methods do.
		/// </summary>
		public ZipItemFieldAes AesField
		{
			get { return knownFields[0] as ZipItemFieldAes; }
			set { knownFields[0] = value; }
		}
		
		public ZipItemFieldNtfs NtfsField
		{
			get { return knownFields[1] as ZipItemFieldNtfs; }
			set { knownFields[1] = value; }
		}

		public ZipItemFieldZip64 Zip64Field
		{
			get { return knownFields[2] as ZipItemFieldZip64; }
			set { knownFields[2] = value; }
		}

		public ZipItemFieldUnix UnixField
		{
			get { return knownFields[3] as ZipItemFieldUnix; }
			set { knownFields[3] = value; }
		}

		public ZipItemFieldPadding PaddingField
		{
			get { return knownFields[4] as ZipItemFieldPadding; }
			set { knownFields[4] = value; }
		}

		public ZipItemFieldStrongEncryption StrongEncryptionField
		{
			get { return knownFields[5] as ZipItemFieldStrongEncryption; }
			set { knownFields[5] = value; }
		}

		public ushort TotalLength
		{
			get { return totalLength; }
		}

		/// <summary>
		/// Shared by all constructors: rawData starts as a zero-filled buffer of the declared
		/// length, which the stream constructor then fills.
		/// </summary>
		private ZipExtraFieldList(IZipHeader owner, ushort length)
		{
			item = owner;

			totalLength = length;
			rawData = new byte[length];

			unknownFields = new List<ZipItemFieldUnknown>();
			knownFields = new ZipItemField[6];
		}

		/// <summary>
		/// Empty list with no fields and zero length; WriteTo on it writes nothing.
		/// </summary>
		public ZipExtraFieldList(IZipHeader owner)
			: this(owner, 0)
		{
		}

		/// <summary>
		/// Reads exactly length bytes and walks them as a sequence of ID (2 bytes), data length (2
		/// bytes) and data. Each field constructor gets offset just past that header and must leave
		/// it just past the data, so the loop lands on the next header. Example: a 20-byte block
		/// whose header gives ID 1 and data length 16 yields one Zip64 field with Offset 0 and
		/// Length 20, and offset reaches 20, ending the loop.
		/// </summary>
		public ZipExtraFieldList(IZipHeader owner, mmxzw stream, ushort length)
			: this(owner, length)
		{
			// A zero length leaves the list empty without touching the stream.
			if (length == 0) return;

			stream.ReadFully(rawData, 0, length);

			int offset = 0;
			while (offset < length) {
				// signature + length
				if (offset + 4 > length)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));


				ushort id = ijbbq.ReadUInt16(rawData, ref offset);			// extra field signature

				ushort fieldLength = ijbbq.ReadUInt16(rawData, ref offset);		// extra field data length

				// Rejects a declared data length that runs past the block; for example, 6 bytes
				// left after the header with a data length of 8 throws.
				if (offset + fieldLength > length)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

				// A repeated known ID replaces the earlier field in its slot, while unknown IDs
				// are all kept in read order.
				switch (id) {
					case AesFieldId:	// AES
						AesField = new ZipItemFieldAes(this, ref offset, fieldLength);
						break;

					case NtfsFieldId:	// NTFS
						NtfsField = new ZipItemFieldNtfs(this, ref offset, fieldLength);
						break;

					case Zip64FieldId:	// Zip64
						Zip64Field = new ZipItemFieldZip64(this, ref offset, fieldLength);
						break;

					case StrongEncryptionFieldId:	// strong encryption
						StrongEncryptionField = new ZipItemFieldStrongEncryption(this, ref offset, fieldLength);
						break;

					case UnixFieldId: // Unix (ASi)
						// The Unix field also gets the count of bytes from its data start to the
						// end of the block, which decides whether it may reach past its declared
						// length.
						UnixField = new ZipItemFieldUnix(this, ref offset, fieldLength, length - offset);
						break;

					case PaddingFieldId: {
						// Only a padding field that starts with its signature and holds nothing
						// but the empty-space tag is kept as PaddingField. Otherwise offset is
						// rewound to the data start and the same bytes are kept as an unknown
						// field, so they are copied through untouched.
						int backup = offset;

						PaddingField = new ZipItemFieldPadding(this, ref offset, fieldLength);
						if (!PaddingField.HasSignature) {
							PaddingField = null;
							offset = backup;
							unknownFields.Add(new ZipItemFieldUnknown(this, ref offset, fieldLength));
						}
					}
					break;

					default:
						unknownFields.Add(new ZipItemFieldUnknown(this, ref offset, fieldLength));
						break;
				}
			}
		}

		/// <summary>
		/// Rebuilds rawData from the fields: known fields in slot order, then unknown fields in
		/// read order, so the output order can differ from the input order. Dirty fields serialize
		/// themselves and clean ones copy their bytes from the old image. Both paths set each
		/// field's Offset to its new position, which keeps later copies pointing at the right
		/// bytes.
		/// </summary>
		private void Synchronize()			// synchronize raw data
		{
			// if nothing has changed...
			if (isDirty) {
				isDirty = false;
			}
			else {
				return;
			}

			// totalLength must equal the sum of every field's Length, or writes fall short or past
			// the buffer.
			byte[] buffer = new byte[totalLength];
			int offset = 0;

			for (int i = 0 ; i < knownFields.Length ; i++) {
				if (knownFields[i] != null) {
					// Write also clears the field's IsDirty, so a later rebuild copies the freshly
					// written bytes instead of writing them again.
					if (knownFields[i].IsDirty == true) {
						knownFields[i].Write(buffer, ref offset);
					}
					else {
						knownFields[i].CopyUnchanged(buffer, ref offset);
					}
				}
			}

			for (int i = 0 ; i < unknownFields.Count ; i++) {
				// Unknown fields can only be copied, because they hold no decoded values to write.
				unknownFields[i].CopyUnchanged(buffer, ref offset);
			}

			rawData = buffer;
		}

		/// <summary>
		/// Returns the internal array itself after rebuilding it, so changes a caller makes to it
		/// change the stored image.
		/// </summary>
		public byte[] GetRawData()
		{
			Synchronize();

			return rawData;
		}

		/// <summary>
		/// Writes the up-to-date image; an empty list writes zero bytes.
		/// </summary>
		public void WriteTo(mmxzw stream)
		{
			Synchronize();

			stream.Write(rawData, 0, rawData.Length);
		}

		/// <summary>
		/// Builds a fresh list for another header carrying only the Zip64 sizes, the AES settings
		/// and, when asked, a new padding field; NTFS, Unix, strong-encryption and unknown fields
		/// are not carried over. Each field is created dirty with Offset 0 and the copy's rawData
		/// is empty, so the first Synchronize writes every one of them anew.
		/// </summary>
		public ZipExtraFieldList Copy(IZipHeader owner, bool addPadding)		// copy
		{
			ZipExtraFieldList copy = new ZipExtraFieldList(owner, 0);

			if (Zip64Field != null) {
				// Zip64.Copy keeps only the two sizes and returns null when neither is set, in
				// which case no Zip64 field is added.
				copy.Zip64Field = Zip64Field.Copy(copy);
				if (copy.Zip64Field != null) {
					copy.totalLength += copy.Zip64Field.Length;
					copy.isDirty = true;
				}
			}

			if (AesField != null) {
				copy.AesField = new ZipItemFieldAes(copy, AesField.Algorithm, AesField.VendorVersion, AesField.Method);
				copy.totalLength += copy.AesField.Length;
				copy.isDirty = true;
			}

			if (addPadding) {
				// Create makes a 20-byte field; its own comment traces the numbers.
				copy.PaddingField = ZipItemFieldPadding.Create(copy);
				copy.totalLength += copy.PaddingField.Length;
				copy.isDirty = true;
			}

			return copy;
		}

		/// <summary>
		/// Replaces this list's AES field with a fresh one built from the other list's settings, or
		/// only removes it when the other has none. The list is marked dirty in every case.
		/// </summary>
		public void CopyAesFieldFrom(ZipExtraFieldList other)
		{
			if (AesField != null) {
				totalLength -= AesField.Length;
				AesField = null;
			}

			if (other.AesField != null) {
				ZipItemFieldAes aes = other.AesField;
				AesField = new ZipItemFieldAes(this, aes.Algorithm, aes.VendorVersion, aes.Method);
				totalLength += AesField.Length;
			}

			isDirty = true;
		}

		/// <summary>
		/// A new NTFS field is 36 bytes and has all three time slots, which are written as zero
		/// until set.
		/// </summary>
		public void AddNtfsField()
		{
			NtfsField = new ZipItemFieldNtfs(this);
			totalLength += NtfsField.Length;
			isDirty = true;
		}

		/// <summary>
		/// Adds a 4-byte Zip64 field with no values; its size setters grow it and totalLength as
		/// values are assigned.
		/// </summary>
		public void AddZip64Field()
		{
			Zip64Field = new ZipItemFieldZip64(this);
			totalLength += Zip64Field.Length;
			isDirty = true;
		}

		/// <summary>
		/// Puts a 20-byte field from Create in the padding slot.
		/// </summary>
		public void AddPaddingField()
		{
			PaddingField = ZipItemFieldPadding.Create(this);
			totalLength += PaddingField.Length;
			isDirty = true;
		}

		/// <summary>
		/// Marking the list dirty makes the next Synchronize rebuild the image without the padding
		/// bytes.
		/// </summary>
		public void RemovePaddingField()
		{
			// Assumes a padding field is present; PaddingField must not be null.
			totalLength -= PaddingField.Length;
			PaddingField = null;
			isDirty = true;
		}

		public void AddAesField(EncryptionAlgorithm algorithm, int vendorVersion, CompressionMethod compressionMethod)
		{
			// Zip20 is the one algorithm that gets no AES field; the list is then left unchanged
			// and not marked dirty.
			if (algorithm == EncryptionAlgorithm.Zip20) return;

			AesField = new ZipItemFieldAes(this, algorithm, vendorVersion, compressionMethod);

			totalLength += AesField.Length;
			isDirty = true;
		}
		
		/// <summary>
		/// Base of all fields. Offset is where the field's 4-byte header starts in the parent's
		/// rawData, and Length counts that header plus the data. Parsing constructors receive
		/// offset after the header, which is why subclasses pass offset - 4 and length + 4 here.
		/// </summary>
		public abstract class ZipItemField
		{
			protected ZipExtraFieldList parent;		// parent

			public int Offset;
			public ushort Length;
			/// <summary>
			/// True when Synchronize must serialize the field with Write instead of copying it;
			/// fields built in code start dirty and parsed ones start clean.
			/// </summary>
			public bool IsDirty;

			public ZipItemField(ZipExtraFieldList owner, int offset, ushort length, bool dirty)
			{
				parent = owner;
				Offset = offset;
				Length = length;
				IsDirty = dirty;
			}

			public abstract void Write(byte[] buffer, ref int offset);

			/// <summary>
			/// Copies Length bytes from the field's place in the current image to the output
			/// position, then moves Offset there and advances the output offset by Length.
			/// </summary>
			public virtual void CopyUnchanged(byte[] buffer, ref int offset)
			{
				Array.Copy(parent.rawData, Offset, buffer, offset, Length);

				Offset = offset;
				offset += Length;
			}
		}

		/// <summary>
		/// Keeps a field, or an NTFS sub-tag, only as a byte range; the constructor just skips the
		/// data.
		/// </summary>
		public class ZipItemFieldUnknown : ZipItemField			// ZipItemFieldUnknown
		{
			public ZipItemFieldUnknown(ZipExtraFieldList owner, ref int offset, ushort length)
				: base(owner, offset - 4, (ushort)(length + 4), false)
			{
				offset += length;
			}

			/// <summary>
			/// Unknown fields are created clean, so Synchronize copies them and does not call this.
			/// </summary>
			public override void Write(byte[] buffer, ref int offset)
			{
				throw new ZipException("Cannot perform operation on FieldUnknown.", ArchiveProblemType.InternalError);
			}
		}

		/// <summary>
		/// Holds the 64-bit sizes, header offset and disk number. Only present values are stored,
		/// always in the order uncompressed size, compressed size, header offset, disk number;
		/// Length is 4 plus 8 for each 64-bit value plus 4 for the disk number.
		/// </summary>
		public class ZipItemFieldZip64 : ZipItemField				// ZipItemFieldZip64
		{
			private long? uncompressedSize;
			private long? compressedSize;
			private long? headerOffset;
			private uint? diskNumber;

			/// <summary>
			/// Each size setter marks the field and the list dirty and resizes the field; assigning
			/// null removes the value and shrinks the field by 8.
			/// </summary>
			public long? UncompressedSize
			{
				get { return uncompressedSize; }
				set {
					IsDirty = parent.isDirty = true;
					uncompressedSize = value;
					UpdateLength();
				}
			}
			public long? CompressedSize
			{
				get { return compressedSize; }
				set {
					IsDirty = parent.isDirty = true;
					compressedSize = value;
					UpdateLength();
				}
			}
			public long? HeaderOffset
			{
				get { return headerOffset; }
				set {
					IsDirty = parent.isDirty = true;
					headerOffset = value;
					UpdateLength();
				}
			}

			public uint? DiskNumber
			{
				get { return diskNumber; }
			}

			/// <summary>
			/// Recomputes Length from the present values and applies the difference to the list
			/// total. Example: with only uncompressedSize set, Length is 12; setting compressedSize
			/// makes it 20 and adds 8 to totalLength.
			/// </summary>
			private void UpdateLength()
			{
				ushort length = 4;
				if (uncompressedSize != null) {
					length += 8;
				}
				if (compressedSize != null) {
					length += 8;
				}
				if (headerOffset != null) {
					length += 8;
				}
				if (diskNumber != null) {
					length += 4;
				}

				parent.totalLength = (ushort)(parent.totalLength - Length + length);
				Length = length;
			}

			private ZipItemFieldZip64(ZipExtraFieldList owner, ushort length)
				: base(owner, 0, length, true)
			{
			}

			/// <summary>
			/// Header only: Length 4, no values.
			/// </summary>
			public ZipItemFieldZip64(ZipExtraFieldList owner)
				: this(owner, 0x04)		// header
			{
			}

			/// <summary>
			/// Central-directory headers accept three fixed layouts: 28 bytes (three 64-bit values
			/// plus the disk number), 24 bytes (three values) or 4 bytes (disk number only). Any
			/// other central length is read value by value, in order, for each 32-bit header field
			/// that holds the 0xFFFFFFFF marker or a disk number of 0xFFFF, and every byte must be
			/// used.
			/// </summary>
			public ZipItemFieldZip64(ZipExtraFieldList owner, ref int offset, ushort length)
				: base(owner, offset - 4, (ushort)(length + 4), false)
			{
				IZipHeader zipItem = owner.item;		// zip item

				// An empty field yields no values and is accepted.
				if (length == 0) return;

				byte[] data = owner.rawData;

				if (zipItem.IsCentralDirectoryHeader) {			// central
					if (length == 0x1C) {
						uncompressedSize = ijbbq.ReadInt64(data, ref offset);		// 64b signed integer
						compressedSize	= ijbbq.ReadInt64(data, ref offset);
						headerOffset = ijbbq.ReadInt64(data, ref offset);
						diskNumber = ijbbq.ReadUInt32(data, ref offset);			// 32b unsigned integer
						return;
					}
					else if (length == 0x18) {
						uncompressedSize = ijbbq.ReadInt64(data, ref offset);
						compressedSize	= ijbbq.ReadInt64(data, ref offset);
						headerOffset = ijbbq.ReadInt64(data, ref offset);
						return;
					}
					else if (length == 0x04) {
						diskNumber = ijbbq.ReadUInt32(data, ref offset);
						return;
					}
					else {
						// Example: a 16-byte field where the 32-bit uncompressed and compressed
						// sizes are 0xFFFFFFFF but the offset is not reads two values and leaves
						// length 0. With only one marker set, 8 bytes would remain and the final
						// check throws.
						if (zipItem.UncompressedLength32 == 0xFFFFFFFF) {
							if (length < 8)
								throw new ZipException("Invalid or corrupted ZIP archive.",
									new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

							uncompressedSize = ijbbq.ReadInt64(data, ref offset);
							length -= 8;
						}
						if (zipItem.CompressedLength32 == 0xFFFFFFFF) {
							if (length < 8)
								throw new ZipException("Invalid or corrupted ZIP archive.",
									new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

							compressedSize = ijbbq.ReadInt64(data, ref offset);
							length -= 8;
						}
						if (zipItem.LocalHeaderOffset32 == 0xFFFFFFFF) {
							if (length < 8)
								throw new ZipException("Invalid or corrupted ZIP archive.",
									new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

							headerOffset = ijbbq.ReadInt64(data, ref offset);
							length -= 8;
						}
						if (zipItem.DiskNumber == 0xFFFF) {
							if (length < 4)
								throw new ZipException("Invalid or corrupted ZIP archive.",
									new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

							diskNumber = ijbbq.ReadUInt32(data, ref offset);
							length -= 4;
						}
					}
				}
				else {		// local
					// Local headers carry both sizes in 16 bytes, or one 8-byte value whose
					// meaning depends on which 32-bit size holds 0xFFFFFFFF.
					if (length == 0x10) {
						uncompressedSize = ijbbq.ReadInt64(data, ref offset);		// 64b signed integer
						compressedSize = ijbbq.ReadInt64(data, ref offset);
						return;
					}
					else if (length == 0x08) {
						long value = ijbbq.ReadInt64(data, ref offset);
						if (zipItem.UncompressedLength32 == 0xFFFFFFFF && zipItem.CompressedLength32 != 0xFFFFFFFF) {
							uncompressedSize = value;
						}
						else if (zipItem.UncompressedLength32 != 0xFFFFFFFF && zipItem.CompressedLength32 == 0xFFFFFFFF) {
							compressedSize = value;
						}
						else if (zipItem.UncompressedLength32 == 0xFFFFFFFF && zipItem.CompressedLength32 == 0xFFFFFFFF) {
							// Both sizes marked cannot be served by a single 8-byte value.
							throw new ZipException("Invalid or corrupted ZIP archive.",
								new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						else {
							// if the value in the item (which initialized the file, which exists anyway)
							// is different from the value that is in the extra field...
							if (((long)zipItem.UncompressedLength32 != value) && ((long)zipItem.CompressedLength32 != value)) {
								// Reached when neither size is marked and the value matches
								// neither 32-bit size; a matching value is checked but not stored.
								throw new ZipException("Invalid or corrupted ZIP archive.",
									new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
							}
						}
						return;
					}
				}

				// Reached by the central value-by-value path and by local lengths other than 8 and
				// 16, since those do not reduce length; nonzero means unread data.
				if (length != 0) {	// somehow it doesn't match the expectations
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
			}

			/// <summary>
			/// Copies only the two sizes, dropping header offset and disk number, and returns null
			/// when neither size is set.
			/// </summary>
			public ZipExtraFieldList.ZipItemFieldZip64 Copy(ZipExtraFieldList owner)
			{
				ushort length = 4;
				if (uncompressedSize != null) {
					length += 8;
				}
				if (compressedSize != null) {
					length += 8;
				}
				if (length == 4) return null;

				return new ZipExtraFieldList.ZipItemFieldZip64(owner, length) { uncompressedSize = uncompressedSize, compressedSize = compressedSize };
			}

			/// <summary>
			/// Writes the header with data length Length - 4, then the present values in parse
			/// order; Length already matches them through UpdateLength.
			/// </summary>
			public override void Write(byte[] buffer, ref int offset)
			{
				Offset = offset;
				ijbbq.WriteUInt16(Zip64FieldId, buffer, ref offset);
				ijbbq.WriteUInt16((ushort)(Length - 4), buffer, ref offset);
				if (uncompressedSize != null) {
					ijbbq.WriteInt64((long)uncompressedSize, buffer, ref offset);
				}
				if (compressedSize != null) {
					ijbbq.WriteInt64((long)compressedSize, buffer, ref offset);
				}
				if (headerOffset != null) {
					ijbbq.WriteInt64((long)headerOffset, buffer, ref offset);
				}
				if (diskNumber != null) {
					ijbbq.WriteUInt32((uint)diskNumber, buffer, ref offset);
				}

				IsDirty = false;
			}
		}

		/// <summary>
		/// A padding field holds a 4-byte signature and optionally an empty-space tag: tag 1, a
		/// 2-byte length, then that many unused bytes.
		/// </summary>
		public class ZipItemFieldPadding : ZipItemField
		{
			private const uint Signature = 0x31786252;
			private const ushort EmptySpaceTag = 1;

			private bool hasSignature;
			private ushort emptySpaceLength;

			public bool HasSignature
			{
				get { return hasSignature; }
				private set { hasSignature = value; }
			}

			public ushort EmptySpaceLength
			{
				get { return emptySpaceLength; }
				set {
					// Setting the current value returns before the header check, so it is allowed
					// even for local headers.
					if (emptySpaceLength == value) return;

					if (!parent.item.IsCentralDirectoryHeader) {
						throw new ZipException("Cannot perform operation. Setting EmptySpaceLength is not valid for local headers.", ArchiveProblemType.InternalError);
					}

					IsDirty = parent.isDirty = true;

					// Going from 0 also adds the 4-byte tag header, and going to 0 drops it.
					// Example: 8 to 0 gives delta -8 - 4 = -12, taking Length from 20 to 8; 0 to 6
					// gives delta 10, taking Length from 8 to 18. A negative delta wraps when cast
					// to ushort and the ushort sum wraps back, so the total still shrinks.
					int delta = value - emptySpaceLength;
					if (emptySpaceLength == 0) {
						delta += 4;
					}
					else if (value == 0) {
						delta -= 4;
					}

					Length += (ushort)delta;
					parent.totalLength += (ushort)delta;
					emptySpaceLength = value;
				}
			}

			/// <summary>
			/// Signature only: 4-byte header plus 4-byte signature, Length 8, no empty space.
			/// </summary>
			public ZipItemFieldPadding(ZipExtraFieldList owner)
				: base(owner, 0, 0x08, true)		// header
			{
				HasSignature = true;
			}

			/// <summary>
			/// Reads the signature, then tag entries. Returns early with HasSignature false when
			/// the signature differs or a tag other than the empty-space tag appears, leaving
			/// offset mid-field for the list constructor to rewind. With 0 data bytes it returns
			/// with HasSignature false, and 1 to 3 bytes throw at the final check.
			/// </summary>
			public ZipItemFieldPadding(ZipExtraFieldList owner, ref int offset, ushort length)
				: base(owner, offset - 4, (ushort)(length + 4), false)
			{
				byte[] data = owner.rawData;

				// signature + id + length
				while (length >= 0x04) {
					if (HasSignature == false) {
						// data signature
						if (Signature != ijbbq.ReadUInt32(data, ref offset)) return;		// none
						HasSignature = true;

						length -= 0x04;
						// A signature alone is accepted; 1 to 3 leftover bytes after it throw
						// below.
						if (length < 0x04) break;
					}

					ushort tag = ijbbq.ReadUInt16(data, ref offset);			// empty extra field signature
					ushort tagLength = ijbbq.ReadUInt16(data, ref offset);			// empty extra field data length

					length -= 0x04;
					// The tag's declared length must fit in what remains of the field.
					if (tagLength > length) {
						throw new ZipException("Invalid or corrupted ZIP archive.",
								new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					length -= tagLength;

					if (tag == EmptySpaceTag) {	// empty extra field
						// The unused bytes are skipped, not stored; Write later skips over them in
						// the new buffer, which Synchronize allocates zero-filled.
						emptySpaceLength = tagLength;
						offset += tagLength;
					}
					else {
						HasSignature = false;		// signature present, but the rest doesn't fit (not removable)
						return;
					}
				}

				if (length != 0) {	// somehow it doesn't match the expectations
					throw new ZipException("Invalid or corrupted ZIP archive.",
							new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
			}

			/// <summary>
			/// The signature-only Length is 8, so emptySpaceLength becomes 16 - 8 = 8, and Length
			/// grows by the 4-byte tag header plus 8, to 20. Length is set directly here, so the
			/// caller adds it to totalLength.
			/// </summary>
			public static ZipExtraFieldList.ZipItemFieldPadding Create(ZipExtraFieldList owner)
			{
				ZipExtraFieldList.ZipItemFieldPadding field = new ZipExtraFieldList.ZipItemFieldPadding(owner);
				field.emptySpaceLength = (ushort)(16 - field.Length);
				field.Length += (ushort)(4 + field.emptySpaceLength);
				return field;
			}

			/// <summary>
			/// Writes header, signature and, when there is empty space, the tag and its length; the
			/// data length is Length - 4, which is 16 for a field from Create.
			/// </summary>
			public override void Write(byte[] buffer, ref int offset)
			{
				Offset = offset;
				ijbbq.WriteUInt16(PaddingFieldId, buffer, ref offset);
				ijbbq.WriteUInt16((ushort)(Length - 4), buffer, ref offset);
				ijbbq.WriteUInt32(Signature, buffer, ref offset);

				if (EmptySpaceLength > 0) {
					ijbbq.WriteUInt16(EmptySpaceTag, buffer, ref offset);
					ijbbq.WriteUInt16(EmptySpaceLength, buffer, ref offset);

					// ignoring actual data for now
					offset += EmptySpaceLength;
				}

				IsDirty = false;
			}
		}

		/// <summary>
		/// timesLength is the data size of the times tag: -1 when the field has none, else 0, 8, 16
		/// or 24. Each present value is one 8-byte file time, in the order modified, access,
		/// creation. Other sub-tags are kept as opaque ranges in otherTags.
		/// </summary>
		public class ZipItemFieldNtfs : ZipItemField			// ZipItemFieldNtfs
		{
			private const ushort TimeTag = 0x0001;

			private DateTime? lastModified;
			private DateTime? lastAccess;
			private DateTime? creation;
			private int timesLength;
			private List<ZipItemFieldUnknown> otherTags;


			/// <summary>
			/// The Has properties derive from timesLength only, so a slot can be present yet null
			/// when its stored file time was 0.
			/// </summary>
			public bool HasLastModified		// has last modification date
			{
				get { return timesLength >= 0x08; }
			}

			public bool HasLastAccess		// has last access date
			{
				get { return timesLength >= 0x10; }
			}

			public bool HasCreation		// has creation date
			{
				get { return timesLength >= 0x18; }
			}

			/// <summary>
			/// In a local header only a time slot that is already present may be set; otherwise
			/// this throws. In a central header any set widens the times tag to all three values.
			/// DateTime.MinValue is stored as null and written as 0.
			/// </summary>
			public DateTime? LastModified
			{
				get { return lastModified; }
				set {
					if (!parent.item.IsCentralDirectoryHeader && !HasLastModified) {
						throw new ZipException("Cannot perform operation. Last modification date is not present.", ArchiveProblemType.InternalError);
					}

					IsDirty = parent.isDirty = true;

					lastModified = (((value != null) && (value == DateTime.MinValue)) ? null : value);
					if (parent.item.IsCentralDirectoryHeader) {
						EnsureAllTimes();
					}
				}
			}

			/// <summary>
			/// Same rules as LastModified.
			/// </summary>
			public DateTime? LastAccess
			{
				get { return lastAccess; }
				set {
					if (!parent.item.IsCentralDirectoryHeader && !HasLastAccess) {
						throw new ZipException("Cannot perform operation. Last access date is not present.", ArchiveProblemType.InternalError);
					}

					IsDirty = parent.isDirty = true;

					lastAccess = (((value != null) && (value == DateTime.MinValue)) ? null : value);
					if (parent.item.IsCentralDirectoryHeader) {
						EnsureAllTimes();
					}
				}
			}

			/// <summary>
			/// Same rules as LastModified.
			/// </summary>
			public DateTime? Creation
			{
				get { return creation; }
				set {
					if (!parent.item.IsCentralDirectoryHeader && !HasCreation) {
						throw new ZipException("Cannot perform operation. Creation date is not present.", ArchiveProblemType.InternalError);
					}

					IsDirty = parent.isDirty = true;

					creation = (((value != null) && (value == DateTime.MinValue)) ? null : value);
					if (parent.item.IsCentralDirectoryHeader) {
						EnsureAllTimes();
					}
				}
			}

			/// <summary>
			/// Grows the times tag to 24 bytes and adds the growth to both Length and totalLength.
			/// With no tag (-1) it adds 28, the 4-byte tag header plus 24; from 8 bytes it adds 16;
			/// at 24 it does nothing.
			/// </summary>
			private void EnsureAllTimes()
			{
				if (timesLength != 0x18) {
					int delta = (timesLength < 0 ? 0x1C : 0x18 - timesLength);
					Length += (ushort)delta;
					parent.totalLength += (ushort)delta;
					timesLength = 0x18;
				}
			}

			/// <summary>
			/// Built in code: 4-byte header, 4 reserved bytes, 4-byte tag header and 24 bytes of
			/// times, for a Length of 36.
			/// </summary>
			public ZipItemFieldNtfs(ZipExtraFieldList owner)		// our initialization
				: base(owner, 0, 0x24, true)
			{
				timesLength = 0x18;
			}

			/// <summary>
			/// Walks the sub-tags after the reserved bytes; each needs a full 4-byte header and
			/// data inside the field. The times tag must be at most 24 bytes and a multiple of 8,
			/// so 16, for example, yields modified and access times. Other tags become unknown
			/// ranges whose Offset includes their tag header.
			/// </summary>
			public ZipItemFieldNtfs(ZipExtraFieldList owner, ref int offset, ushort length)
				: base(owner, offset - 4, (ushort)(length + 4), false)
			{
				byte[] data = owner.rawData;

				int end = offset + length;

				if (length < 0x04) {
						throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}

				// Skips the 4 reserved bytes that open the NTFS field; Write writes them as zero.
				offset += 0x04;

				// Stays -1 when no times tag is found; Write then writes no tag, and
				// EnsureAllTimes adds 28 bytes.
				timesLength = -1;		// none

				// tag + length
				while (offset < end) {
					if (offset + 0x04 > end) {
						throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}

					ushort tag = ijbbq.ReadUInt16(data, ref offset);			// attribute tag
					ushort tagLength = ijbbq.ReadUInt16(data, ref offset);			// attribute size

					if (offset + tagLength > end) {
						throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}

					if (tag == TimeTag) {	// time attribute tag
						timesLength = tagLength;
						if ((tagLength > 0x18) || ((tagLength & 0x07) != 0x00)) {
							throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}

						if (HasLastModified) lastModified = ReadFileTime(data, ref offset);

						if (HasLastAccess) lastAccess = ReadFileTime(data, ref offset);

						if (HasCreation) creation = ReadFileTime(data, ref offset);
					}
					else {
						if (otherTags == null) {
							otherTags = new List<ZipItemFieldUnknown>();
						}
						otherTags.Add(new ZipItemFieldUnknown(parent, ref offset, tagLength));
					}
				}
			}

			/// <summary>
			/// A file time of 0 means absent; other values go through DateTime.FromFileTime, which
			/// gives local time.
			/// </summary>
			private static DateTime? ReadFileTime(byte[] data, ref int offset)
			{
				long fileTime = ijbbq.ReadInt64(data, ref offset);

				return (fileTime != 0) ? (DateTime?)DateTime.FromFileTime(fileTime) : null;
			}

			public override void CopyUnchanged(byte[] buffer, ref int offset)
			{
				// The sub-tags are copied with the field, so their positions move by the same
				// amount.
				int shift = offset - Offset;
				if (otherTags != null) {
					for (int i = 0 ; i < otherTags.Count ; i++) {
						otherTags[i].Offset += shift;
					}
				}
				// Runs after the shift is computed, because it overwrites Offset with the new
				// position.
				base.CopyUnchanged(buffer, ref offset);
			}

			/// <summary>
			/// Writes the header, 4 zero reserved bytes and, when timesLength is positive, the
			/// times tag. It then copies the other sub-tags from the current image by their Offset,
			/// which also moves each one to its new position.
			/// </summary>
			public override void Write(byte[] buffer, ref int offset)
			{
				Offset = offset;
				ijbbq.WriteUInt16(NtfsFieldId, buffer, ref offset);
				ijbbq.WriteUInt16((ushort)(Length - 4), buffer, ref offset);
				ijbbq.WriteUInt32(0x00000000, buffer, ref offset);

				if (timesLength > 0) {
					ijbbq.WriteUInt16(TimeTag, buffer, ref offset);
					ijbbq.WriteUInt16((ushort)timesLength, buffer, ref offset);

					if (HasLastModified) WriteFileTime(lastModified, buffer, ref offset);

					if (HasLastAccess) WriteFileTime(lastAccess, buffer, ref offset);

					if (HasCreation) WriteFileTime(creation, buffer, ref offset);
				}

				if (otherTags != null) {
					for (int i = 0 ; i < otherTags.Count ; i++) {
						otherTags[i].CopyUnchanged(buffer, ref offset);
					}
				}

				IsDirty = false;
			}

			/// <summary>
			/// Null or MinValue is written as 0, matching ReadFileTime's reading of 0 as absent.
			/// </summary>
			private static void WriteFileTime(DateTime? value, byte[] buffer, ref int offset)
			{
				if (value != null && value != DateTime.MinValue) {
					DateTime time = (DateTime)value;
					ijbbq.WriteInt64(time.ToFileTime(), buffer, ref offset);
				}
				else {
					ijbbq.WriteInt64(0, buffer, ref offset);
				}
			}
		}

		/// <summary>
		/// Decodes the first 8 data bytes: an ignored 2-byte value, the algorithm code, the
		/// strength and the key length. Any further bytes are kept only in the raw image.
		/// </summary>
		public class ZipItemFieldStrongEncryption : ZipItemField			// strong encryption header
		{
			private EncryptionAlgorithm algorithm;
			private fsqwo keyLength;
			private int strength;

			public EncryptionAlgorithm Algorithm
			{
				get { return algorithm; }
				private set { algorithm = value; }
			}
			public fsqwo KeyLength
			{
				get { return keyLength; }
				private set { keyLength = value; }
			}
			public int Strength
			{
				get { return strength; }
				private set { strength = value; }
			}

			private ZipItemFieldStrongEncryption(ZipExtraFieldList owner, ushort length)
				: base(owner, 0, length, true)
			{
			}

			public ZipItemFieldStrongEncryption(ZipExtraFieldList owner, ref int offset, ushort length)
				: base(owner, offset - 4, (ushort)(length + 4), false)
			{
				if (length < 0x08)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

				byte[] data = owner.rawData;

				// source extra field data length == 2
				// data integrity is not checked
				ijbbq.ReadUInt16(data, ref offset);							// original extra field data length

				// Codes other than the three listed map to Unknown.
				switch ((hfnbd)ijbbq.ReadUInt16(data, ref offset)) {		// algorithm
					case hfnbd.setnh:
						Algorithm = EncryptionAlgorithm.Aes128;
						break;
					case hfnbd.rhtfe:
						Algorithm = EncryptionAlgorithm.Aes192;
						break;
					case hfnbd.yvili:
						Algorithm = EncryptionAlgorithm.Aes256;
						break;
					default:
						Algorithm = EncryptionAlgorithm.Unknown;
						break;
				}

				Strength = ijbbq.ReadUInt16(data, ref offset);						// strength
				KeyLength =	(fsqwo)ijbbq.ReadUInt16(data, ref offset);		// key length

				// Skips the data past the 8 decoded bytes.
				offset += (length - 8);
			}

			/// <summary>
			/// Copies the bytes past the 12-byte fixed part from the field's old position, when the
			/// old image reaches that far, into the same relative place. It then writes the header
			/// and fixed values over the first 12 bytes. Offset is replaced only after the copy,
			/// because the copy reads from the old position.
			/// </summary>
			public override void Write(byte[] buffer, ref int offset)
			{
				if (parent.rawData.Length >= Offset + Length) {
					// copy unknown part of the extra field
					Array.Copy(parent.rawData, Offset + 0x0C, buffer, offset + 0x0C, (Length - 0x0C));
				}
				Offset = offset;
				ijbbq.WriteUInt16(StrongEncryptionFieldId, buffer, ref offset);
				ijbbq.WriteUInt16((ushort)(Length - 4), buffer, ref offset);
				ijbbq.WriteUInt16(0x02, buffer, ref offset);
				ijbbq.WriteUInt16((ushort)Algorithm, buffer, ref offset);
				ijbbq.WriteUInt16((ushort)Strength, buffer, ref offset);
				ijbbq.WriteUInt16((ushort)KeyLength, buffer, ref offset);
				offset = Offset + Length;	// skip unknown part of the extra field

				IsDirty = false;
			}
		}



		// id = 0x9901
		public class ZipItemFieldAes : ZipItemField			// ZipItemFieldAes
		{
			/// <summary>
			/// The AES field holds vendor version, vendor ID, one strength byte and the compression
			/// method: 7 data bytes, or 11 with the header.
			/// </summary>
			private const ushort VendorId = 0x4541;	// "AE"

			private ushort vendorVersion;
			private EncryptionAlgorithm algorithm;
			private CompressionMethod compressionMethod;

			public ushort VendorVersion
			{
				get { return vendorVersion; }
			}

			public EncryptionAlgorithm Algorithm
			{
				get { return algorithm; }
			}

			public CompressionMethod Method
			{
				get { return compressionMethod; }
			}

			private ZipItemFieldAes(ZipExtraFieldList owner, ushort length)
				: base(owner, 0, length, true)
			{
			}

			/// <summary>
			/// Builds an 11-byte dirty field; the int vendor version is truncated to ushort.
			/// </summary>
			public ZipItemFieldAes(ZipExtraFieldList owner, EncryptionAlgorithm algorithm, int vendorVersion, CompressionMethod compressionMethod)
				: this(owner, 0x0B)	// header
			{
				this.algorithm = algorithm;
				this.vendorVersion = (ushort)vendorVersion;
				this.compressionMethod = compressionMethod;
			}

			/// <summary>
			/// Needs at least 7 data bytes. When the vendor ID matches, strength bytes 1, 2 and 3
			/// map to AES-128, 192 and 256 and anything else to Unknown; otherwise algorithm keeps
			/// its default value. Bytes after the first 7 are skipped and kept only in the raw
			/// image.
			/// </summary>
			public ZipItemFieldAes(ZipExtraFieldList owner, ref int offset, ushort length)
				: base(owner, offset - 4, (ushort)(length + 4), false)
			{
				if (length < 0x07)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

				byte[] data = owner.rawData;

				vendorVersion = ijbbq.ReadUInt16(data, ref offset);					// vendor version
				ushort vendor = ijbbq.ReadUInt16(data, ref offset);			// vendor ID ("AE")
				byte strengthCode = data[offset++];								// encryption strength

				if (vendor == VendorId) {
					switch (strengthCode) {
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
				}

				compressionMethod = (CompressionMethod)ijbbq.ReadUInt16(data, ref offset);		// compression method

				offset += (length - 0x07);

			}

			/// <summary>
			/// Uses the same scheme as the strong-encryption field with an 11-byte fixed part:
			/// trailing bytes are copied from the old position first, then the fixed part is
			/// written and offset jumps to Offset + Length. Any algorithm other than the three AES
			/// sizes and Zip20 throws.
			/// </summary>
			public override void Write(byte[] buffer, ref int offset)
			{
				if (parent.rawData.Length >= Offset + Length) {
					// copy unknown part of the extra field
					Array.Copy(parent.rawData, Offset + 0x0B, buffer, offset + 0x0B, (Length - 0x0B));
				}
				Offset = offset;
				ijbbq.WriteUInt16(AesFieldId, buffer, ref offset);
				ijbbq.WriteUInt16((ushort)(Length - 4), buffer, ref offset);
				ijbbq.WriteUInt16(vendorVersion, buffer, ref offset);
				switch (algorithm) {
					case EncryptionAlgorithm.Aes128:
						ijbbq.WriteUInt16(VendorId, buffer, ref offset);
						buffer[offset++] = 0x01;
						break;
					case EncryptionAlgorithm.Aes192:
						ijbbq.WriteUInt16(VendorId, buffer, ref offset);
						buffer[offset++] = 0x02;
						break;
					case EncryptionAlgorithm.Aes256:
						ijbbq.WriteUInt16(VendorId, buffer, ref offset);
						buffer[offset++] = 0x03;
						break;
					// ecaiv writes no vendor id or strength byte; the skip to Offset + Length keeps
					// the field's full declared size.
					case EncryptionAlgorithm.Zip20:
						break;
					default:
						throw new ZipException("Cannot perform operation. Invalid encryption algorithm.", ArchiveProblemType.InternalError);
				}
				ijbbq.WriteUInt16((ushort)compressionMethod, buffer, ref offset);
				offset = Offset + Length;	// skip unknown part of the extra field

				IsDirty = false;
			}
		}

		/// <summary>
		/// Decodes the ASi Unix field: CRC-32 (4 bytes), mode (2), size or device number (4), user
		/// ID (2), group ID (2), then the link path in the item's name encoding. The CRC covers
		/// everything after itself.
		/// </summary>
		public class ZipItemFieldUnix : ZipItemField		// ZipItemFieldUnix
		{
			private uint crc;
			private ushort mode;
			private uint sizeOrDevice;
			private ushort userId;
			private ushort groupId;
			private string linkPath;

			/// <summary>
			/// Device and LinkTarget expose SizeOrDevice and LinkPath only when upfeh reports the
			/// mode as a device or a link; otherwise they are null.
			/// </summary>
			public long? Device
			{
				get {
					return (upfeh.IsDevice(Mode)) ? (long?)SizeOrDevice : null;
				}
			}

			public string LinkTarget
			{
				get {
					return (upfeh.IsLink(Mode)) ? LinkPath : null;
				}
			}

			public ushort Mode
			{
				get { return mode; }
				private set { mode = value; }
			}

			public uint SizeOrDevice
			{
				get { return sizeOrDevice; }
				private set { sizeOrDevice = value; }
			}

			public ushort UserId
			{
				get { return userId; }
				private set { userId = value; }
			}

			public ushort GroupId
			{
				get { return groupId; }
				private set { groupId = value; }
			}

			public string LinkPath
			{
				get { return linkPath; }
				private set { linkPath = value; }
			}

			private ZipItemFieldUnix(ZipExtraFieldList owner, ushort length)
				: base(owner, 0, length, true)
			{
			}

			/// <summary>
			/// Length is 18 (4-byte header plus 14 fixed bytes) plus the encoded path size, so a
			/// 10-byte path gives 28. Paths whose encoded size plus 18 exceeds ushort.MaxValue are
			/// rejected. The field starts dirty, so its CRC is computed on its first Write.
			/// </summary>
			public ZipItemFieldUnix(ZipExtraFieldList owner, int fileMode, int user, int group, int sizeOrDeviceValue, string path)
				: this(owner, (ushort)(18 + owner.item.NameEncoding.GetByteCount(path)))
			{
				if (owner.item.NameEncoding.GetByteCount(path) + 18 > ushort.MaxValue) {
					throw new ZipException("Cannot perform operation. Symlink path is too long.", ArchiveProblemType.OperationFailure);
				}

				Mode = (ushort)fileMode;
				UserId = (ushort)user;
				GroupId = (ushort)group;
				SizeOrDevice = (uint)sizeOrDeviceValue;
				LinkPath = path;
			}

			/// <summary>
			/// remaining counts the bytes from this field's data start to the end of the extra
			/// block. The fixed values are read before any length check.
			/// </summary>
			public ZipItemFieldUnix(ZipExtraFieldList owner, ref int offset, ushort length, int remaining)
				: base(owner, offset - 4, (ushort)(length + 4), false)
			{
				int start = offset;
				byte[] data = owner.rawData;

				crc = ijbbq.ReadUInt32(data, ref offset);
				Mode =	ijbbq.ReadUInt16(data, ref offset);
				SizeOrDevice = ijbbq.ReadUInt32(data, ref offset);
				UserId = ijbbq.ReadUInt16(data, ref offset);
				GroupId = ijbbq.ReadUInt16(data, ref offset);

				// True when the bytes past the declared data number exactly 4, or at least 8.
				// Example: remaining 20 with length 12 leaves 8, so it is true; remaining 18 with
				// length 12 leaves 6, so it is false.
				bool fitsRemaining = (((length + 4) == remaining) || (!((length + 4) > (remaining - 4))));

				bool tooShort = length < 14;
				if (tooShort) {
					if (!fitsRemaining) {
						throw new ZipException("Invalid or corrupted ZIP archive.",
							new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					// A declared length under 14 cannot hold CRC plus fixed fields, so 4 extra
					// bytes past the declared end are taken into the field, both here and in
					// Length.
					length += 4;
					Length += 4;
				}

				// crc check
				Crc32 checksum = new Crc32();
				// The first check covers the declared data after the CRC, which is length - 4
				// bytes.
				checksum.Update(data, start + 4, length - 4);
				// The stored CRC is compared with the bitwise complement of Crc32.Value, the same
				// form Write stores.
				if (crc != (uint)~checksum.Value) {
					// On a mismatch, the 4 bytes past the declared end are added to the same
					// running checksum and tried once more; if that matches, those bytes become
					// part of the field. A too-short field, or one that does not fit, gets no
					// added bytes, so its second check repeats the first and throws.
					if (!tooShort && fitsRemaining) {
						checksum.Update(data, start + length, 4);
					}

					if (crc != (uint)~checksum.Value) {
						throw new ZipException("Invalid or corrupted ZIP archive. CRC-32 check of the ASi Unix Extra Field failed.",
							new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					length += 4;
					Length += 4;
				}

				if (length > 14) {		// 14 = CRC (4) + fixed fields (10)
					// The path takes the bytes after the 14 fixed bytes, up to the possibly
					// extended length, and is read with the header's NameEncoding.
					LinkPath = ctuek.emyap(data, ref offset, length - 14, owner.item.NameEncoding);
				}
				else {
					LinkPath = string.Empty;
				}
			}

			/// <summary>
			/// Reserves 4 bytes for the CRC, writes the fixed values and the encoded path, then
			/// computes the CRC over everything after the placeholder and writes it back into it.
			/// Length must already equal 18 plus the encoded path size, as the building constructor
			/// sets it.
			/// </summary>
			public override void Write(byte[] buffer, ref int offset)
			{
				Offset = offset;
				ijbbq.WriteUInt16(UnixFieldId, buffer, ref offset);
				ijbbq.WriteUInt16((ushort)(Length - 4), buffer, ref offset);
				offset = offset + 4;		// placeholder for CRC-32 value
				int dataStart = offset;

				ijbbq.WriteUInt16(Mode, buffer, ref offset);
				ijbbq.WriteUInt32(SizeOrDevice, buffer, ref offset);
				ijbbq.WriteUInt16(UserId, buffer, ref offset);
				ijbbq.WriteUInt16(GroupId, buffer, ref offset);

				if (LinkPath.Length > 0) {
					byte[] path = parent.item.NameEncoding.GetBytes(LinkPath);
					Array.Copy(path, 0, buffer, offset, path.Length);
					offset += path.Length;
				}

				Crc32 checksum = new Crc32();
				checksum.Update(buffer, dataStart, offset - dataStart);
				crc = (uint)~checksum.Value;

				int crcOffset = dataStart - 4;		// go back to the placeholder to write the CRC
				ijbbq.WriteUInt32(crc, buffer, ref crcOffset);

				IsDirty = false;
			}
		}
	}
}
