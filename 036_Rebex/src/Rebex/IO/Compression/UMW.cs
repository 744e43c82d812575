/*
 * Models the extra-field area of a ZIP item header as a list of tagged records held in one byte
 * buffer. The loading constructor walks the buffer record by record. Recognised tags go to DRW
 * subclasses that decode them, and every other tag is kept as a PMW that remembers only its offset
 * and length. The six known kinds sit in fixed slots of the fields array behind properties, and
 * every method that adds, removes or resizes a record keeps the running total in size in step.
 * Changes set the modified flag, and MH then calls Serialize to rebuild the buffer before writing
 * it. Serialize encodes records whose M flag is set from their values and copies all others from
 * their old offsets.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// ZIP item header extra field.
	/// </summary>
	internal class UMW
	{
		#region Constants

		/// <summary>
		/// Tag values for the records this class recognises; the loading constructor compares
		/// against three of them as literals, 1, 10 and 39169, which equal TAG_ZIP64, TAG_NTFS and
		/// TAG_WINZIP_AES.
		/// </summary>
		private const ushort TAG_ZIP64 = 0x0001; // ZIP64 extended properties
		private const ushort TAG_NTFS = 0x000A; // NTFS (Windows NT / 2000 / XP)
		private const ushort TAG_WINZIP_AES = 0x9901; // WinZip AES
		private const ushort TAG_ASI_UNIX = 0x756e; // ASi Unix
		private const ushort TAG_CENTRAL_END = 0x5852; // Empty space marker in central header
		private const ushort TAG_STRONG_ENCRYPTION = 0x0017; // Strong encryption header

		#endregion

		/// <summary>
		/// Header this extra field belongs to; its MC flag and its AC, FC, NC and XC values decide
		/// how Zip64 and NTFS records are parsed and which setters may change sizes.
		/// </summary>
		QRW header;
		/// <summary>
		/// Raw bytes of the whole extra field; each record's L offset points into this array until
		/// Serialize replaces it with a freshly built one.
		/// </summary>
		byte[] buffer;
		/// <summary>
		/// Total byte length of all records including their 4-byte prefixes; Serialize allocates
		/// exactly this many bytes, so every change to a record's U must be mirrored here, and
		/// arithmetic on it wraps as ushort.
		/// </summary>
		ushort size;
		/// <summary>
		/// Set by any change to a record; when it is false, MH writes the buffer exactly as it was
		/// read.
		/// </summary>
		bool modified;
		/// <summary>
		/// Records with unrecognised tags, kept in the order they were read and always written
		/// after the six known slots.
		/// </summary>
		readonly List<UMW.PMW> unknownFields;
		/// <summary>
		/// Six slots by kind: 0 WinZip AES, 1 NTFS, 2 Zip64, 3 ASi Unix, 4 central-end, 5 strong
		/// encryption; Serialize writes them in this order, and a tag seen twice overwrites its
		/// slot, so only the last such record is re-emitted.
		/// </summary>
		readonly UMW.DRW[] fields;

		/// <summary>
		/// Allocates a zeroed buffer of Size bytes, so size and buffer length agree from the start.
		/// </summary>
		private UMW(QRW header, ushort Size)
		{
			this.header = header;
			this.size = Size;
			this.buffer = new byte[Size];
			this.unknownFields = new List<UMW.PMW>();
			this.fields = new UMW.DRW[6];
		}

		/// <summary>
		/// Empty extra field with size 0, used when headers are built rather than read.
		/// </summary>
		public UMW(QRW header) : this(header, 0)
		{
		}

		/// <summary>
		/// Loads the extra field from the specified stream.
		/// </summary>
		public UMW(QRW header, ZUW Inputstream, ushort Size) : this(header, Size)
		{
			// A zero-length extra field leaves the buffer empty and no records loaded.
			if (Size == 0)
				return;
			Inputstream.Read(this.buffer, 0, Size);
			// index walks the buffer; each record constructor takes it by ref and moves it past
			// its data, so the loop ends once all Size bytes are consumed.
			int index = 0;
			while (index < Size)
			{
				// Each record needs a 4-byte tag-and-length prefix; fewer remaining bytes means
				// the field is truncated.
				if (index + 4 > Size)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				ushort tag = NUW.L(this.buffer, ref index);
				ushort fieldDataLen = NUW.L(this.buffer, ref index);
				// The declared data length must fit in what remains, so record parsers can rely on
				// fieldDataLen bytes being present in the buffer.
				if (index + fieldDataLen > Size)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				ushort num = tag;
				if (num == 1)
				{
					this.GH = new HMW(this, ref index, fieldDataLen);
					continue;
				}
				if (num == 10)
				{
					this.CH = new GMW(this, ref index, fieldDataLen);
					continue;
				}
				if (num == 39169)
				{
					this.HH = new LMW(this, ref index, fieldDataLen);
					continue;
				}
				if (num == TAG_STRONG_ENCRYPTION)
				{
					this.WH = new VMW(this, ref index, fieldDataLen);
					continue;
				}
				if (num == TAG_ASI_UNIX)
				{
					// tagOffset is the number of bytes from the start of this record's data to the
					// end of the buffer, which WMW uses to tell whether bytes follow the record.
					this.VH = new WMW(this, ref index, fieldDataLen, tagOffset: Size - index);
					continue;
				}
				if (num == TAG_CENTRAL_END)
				{
					// CMW may consume bytes even when it rejects the record, so the start offset
					// is saved and restored, letting the same bytes fall through and be stored as
					// an unknown record.
					int oldindex = index;
					this.LH = new CMW(this, ref index, fieldDataLen);
					if (this.LH.IsValid)
						continue;
					this.LH = null;
					index = oldindex;
				}
				// Reached for any unrecognised tag and also for a TAG_CENTRAL_END record whose
				// signature or subtags did not match.
				this.unknownFields.Add(new PMW(this, ref index, fieldDataLen));
			}
		}
		/// <summary>
		/// Slot setters only place the object and never touch size; callers that attach or detach a
		/// record add or subtract its U themselves.
		/// </summary>
		public LMW HH
		{
			get => this.fields[0] as LMW;
			set => this.fields[0] = value;
		}
		public GMW CH
		{
			get => this.fields[1] as GMW;
			set => this.fields[1] = value;
		}
		public HMW GH
		{
			get => this.fields[2] as HMW;
			set => this.fields[2] = value;
		}
		public WMW VH
		{
			get => this.fields[3] as WMW;
			set => this.fields[3] = value;
		}
		public CMW LH
		{
			get => this.fields[4] as CMW;
			set => this.fields[4] = value;
		}
		public VMW WH
		{
			get => this.fields[5] as VMW;
			set => this.fields[5] = value;
		}
		/// <summary>
		/// Total length in bytes that MH will write, including every record's prefix.
		/// </summary>
		public ushort UH => this.size;
		/// <summary>
		/// Builds a new buffer of size bytes: a record with M set is encoded from its values by EH,
		/// any other is copied raw by TH, and both move the record's L to its new offset.
		/// </summary>
		private void Serialize()
		{
			// serialize only if modified
			if (!this.modified)
				return;
			// Cleared first so a second call without further changes does nothing.
			this.modified = false;
			byte[] buffer = new byte[this.size];
			int index = 0;
			int i;
			// Slot order fixes the output order of known records regardless of the order they had
			// in the original bytes.
			for (i = 0; i < this.fields.Length; i++)
			{
				if (this.fields[i] != null)
				{
					if (this.fields[i].M)
					{
						this.fields[i].EH(buffer, ref index);
					}
					else
						this.fields[i].TH(buffer, ref index);
				}
			}
			// Unknown records are copied verbatim from the old buffer, after all known slots.
			int u = 0;
			while (u < this.unknownFields.Count)
			{
				this.unknownFields[u].TH(buffer, ref index);
				u++;
			}
			// Replaced only at the end because TH reads each record from the old buffer at its old
			// L while writing to the new one.
			this.buffer = buffer;
		}

		/// <summary>
		/// Saves the extra field to the specified stream.
		/// </summary>
		/// <param name="Outputstream"></param>
		public void MH(ZUW Outputstream)
		{
			// Serialize returns at once when nothing changed, so an untouched extra field is
			// written back byte for byte.
			this.Serialize();
			Outputstream.Write(this.buffer, 0, this.buffer.Length);
		}

		/// <summary>
		/// Creates a copy containing the fields valid for another header.
		/// </summary>
		/// <param name="local"></param>
		/// <param name="CopyCentralEnd"></param>
		/// <returns></returns>
		public UMW FH(QRW local, bool CopyCentralEnd)
		{
			// Builds an extra field for the header local that carries over only the Zip64 sizes,
			// the WinZip AES values and, on request, a fresh central-end record; all other records
			// are dropped. Each copy adds its U to size and sets modified so MH encodes it. GC
			// returns null when neither size is present, and then nothing is added.
			var copy = new UMW(local, 0);
			if (this.GH != null)
			{
				copy.GH = this.GH.GC(copy);
				if (copy.GH != null)
				{
					copy.size += copy.GH.U;
					copy.modified = true;
				}
			}
			if (this.HH != null)
			{
				// A new open AES record of 11 bytes is built from the source's values rather than
				// copied, so any extra data the source held is not carried over.
				copy.HH = new LMW(copy, this.HH.OC, this.HH.KC, this.HH.JC);
				copy.size += copy.HH.U;
				copy.modified = true;
			}
			if (CopyCentralEnd)
			{
				// LC yields a 20-byte central-end record (see LC).
				copy.LH = CMW.LC(copy);
				copy.size += copy.LH.U;
				copy.modified = true;
			}
			return copy;
		}

		/// <summary>
		/// Replaces this AES record with a copy of fromentry's: the old U is subtracted before the
		/// new one is added, and when fromentry has none the result is plain removal. modified is
		/// set in every case.
		/// </summary>
		public void AH(UMW fromentry)
		{
			if (this.HH != null)
				this.size -= this.HH.U;
			this.HH = null;
			if (fromentry.HH != null)
			{
				var srcHH = fromentry.HH;
				this.HH = new LMW(this, srcHH.OC, srcHH.KC, srcHH.JC);
				this.size += this.HH.U;
			}
			this.modified = true;
		}

		/// <summary>
		/// Puts a fresh 36-byte NTFS record with all three times empty into slot 1 and grows size
		/// by its length.
		/// </summary>
		public void NH()
		{
			this.CH = new GMW(this);
			this.size += this.CH.U;
			this.modified = true;
		}

		/// <summary>
		/// Adds a Zip64 record of just the 4-byte prefix; setting YH, QH or DH afterwards grows it
		/// through UpdateSize.
		/// </summary>
		public void XH()
		{
			this.GH = new HMW(this);
			this.size += this.GH.U;
			this.modified = true;
		}

		/// <summary>
		/// Adds a 20-byte central-end record and grows size to match.
		/// </summary>
		public void OH()
		{
			this.LH = CMW.LC(this);
			this.size += this.LH.U;
			this.modified = true;
		}

		/// <summary>
		/// Requires LH to be set; with an empty slot the read of LH.U throws
		/// NullReferenceException.
		/// </summary>
		public void JH()
		{
			this.size -= this.LH.U;
			this.LH = null;
			this.modified = true;
		}

		/// <summary>
		/// Zip20 gets no record; any other algorithm adds an 11-byte AES record that stores the
		/// algorithm, version and compression method.
		/// </summary>
		public void BH(EncryptionAlgorithm Algorithm, int version, CompressionMethod Compression)
		{
			// no extra field for Zip 2.0 encryption
			if (Algorithm == EncryptionAlgorithm.Zip20)
				return;

			this.HH = new LMW(this, Algorithm, version, Compression);
			this.size += this.HH.U;
			this.modified = true;
		}

		/// <summary>
		/// Base of all records. L is the offset of the record's tag in the owner's buffer, U its
		/// total length including the 4-byte prefix, and M tells Serialize to encode from values
		/// instead of copying. Records created from scratch start with L 0 and M true because they
		/// have no bytes to copy.
		/// </summary>
		public abstract class DRW
		{
			protected UMW owner;
			public int L;
			public ushort U;
			public bool M;
			public DRW(UMW owner, int position, ushort tagsize, bool isOpen)
			{
				this.owner = owner;
				this.L = position;
				this.U = tagsize;
				this.M = isOpen;
			}

			/// <summary>
			/// Copies U bytes from the owner's current buffer at L into the new buffer at index and
			/// then moves L there. It is used only while M is false, so the bytes at L must still
			/// describe the record.
			/// </summary>
			public virtual void TH(byte[] buffer, ref int index)
			{
				Array.Copy(this.owner.buffer, this.L, buffer, index,
					this.U);
				this.L = index;
				index += this.U;
			}

			/// <summary>
			/// Encodes the record from its current values at index; Serialize sized the target
			/// buffer from the U values, so the bytes written here are counted in U.
			/// </summary>
			public abstract void EH(byte[] buffer, ref int index);
		}

		/// <summary>
		/// Keeps a record of any tag only as a position and length: the constructor receives index
		/// already past the prefix, so L is position minus 4, U is tagSize plus 4, and the data is
		/// skipped. EH throws because M is never set for it, so it is only ever copied by TH.
		/// </summary>
		public class PMW : UMW.DRW
		{
			public PMW(UMW owner, ref int position, ushort tagSize) :
				base(owner, position - 4, (ushort)(tagSize + 4), isOpen: false)
			{
				position += tagSize;
			}

			public override void EH(byte[] buffer, ref int index)
			{
				throw new ZipException(
					"Cannot perform operation on FieldUnknown.",
					ArchiveProblemType.InternalError);
			}
		}

		/// <summary>
		/// Represents "Zip64 extended information extra field".
		/// </summary>
		public class HMW : UMW.DRW
		{
			/// <summary>
			/// Each value is null when absent, and null values are neither counted by UpdateSize
			/// nor written by EH.
			/// </summary>
			private long? originalSize;
			private long? finalSize;
			private long? headerOffset;
			private uint? diskNumber;
			/// <summary>
			/// Opens a new record of the given size with no parsed bytes; used by the empty-record
			/// constructor and by GC.
			/// </summary>
			private HMW(UMW owner, ushort tagsize) : base(owner, 0, tagsize, isOpen: true) { }

			/// <summary>
			/// Creates empty field for Local header.
			/// </summary>
			/// <param name="hdr"></param>
			public HMW(UMW hdr) : this(hdr, 4) { }

			/// <summary>
			/// Loads the field.
			/// </summary>
			/// <param name="owner"></param>
			/// <param name="index"></param>
			/// <param name="tagsize"></param>
			public HMW(UMW owner, ref int index, ushort tagsize) :
				base(owner, index - 4, (ushort)(tagsize + 4), isOpen: false)
			{
				var zip = owner.header;
				// An empty Zip64 record leaves all four values null.
				if (tagsize == 0) return;

				var buffer = owner.buffer;

				// With MC set, the exact lengths 28, 24 and 4 are taken as fixed layouts; any
				// other length is read as the optional values that the header marks with all-ones.
				if (zip.MC)
				{

					// fixed size field, contains both sizes + offset + disc#
					if (tagsize == (8 * 3) + 4)
					{
						this.originalSize = NUW.M(buffer, ref index);
						this.finalSize = NUW.M(buffer, ref index);
						this.headerOffset = NUW.M(buffer, ref index);
						this.diskNumber = NUW.U(buffer, ref index);
						return;
					}


					// fixed size field, contains both sizes + offset
					if (tagsize == 8 * 3)
					{
						this.originalSize = NUW.M(buffer, ref index);
						this.finalSize = NUW.M(buffer, ref index);
						this.headerOffset = NUW.M(buffer, ref index);
						return;
					}


					// fixed size field, contains disc#
					if (tagsize == 4)
					{
						this.diskNumber = NUW.U(buffer, ref index);
						return;
					}


					// dynamic size field with optional fields.
					// order: origsize, finalsize, hdroffset, discnum
					if (zip.AC == uint.MaxValue)
					{
						// Each optional value takes its bytes from tagsize, so data left over is
						// caught below. For example, tagsize 20 with only AC and XC marked takes
						// 8, then 4, leaves 8 and throws.
						if (tagsize < 8)
							throw new ZipException(
								"Invalid or corrupted ZIP archive.",
								new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						this.originalSize = NUW.M(buffer, ref index);
						tagsize -= 8;
					}
					if (zip.FC == uint.MaxValue)
					{
						if (tagsize < 8)
							throw new ZipException(
								"Invalid or corrupted ZIP archive.",
								new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						this.finalSize = NUW.M(buffer, ref index);
						tagsize -= 8;
					}
					if (zip.NC == uint.MaxValue)
					{
						if (tagsize < 8)
							throw new ZipException(
								"Invalid or corrupted ZIP archive.",
								new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						this.headerOffset = NUW.M(buffer, ref index);
						tagsize -= 8;
					}
					if (zip.XC == ushort.MaxValue)
					{
						if (tagsize < 4)
							throw new ZipException(
								"Invalid or corrupted ZIP archive.",
								new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						this.diskNumber = NUW.U(buffer, ref index);
						tagsize -= 4;
					}


				}
				else
				{ // none of the fields optional, fixed size

					// fixed size field, contains both sizes
					if (tagsize == 8 * 2)
					{
						this.originalSize = NUW.M(buffer, ref index);
						this.finalSize = NUW.M(buffer, ref index);
						return;
					}


					// fixed size field, contains either orig or final size
					// legal combinations of set fields
					// + - - solely orig size
					// - + - solely final size
					// + + - orig size + final size
					// o + - solely final size
					// + o - solely orig size
					if (tagsize == 8)
					{
						// The single 8-byte value is read first and then assigned according to
						// which of AC and FC holds the uint.MaxValue marker.
						long value = NUW.M(buffer, ref index);
						if (zip.AC == uint.MaxValue)
						{
							if (zip.FC != uint.MaxValue)
							{
								// orig set, final not set (if it is set, then it was set earlier)
								this.originalSize = value;
								return;
							} 
							
						}
						if (zip.AC != uint.MaxValue)
						{
							if (zip.FC == uint.MaxValue)
							{
								// orig not set, final set (if it is not set, then it was set earlier)
								this.finalSize = value;
								return;
							}
							
						}
						if (zip.AC == uint.MaxValue)
						{
							if (zip.FC == uint.MaxValue)
							{
								// shouldn't happen
								throw new ZipException(
									"Invalid or corrupted ZIP archive.",
									new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
							}
						}
						// With neither value marked, the record is accepted only if its value
						// repeats AC or FC, and it is then not stored at all.
						if ((long)zip.AC != value)
						{
							if ((long)zip.FC != value)
							{
								throw new ZipException(
									"Invalid or corrupted ZIP archive.",
									new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
							}
						}
						return; // parsed
					}
				}
				// Reached for non-MC lengths other than 8 and 16, and for MC records whose
				// optional values left bytes unread.
				if (tagsize != 0)
				{ // unknown field
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
			}

			/// <summary>
			/// Gets or sets the Original Size field.
			/// </summary>
			public long? YH
			{
				get => this.originalSize;
				set
				{
					// Marks the record and its owner so Serialize re-encodes it, then recomputes U
					// and size from the values now present.
					this.M = this.owner.modified = true;
					this.originalSize = value;
					UpdateSize();
				}
			}

			/// <summary>
			/// Gets or sets the Final Size field.
			/// </summary>
			public long? QH
			{
				get => this.finalSize;
				set
				{
					this.M = this.owner.modified = true;
					this.finalSize = value;
					UpdateSize();
				}
			}

			public long? DH
			{
				get => this.headerOffset;
				set
				{
					this.M = this.owner.modified = true;
					this.headerOffset = value;
					UpdateSize();
				}
			}

			/// <summary>
			/// Read-only; a parsed disk number is written again by EH but is not carried over by
			/// GC.
			/// </summary>
			public uint? PC => this.diskNumber;

			/// <summary>
			/// Derives U from the values present and shifts the owner's size by the difference. For
			/// example, with both sizes set and the others null, U becomes 4+8+8=20, and a record
			/// that had U 4 adds 16 to size.
			/// </summary>
			private void UpdateSize()
			{
				ushort value = 4;
				if (this.originalSize.HasValue) value += 8;
				if (this.finalSize.HasValue) value += 8;
				if (this.headerOffset.HasValue) value += 8;
				if (this.diskNumber.HasValue) value += 4;
				this.owner.size = (ushort)(this.owner.size - this.U + value);
				this.U = value;
			}

			/// <summary>
			/// Copies only the two sizes into a new open record for another owner, dropping the
			/// header offset and disk number; it returns null when neither size is set so the
			/// caller adds nothing.
			/// </summary>
			public UMW.HMW GC(UMW owner)
			{
				ushort size = 4;
				if (this.originalSize != null) size += 8;
				if (this.finalSize != null) size += 8;
				if (size == 4) return null;

				var otherField = new UMW.HMW(owner, size);
				otherField.originalSize = this.originalSize;
				otherField.finalSize = this.finalSize;

				return otherField;
			}
			#region serialization

			/// <summary>
			/// Writes the values in the same order the dynamic parse reads them, skipping null
			/// ones, so a record encoded here parses back with the same fields.
			/// </summary>
			public override void EH(byte[] buffer, ref int index)
			{
				this.L = index;
				NUW.N(TAG_ZIP64, buffer, ref index);
				NUW.N((ushort)(this.U - 4), buffer, ref index);
				if (this.originalSize != null)
					NUW.J(this.originalSize.Value, buffer, ref index);
				if (this.finalSize != null)
					NUW.J(this.finalSize.Value, buffer, ref index);
				if (this.headerOffset != null)
					NUW.J(this.headerOffset.Value, buffer, ref index);
				if (this.diskNumber != null)
					NUW.O(this.diskNumber.Value, buffer, ref index);
				this.M = false;
			}
			#endregion
		}



		/// <summary>
		/// Represents the empty space extra field of the central header.
		/// </summary>
		public class CMW : UMW.DRW
		{
			// for signature of extended tag
			const uint SIG_CENTRAL_END = 0x31786252;

			/// <summary>
			/// The only subtag id the loader accepts; its data length is the reserved-space size
			/// kept in length.
			/// </summary>
			const ushort EXT_VERSION = 1;

			/// <summary>
			/// Number of reserved bytes after the subtag header; 0 means EH writes no subtag at
			/// all.
			/// </summary>
			private ushort length;
			/// <summary>
			/// False until a parsed record has shown the expected signature; records built from
			/// scratch are valid from the start.
			/// </summary>
			private bool isValid;

			/// <summary>
			/// Creates the empty field for central header.
			/// </summary>
			/// <param name="owner"></param>
			public CMW(UMW owner) :
				base(owner, 0, 8, isOpen: true)
			{
				// A fresh record is 8 bytes: the prefix plus the signature, with no reserved space
				// yet.
				this.isValid = true;
			}

			/// <summary>
			/// Loads the field.
			/// </summary>
			/// <param name="owner"></param>
			/// <param name="index"></param>
			/// <param name="tagsize"></param>
			public CMW(UMW owner, ref int index, ushort tagsize) :
				base(owner, index - 4, (ushort)(tagsize + 4), isOpen: false)
			{
				// isValid starts false, so the first pass reads and checks the signature; a
				// mismatch returns an invalid record, and the caller then restores index.
				var buffer = owner.buffer;
				while (tagsize >= 4)
				{ // loop since there may be more tags (yet unknown)
					if (!isValid)
					{
						uint sig = NUW.U(buffer, ref index);
						if (sig != SIG_CENTRAL_END) return;
						this.isValid = true;
						tagsize -= 4;
						if (tagsize < 4) break; // no subtag present
					}
					ushort reftag = NUW.L(buffer, ref index);
					ushort reflength = NUW.L(buffer, ref index);
					tagsize -= 4;
					// A subtag's declared length must fit in what is left of this record.
					if (reflength > tagsize)
						throw new ZipException(
							"Invalid or corrupted ZIP archive.",
							new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					tagsize -= reflength;

					switch (reftag)
					{
						case EXT_VERSION:
							length = reflength;
							// Reserved bytes are skipped, not read; only their count is kept.
							index += reflength;
							break;
						default:
							// Any other subtag makes the whole record invalid, so the loader
							// stores it as unknown instead.
							isValid = false; // unknown subfield!
							return;
					}
				}
				// Data shorter than 4 bytes to start with is allowed only when it is exactly 0,
				// which leaves the record invalid; 1 to 3 bytes, here or left after the subtags,
				// throw.
				if (tagsize != 0)
				{ // unknown field
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}
			}

			public bool IsValid
			{
				get => this.isValid;

				private set => this.isValid = value;
			}

			/// <summary>
			/// Allowed only when the header's MC flag is set. The subtag's 4-byte header appears or
			/// disappears along with the space: going from 0 to 8 adds 12 to U and size, and going
			/// from 8 to 0 removes 12.
			/// </summary>
			public ushort VC
			{
				get => length;
				set
				{
					// exit if nothing changed
					if (this.length == value) return;

					if (!this.owner.header.MC)
						throw new ZipException(
						 "Cannot perform operation. Setting EmptySpaceLength is not valid for local headers.",
						 ArchiveProblemType.InternalError);

					this.M = this.owner.modified = true;
					int sizefix = value - this.length;
					if (this.length == 0) sizefix += 4;
					else if (value == 0) sizefix -= 4;

					this.U = (ushort)(this.U + sizefix);
					this.owner.size = (ushort)(this.owner.size + sizefix);
					this.length = value;
				}
			}

			/// <summary>
			/// Works out to a 20-byte record: U starts at 8, length becomes 16-8=8, and U grows by
			/// the 4-byte subtag header plus 8 reserved bytes.
			/// </summary>
			public static CMW LC(UMW Owner)
			{
				var cdir = new CMW(Owner);
				cdir.length = (ushort)(16 - cdir.U);
				cdir.U += (ushort)(4 + cdir.length);
				return cdir;
			}
			#region serialization

			public override void EH(byte[] buffer, ref int index)
			{
				// The fixed 8 bytes come first: prefix and signature, then the subtag and reserved
				// space only when VC is positive.
				this.L = index;
				NUW.N(TAG_CENTRAL_END, buffer, ref index);
				NUW.N((ushort)(this.U - 4), buffer, ref index);


				// SIG_CENTRAL_END
				NUW.O(SIG_CENTRAL_END, buffer, ref index);


				if (this.VC > 0)
				{

					// EXT_VERSION
					NUW.N(EXT_VERSION, buffer, ref index);


					// reserved space
					NUW.N(this.VC, buffer, ref index);

					// The reserved bytes are not written; Serialize allocates a new array, so they
					// stay zero.
					index += this.VC;
				}
				this.M = false;
			}
			#endregion
		}

		/// <summary>
		/// Represents NTFS extra field.
		/// </summary>
		public class GMW : UMW.DRW
		{
			/// <summary>
			/// Subtag id of the times block; all other NTFS subtags are kept as unknown records.
			/// </summary>
			const ushort EXT_TIMES = 0x0001;

			private DateTime? modificationTime;
			private DateTime? accessTime;
			private DateTime? creationTime;

			private int timesLength; // < 0 if times are not present
			/// <summary>
			/// Non-times subtags of this record, created lazily and pointing into the owner's
			/// buffer like top-level unknown records.
			/// </summary>
			private List<UMW.PMW> unknownFields;

			/// <summary>
			/// Creates an empty field.
			/// </summary>
			/// <param name="owner"></param>
			public GMW(UMW owner) :
				base(owner, 0, 36, isOpen: true)
			{
				// 36 bytes: prefix 4, reserved 4, times subtag header 4 and three 8-byte times.
				this.timesLength = 24;
			}

			/// <summary>
			/// Loads the field.
			/// </summary>
			/// <param name="owner"></param>
			/// <param name="index"></param>
			/// <param name="tagsize"></param>
			public GMW(UMW owner, ref int index, ushort tagsize) :
				base(owner, index - 4, (ushort)(tagsize + 4), isOpen: false)
			{
				var buffer = owner.buffer;
				// Offset just past this record's data; subtags must end at or before it.
				int tagsize_final = index + tagsize;

				if (tagsize < 4)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				// Skips the 4 reserved bytes that precede the subtags.
				index += 4; // reserved

				// Stays -1 unless a times subtag is found, which makes WC, UC and RC all false.
				this.timesLength = -1;

				while (index < tagsize_final)
				{
					if (index + 4 > tagsize_final)
						throw new ZipException(
							"Invalid or corrupted ZIP archive.",
							new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					ushort tag = NUW.L(buffer, ref index);
					ushort fieldlen = NUW.L(buffer, ref index);
					if (index + fieldlen > tagsize_final)
						throw new ZipException(
							"Invalid or corrupted ZIP archive.",
							new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

					switch (tag)
					{
						case EXT_TIMES: // processed here

							// tsize
							timesLength = fieldlen;

							//must be 24 or less but a multiple of 8
							if (fieldlen > 24 || (fieldlen & 0x7) != 0)
								throw new ZipException(
									"Invalid or corrupted ZIP archive.",
									new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

							if (this.WC)
								this.modificationTime = Parse(buffer, ref index);
							if (this.UC)
								this.accessTime = Parse(buffer, ref index);
							if (this.RC)
								this.creationTime = Parse(buffer, ref index);
							break;

						default:
							if (this.unknownFields == null)
								this.unknownFields = new List<UMW.PMW>();
							// The nested PMW receives index already past its 4-byte subtag header,
							// so its L and U cover the whole subtag.
							this.unknownFields.Add(new UMW.PMW(this.owner, ref index, fieldlen));
							break;
					}
				}
			}

			/// <summary>
			/// Whether last modification time is present.
			/// </summary>
			public bool WC => this.timesLength >= 8;

			/// <summary>
			/// Whether last accessed time is present.
			/// </summary>
			public bool UC => this.timesLength >= 16;

			/// <summary>
			/// Whether creation time is present.
			/// </summary>
			public bool RC => this.timesLength >= 24;

			/// <summary>
			/// Without the header's MC flag the slot must already exist because the record cannot
			/// grow; with it, UpdateSize widens the record to all three times. DateTime.MinValue is
			/// stored as null.
			/// </summary>
			public DateTime? MC
			{
				get => this.modificationTime;
				set
				{
					if (!this.owner.header.MC)
					{
						if (!this.WC)
							throw new ZipException(
								"Cannot perform operation. Last modification date is not present.",
								ArchiveProblemType.InternalError);
					}

					this.M = this.owner.modified = true;
					this.modificationTime = (value == DateTime.MinValue) ? default(DateTime?) : value;

					if (this.owner.header.MC) UpdateSize();
				}
			}

			public DateTime? FC
			{
				get => this.accessTime;
				set
				{
					if (!this.owner.header.MC)
					{
						if (!UC)
							throw new ZipException(
								"Cannot perform operation. Last access date is not present.",
								ArchiveProblemType.InternalError);
					}

					this.M = this.owner.modified = true;
					this.accessTime = (value == DateTime.MinValue) ? default(DateTime?) : value;

					if (this.owner.header.MC) UpdateSize();
				}
			}

			public DateTime? AC
			{
				get => this.creationTime;
				set
				{
					if (!this.owner.header.MC)
					{
						if (!RC)
							throw new ZipException(
								"Cannot perform operation. Creation date is not present.",
								ArchiveProblemType.InternalError);
					}

					this.M = this.owner.modified = true;
					this.creationTime = (value == DateTime.MinValue) ? default(DateTime?) : value;

					if (this.owner.header.MC) UpdateSize();
				}
			}

			/// <summary>
			/// Widens the record to hold all three times. For example, timesLength 8 adds 16 bytes,
			/// while an absent block (-1) adds 28: 4 for the subtag header and 24 for the times.
			/// </summary>
			private void UpdateSize()
			{
				if (this.timesLength != 24)
				{
					int sizeoffest = this.timesLength < 0 ? (4 + 8 * 3) : (24 - this.timesLength);
					this.U = (ushort)(this.U + sizeoffest);
					this.owner.size = (ushort)(this.owner.size + sizeoffest);
					this.timesLength = 24;
				}
			}

			/// <summary>
			/// A zero file time means no value; FromFileTime converts other values to local time.
			/// </summary>
			private static DateTime? Parse(byte[] buffer, ref int index)
			{
				long datum = NUW.M(buffer, ref index);
				if (datum == 0) return null;
				return DateTime.FromFileTime(datum);
			}

			#region serialization

			/// <summary>
			/// Moves nested unknown subtags by the same distance as the record, so later copies
			/// through their own TH read from the matching offsets.
			/// </summary>
			public override void TH(byte[] buffer, ref int index)
			{
				int shift = index - this.L;
				if (this.unknownFields != null)
				{
					for (int u = 0; u < this.unknownFields.Count; u++)
						this.unknownFields[u].L += shift;
				}
				base.TH(buffer, ref index);
			}

			/// <summary>
			/// Writes prefix, reserved zero, the times block if timesLength is positive, then
			/// nested unknown subtags copied from the owner's buffer.
			/// </summary>
			public override void EH(byte[] buffer, ref int index)
			{
				this.L = index;
				NUW.N(TAG_NTFS, buffer, ref index);
				NUW.N((ushort)(this.U - 4), buffer, ref index);
				NUW.O(0, buffer, ref index); // reserved
				if (this.timesLength > 0)
				{
					NUW.N(EXT_TIMES, buffer, ref index);
					NUW.N((ushort)this.timesLength, buffer, ref index);
					if (this.WC)
						Append(this.modificationTime, buffer, ref index);
					if (this.UC)
						Append(this.accessTime, buffer, ref index);
					if (this.RC)
						Append(this.creationTime, buffer, ref index);
				}
				if (this.unknownFields != null)
				{
					for (int u = 0; u < this.unknownFields.Count; u++)
						this.unknownFields[u].TH(buffer, ref index);
				}
				this.M = false;
			}
			/// <summary>
			/// Null and MinValue are both written as 0, which Parse reads back as null.
			/// </summary>
			private static void Append(DateTime? value, byte[] buffer, ref int index)
			{
				if (value != null && value != DateTime.MinValue)
					NUW.J(((DateTime)value).ToFileTime(), buffer, ref index);
				else
					NUW.J(0L, buffer, ref index);
			}
			#endregion
		}


		/// <summary>
		///  Represents strong encryption header extra field.
		/// </summary>
		public class VMW : UMW.DRW
		{
			private EncryptionAlgorithm algorithm;

			private EMW flags;

			private int bitLength;

			private VMW(UMW owner, ushort tagsize) : base(owner, 0, tagsize, isOpen: true) { }

			public VMW(UMW owner, ref int index, ushort tagsize) :
				base(owner, index - 4, (ushort)(tagsize + 4), isOpen: false)
			{
				// The first 8 data bytes hold four 2-byte values: version, algorithm id, bit
				// length and flags.
				if (tagsize < 8)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				var buffer = owner.buffer;

				// version
				NUW.L(buffer, ref index);


				// algorithm id
				ushort algorithmId = NUW.L(buffer, ref index);
				// Algorithm ids other than the three listed become EncryptionAlgorithm.Unknown.
				switch ((TMW)algorithmId)
				{
					case TMW.N:
						Algorithm = EncryptionAlgorithm.Aes128;
						break;
					case TMW.O:
						Algorithm = EncryptionAlgorithm.Aes192;
						break;
					case TMW.J:
						Algorithm = EncryptionAlgorithm.Aes256;
						break;
					default:
						Algorithm = EncryptionAlgorithm.Unknown;
						break;
				}


				// bit length and flags
				this.BitLength = NUW.L(buffer, ref index);
				this.Flags = (EMW)NUW.L(buffer, ref index);
				// Bytes after the first 8 are skipped here and copied back unchanged by EH.
				index += tagsize - 8; // skip unknown fields
			}

			public EncryptionAlgorithm Algorithm
			{
				get => algorithm;
				private set => algorithm = value;
			}

			public EMW Flags
			{
				get => this.flags;
				private set => this.flags = value;
			}

			public int BitLength
			{
				get => bitLength;
				private set => bitLength = value;
			}

			#region serialization

			/// <summary>
			/// Copies the trailing data from the old buffer at the old L before L is moved, and
			/// only when the old buffer still spans the whole record.
			/// </summary>
			public override void EH(byte[] buffer, ref int index)
			{
				if (this.owner.buffer.Length >= this.L + this.U)
				{

					// copy unknown data
					Array.Copy(this.owner.buffer, this.L + 4 + 8, buffer, index + 4 + 8,
						this.U - 4 - 8);
				}

				this.L = index;
				NUW.N(TAG_STRONG_ENCRYPTION, buffer, ref index);
				NUW.N((ushort)(this.U - 4), buffer, ref index);
				NUW.N(2, buffer, ref index); // version
				NUW.N((ushort)this.Algorithm, buffer, ref index);
				NUW.N((ushort)this.BitLength, buffer, ref index);
				NUW.N((ushort)this.Flags, buffer, ref index);
				// Jumps to the end of the record so the copied trailing data is left as it is.
				index = this.L + this.U; // skip unknown data
				this.M = false;
			}
			#endregion
		}


		/// <summary>
		/// Represents WinZip AES extra field.
		/// </summary>
		public class LMW : UMW.DRW
		{
			/// <summary>
			/// Vendor id that marks a WinZip AES record; only with it is the strength byte mapped
			/// to an algorithm.
			/// </summary>
			const ushort EXT_WINZIP_AES = 0x4541;

			ushort version;
			EncryptionAlgorithm algorithm;
			CompressionMethod compression;

			private LMW(UMW owner, ushort tagsize) :
				base(owner, 0, tagsize, isOpen: true)
			{
			}

			/// <summary>
			/// 11 bytes: prefix 4 plus version 2, vendor 2, strength 1 and compression 2.
			/// </summary>
			public LMW(UMW owner, EncryptionAlgorithm Algorithm, int version, CompressionMethod FinalCompression) :
				this(owner, 11)
			{
				this.algorithm = Algorithm;
				this.version = (ushort)version;
				this.compression = FinalCompression;
			}

			public LMW(UMW owner, ref int index, ushort tagsize) :
				base(owner, index - 4, (ushort)(tagsize + 4), isOpen: false)
			{
				// The 7 data bytes read below are required; anything longer is skipped and kept.
				if (tagsize < 7)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				var buffer = owner.buffer;

				// version
				this.version = NUW.L(buffer, ref index);


				// vendor id
				ushort vendorId = NUW.L(buffer, ref index);

				// key strength
				byte strength = buffer[index++];
				// With any other vendor id the algorithm keeps its default value.
				switch (vendorId)
				{
					case EXT_WINZIP_AES:
						switch (strength)
						{
							case 0x1:
								algorithm = EncryptionAlgorithm.Aes128;
								break;
							case 0x2:
								algorithm = EncryptionAlgorithm.Aes192;
								break;
							case 0x3:
								algorithm = EncryptionAlgorithm.Aes256;
								break;
							default:
								algorithm = EncryptionAlgorithm.Unknown;
								break;
						}
						break;
				}
				this.compression = (CompressionMethod)NUW.L(buffer, ref index);
				index += (tagsize - 7); // skip unknown fields
			}

			public ushort KC
			{
				get => this.version;
			}

			public EncryptionAlgorithm OC
			{
				get => algorithm;
			}

			public CompressionMethod JC
			{
				get => compression;
			}

			#region serialization

			public override void EH(byte[] buffer, ref int index)
			{
				// Trailing bytes after the 7 known data bytes are copied from the old buffer at
				// the old L before L is overwritten.
				if (this.owner.buffer.Length >= this.L + this.U)
				{

					// copy unknown data
					Array.Copy(this.owner.buffer, this.L + 4 + 7, buffer, index + 4 + 7, this.U - 4 - 7);
				}

				this.L = index;
				NUW.N(TAG_WINZIP_AES, buffer, ref index);
				NUW.N((ushort)(this.U - 4), buffer, ref index);
				NUW.N(this.version, buffer, ref index);
				switch (algorithm)
				{
					case EncryptionAlgorithm.Aes128:
						NUW.N(EXT_WINZIP_AES, buffer, ref index);
						buffer[index++] = 0x1; // key size
						break;

					case EncryptionAlgorithm.Aes192:
						NUW.N(EXT_WINZIP_AES, buffer, ref index);
						buffer[index++] = 0x2;
						break;

					case EncryptionAlgorithm.Aes256:
						NUW.N(EXT_WINZIP_AES, buffer, ref index);
						buffer[index++] = 0x3;
						break;

					// Zip20 writes neither vendor id nor strength, so compression follows the
					// version directly; index is still reset to L+U afterwards.
					case EncryptionAlgorithm.Zip20:
						break;

					default:
						throw new ZipException(
							"Cannot perform operation. Invalid encryption algorithm.",
							ArchiveProblemType.InternalError);
				}
				NUW.N((ushort)this.compression, buffer, ref index);
				index = this.L + this.U; // skip unknown data
				this.M = false;
			}
			#endregion
		}


		/// <summary>
		/// Represents ASi Unix extra field.
		/// </summary>
		public class WMW : UMW.DRW
		{
			uint crc32;
			ushort permissions;
			uint sizeDev;
			ushort uid;
			ushort gid;
			string symlink;

			private WMW(UMW owner, ushort tagsize) : base(owner, 0, tagsize, isOpen: true) { }

			/// <summary>
			/// Creates new field using the specified values.
			/// </summary>
			public WMW(UMW owner, int Permissions, int Uid, int Gid, int SizeDev, string Symlink) :
				this(owner, (ushort)(4 + 14 + owner.header.KC.GetByteCount(Symlink)))
			{
				// The same byte count already sized the record, so a symlink that pushes the
				// record past ushort.MaxValue is rejected here.
				if (owner.header.KC.GetByteCount(Symlink) + (4 + 14) > ushort.MaxValue)
					throw new ZipException(
						"Cannot perform operation. Symlink path is too long.",
						ArchiveProblemType.OperationFailure);

				// The int arguments are cast, so values beyond the field widths are truncated.
				this.Permissions = (ushort)Permissions;
				this.Uid = (ushort)Uid;
				this.Gid = (ushort)Gid;
				this.SizeDev = (uint)SizeDev;
				this.Symlink = Symlink;
			}

			/// <summary>
			/// Loads the field from the stream.
			/// </summary>
			/// <param name="owner"></param>
			/// <param name="index"></param>
			/// <param name="tagsize"></param>
			/// <param name="tagOffset"></param>
			public WMW(UMW owner, ref int index, ushort tagsize, int tagOffset) :
				base(owner, index - 4, (ushort)(tagsize + 4), isOpen: false)
			{
				// The stored checksum covers the data that follows the 4-byte crc32 value, counted
				// from this start offset.
				int position = index; // remember start position, so we can CRC bytes from here.
				var buffer = owner.buffer;
				this.crc32 = NUW.U(buffer, ref index); // crc32
				this.Permissions = NUW.L(buffer, ref index); // type + permissions
				this.SizeDev = NUW.U(buffer, ref index); // size/dev value
				this.Uid = NUW.L(buffer, ref index); // uid
				this.Gid = NUW.L(buffer, ref index); // gid

				// Previous versions of SBB had a broken code for writing ASI tag:
				//   CRC calculation was executed before writing target; with target written, the CRC was wrong
				// In order to support fixing of such broken archive, a 4-byte padding at the end of extra field is allowed.
				bool unpadded = tagsize + 4 == tagOffset || !(tagsize + 4 > tagOffset - 4);
				// Data shorter than the 14 fixed bytes (checksum 4, permissions 2, size/dev 4, uid
				// 2, gid 2).
				bool oldformat = tagsize < 14;
				if (oldformat && !unpadded)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

				// Tolerate wrong CRC32 if it's old archive; include the padding in CRC calculation.
				if (oldformat)
				{
					tagsize += 4;
					this.U += 4;
				}

				// Checksum over the tagsize-4 bytes after the stored crc32, compared with the
				// inverted result of the PS object.
				var crc = new PS();
				crc.O(buffer, position + 4, tagsize - 4);
				// On a mismatch, a record that is not oldformat and is unpadded also feeds the
				// next 4 bytes into the checksum; if that matches, the record's length is taken to
				// include those 4 bytes, otherwise loading fails.
				if (this.crc32 != (uint)~crc.N)
				{
					if (!oldformat)
					{
						if (unpadded)
							crc.O(buffer, position + tagsize, 4);
					}
					if (this.crc32 != (uint)~crc.N)
						throw new ZipException(
							"Invalid or corrupted ZIP archive. CRC-32 check of the ASi Unix Extra Field failed.",
							new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

					tagsize += 4;
					this.U += 4;
				}

				// parse variable size and optional fields			
				if (tagsize > 14) // Symlink is present
					this.Symlink = QG.Q(buffer, ref index, tagsize - 14, owner.header.KC);
				else
					this.Symlink = string.Empty;
			}

			/// <summary>
			/// SizeDev is returned only when OUW.M accepts the permissions value, otherwise null.
			/// </summary>
			public long? BC
			{
				get => OUW.M(this.Permissions) ? this.SizeDev : default(long?);
			}

			/// <summary>
			/// The symlink is returned only when OUW.U accepts the permissions value, otherwise
			/// null.
			/// </summary>
			public string SC
			{
				get => OUW.U(this.Permissions) ? this.Symlink : null;
			}

			public ushort Permissions
			{
				get => this.permissions;
				private set => this.permissions = value;
			}

			public uint SizeDev
			{
				get => sizeDev;
				private set => sizeDev = value;
			}

			public ushort Uid
			{
				get => uid;
				private set => uid = value;
			}

			public ushort Gid
			{
				get => gid;
				private set => gid = value;
			}

			public string Symlink
			{
				get => symlink;
				private set => symlink = value;
			}

			#region serialization

			/// <summary>
			/// Reserves 4 bytes for the checksum, writes the fixed values and symlink bytes,
			/// computes the checksum over them and stores it in the reserved slot through a
			/// separate cursor so index stays at the record's end.
			/// </summary>
			public override void EH(byte[] buffer, ref int index)
			{
				this.L = index;
				NUW.N(TAG_ASI_UNIX, buffer, ref index);
				NUW.N((ushort)(this.U - 4), buffer, ref index);

				index += 4; // skip four bytes, they'll be overwritten with CRC later
				int CRCoffset = index; // remember pos

				NUW.N(this.Permissions, buffer, ref index);
				NUW.O(this.SizeDev, buffer, ref index);
				NUW.N(this.Uid, buffer, ref index);
				NUW.N(this.Gid, buffer, ref index);


				// Symlink
				if (this.Symlink.Length > 0)
				{
					byte[] bytes = this.owner.header.KC.GetBytes(this.Symlink);
					Array.Copy(bytes, 0, buffer, index, bytes.Length);
					index += bytes.Length;
				}

				var crc = new PS();
				crc.O(buffer, CRCoffset, index - CRCoffset);
				this.crc32 = (uint)~crc.N;
				CRCoffset -= 4; // CRC bytes starts one dword before

				// CRCoffset is passed by ref instead of index, so the write-back does not move the
				// main cursor.
				NUW.O(this.crc32, buffer, ref CRCoffset);
				this.M = false;
			}
			#endregion
		}
	}
}
