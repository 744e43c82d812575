using System;
using System.Collections.Generic;
using Rebex.Utils.Checksums;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Encapsulates ZIP extra field. Contains unknown extra fields as well as the known ones.
	/// Provides methods necessary for their management.
	/// </summary>
	internal class ZipExtraField
	{
		#region Constants
		private const ushort IdZip64 = 0x0001;
		private const ushort IdNtfs = 0x000A;
		private const ushort IdEncryption = 0x9901;
		private const ushort IdASiUnix = 0x756E;
		private const ushort IdRebex = 0x5852;
		private const ushort IdStrongEncryption = 0x0017;
		#endregion

		#region Nested classes
		/// <summary>
		/// Abstract base class for all processed ZIP extra fields.
		/// </summary>
		public abstract class Field
		{
			#region Fields
			/// <summary>
			/// Contains information about the position of the field in the memory stream.
			/// </summary>
			public int Offset;

			/// <summary>
			/// Contains length (in bytes) of the field.
			/// </summary>
			public ushort Length;

			/// <summary>
			/// True if one of the values changed.
			/// </summary>
			public bool Changed;

			/// <summary>
			/// Reference to owner extra field.
			/// </summary>
			protected ZipExtraField _owner;
			#endregion

			#region Constructor
			/// <summary>
			/// Partial constructor.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			/// <param name="offset">Offset in the extra field.</param>
			/// <param name="length">Length of the value in the extra field.</param>
			/// <param name="changed">True if one of the values changed.</param>
			public Field(
				ZipExtraField owner,
				int offset,
				ushort length,
				bool changed)
			{
				_owner = owner;
				Offset = offset;
				Length = length;
				Changed = changed;
			}
			#endregion

			#region Methods
			/// <summary>
			/// Writes changed extra field to data (changed == true). Must be implemented.
			/// </summary>
			/// <param name="data">Array for extra fields.</param>
			/// <param name="offset">Offset where the writing starts.</param>
			public abstract void WriteChangedData(byte[] data, ref int offset);

			/// <summary>
			/// Writes the extra field without change (from the owner field's data).
			/// </summary>
			/// <param name="data">Array for extra fields.</param>
			/// <param name="offset">Offset where the writing starts.</param>
			public virtual void WriteData(byte[] data, ref int offset)
			{
				// Copies the field as it was from the owner's current data, then records its new
				// position so that a later copy reads from the right place.
				Array.Copy(this._owner._data, this.Offset, data, offset, this.Length);
				this.Offset = offset;
				offset += this.Length;
			}
			#endregion
		}

		/// <summary>
		/// Represents unknown extra field.
		/// </summary>
		public class FieldUnknown : Field
		{
			#region Constructor
			/// <summary>
			/// Direct constructor.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			/// <param name="offset">Offset in the extra field.</param>
			/// <param name="length">Length of the value in the extra field.</param>
			public FieldUnknown(
				ZipExtraField owner,
				ref int offset,
				ushort length)
				: base(
					owner,
					offset - 4,
					(ushort)(length + 4),
					false)
			{
				// The field covers its 4-byte header as well, so Offset and Length both take in
				// the 4 bytes the caller has already read.
				offset += length;
			}
			#endregion

			#region Overrides
			/// <summary>
			/// Unknown field cannot change, this method differs from parent class only in throwing an exception.
			/// </summary>
			public override void WriteChangedData(
				byte[] data,
				ref int offset)
			{
				throw new ZipException("Cannot perform operation on FieldUnknown.", ArchiveProblemType.InternalError);
			}
			#endregion
		}

		/// <summary>
		/// Represents Zip64 extra field.
		/// </summary>
		public class FieldZip64 : Field
		{
			#region Fields
			private long? _uncompressedLength;
			private long? _compressedLength;
			private long? _localHeaderOffset;
			private uint? _diskNumber;
			#endregion

			#region Properties
			/// <summary>
			/// Gets or sets a value of the uncompressed size (only if present in the extra field).
			/// </summary>
			public long? UncompressedLength
			{
				get { return _uncompressedLength; }
				set
				{
					Changed = _owner._changed = true;
					_uncompressedLength = value;
					SetLength();
				}
			}

			/// <summary>
			/// Gets or sets a value of the compressed size (only if present in the extra field).
			/// </summary>
			public long? CompressedLength
			{
				get { return _compressedLength; }
				set
				{
					Changed = _owner._changed = true;
					_compressedLength = value;
					SetLength();
				}
			}

			/// <summary>
			/// Gets or sets a value of the relative offset of the local header from the start
			/// of the archive (only if present in the extra field).
			/// </summary>
			public long? LocalHeaderOffset
			{
				get { return _localHeaderOffset; }
				set
				{
					Changed = _owner._changed = true;
					_localHeaderOffset = value;
					SetLength();
				}
			}

			/// <summary>
			/// Gets the value of a disk number where the physical record of the file is stored
			/// (only if present in the extra field).
			/// Archive spanning is not supported, only 0 value is supported.
			/// </summary>
			public uint? DiskNumber
			{
				get { return _diskNumber; }
			}
			#endregion

			#region Private methods
			private void SetLength()
			{
				// compute new length
				ushort newLength = 4; // zip64 tag + length of the field
				if (_uncompressedLength != null) newLength += 8;
				if (_compressedLength != null) newLength += 8;
				if (_localHeaderOffset != null) newLength += 8;
				if (_diskNumber != null) newLength += 4;

				// update owner
				this._owner._length = (ushort)(this._owner._length - this.Length + newLength);
				this.Length = newLength;
			}
			#endregion

			#region Constructors
			/// <summary>
			/// Empty new Zip64 extra field.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			private FieldZip64(
				ZipExtraField owner,
				ushort length)
				: base(
					owner,
					0,
					length,
					true)
			{
			}

			/// <summary>
			/// Constructor of an empty new Zip64 extra field.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			public FieldZip64(
				ZipExtraField owner)
				: this(owner, 4)
			{
			}

			/// <summary>
			/// Direct constructor.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			/// <param name="offset">Offset in the extra field.</param>
			/// <param name="length">Length of the value in the extra field.</param>
			public FieldZip64(
				ZipExtraField owner,
				ref int offset,
				ushort length)
				: base(
					owner,
					offset - 4,
					(ushort)(length + 4),
					false)
			{
				if (length == 0) return;

				var fileHeader = owner._fileHeader;
				var data = owner._data;

				if (fileHeader.IsCentralHeader)
				{
					// Well-formed central lengths (all three 64-bit values with the disk number,
					// all three without it, or only the disk number) are read directly. Any other
					// length falls back to reading only the values whose 32-bit header counterpart
					// is set to the maximum.
					if (length == 28)
					{
						_uncompressedLength = DataHelper.ReadInt64(data, ref offset);
						_compressedLength = DataHelper.ReadInt64(data, ref offset);
						_localHeaderOffset = DataHelper.ReadInt64(data, ref offset);
						_diskNumber = DataHelper.ReadUInt32(data, ref offset);
						return;
					}
					else if (length == 24)
					{
						_uncompressedLength = DataHelper.ReadInt64(data, ref offset);
						_compressedLength = DataHelper.ReadInt64(data, ref offset);
						_localHeaderOffset = DataHelper.ReadInt64(data, ref offset);
						return;
					}
					else if (length == 4)
					{
						_diskNumber = DataHelper.ReadUInt32(data, ref offset);
						return;
					}

					// len != 28, len != 24, len != 4
					if (fileHeader.UncompressedLength == uint.MaxValue)
					{
						// uncompressed size
						if (length < 8) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						_uncompressedLength = DataHelper.ReadInt64(data, ref offset);
						length -= 8;
					}
					if (fileHeader.CompressedLength == uint.MaxValue)
					{
						// compressed size
						if (length < 8) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						_compressedLength = DataHelper.ReadInt64(data, ref offset);
						length -= 8;
					}
					if (fileHeader.LocalHeaderOffset == uint.MaxValue)
					{
						// local offset
						if (length < 8) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						_localHeaderOffset = DataHelper.ReadInt64(data, ref offset);
						length -= 8;
					}
					if (fileHeader.DiskNumber == ushort.MaxValue)
					{
						// disk number
						if (length < 4) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						_diskNumber = DataHelper.ReadUInt32(data, ref offset);
						length -= 4;
					}
				}
				else
				{
					if (length == 16)
					{
						_uncompressedLength = DataHelper.ReadInt64(data, ref offset);
						_compressedLength = DataHelper.ReadInt64(data, ref offset);
						return;
					}
					else if (length == 8)
					{
						// With a single 8-byte value in a local header, the value is assigned to
						// whichever size field is saturated in the header. If neither is
						// saturated, the value must equal one of the header sizes, or the field is
						// rejected.
						var value = DataHelper.ReadInt64(data, ref offset);
						if (fileHeader.UncompressedLength == uint.MaxValue && fileHeader.CompressedLength != uint.MaxValue)
						{
							_uncompressedLength = value;
							return;
						}
						else if (fileHeader.UncompressedLength != uint.MaxValue && fileHeader.CompressedLength == uint.MaxValue)
						{
							_compressedLength = value;
							return;
						}
						else if (fileHeader.UncompressedLength == uint.MaxValue && fileHeader.CompressedLength == uint.MaxValue)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						else if (fileHeader.UncompressedLength != value && fileHeader.CompressedLength != value)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}

						return;
					}
				}

				// After the fallback reads, no bytes may be left over. A local header length other
				// than 0, 8 or 16 also ends up here.
				if (length != 0) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
			}
			#endregion

			#region Methods
			/// <summary>
			/// Converts Zip64 extra field from Central Directory Header into Local File Header.
			/// </summary>
			/// <param name="owner">Extra field of the header where is the result stored.</param>
			/// <returns>New Zip64 extra field or null if no value is needed.</returns>
			public FieldZip64 ToLocalHeaderExtraField(ZipExtraField owner)
			{
				// The local header version keeps only the two sizes. If neither size is present,
				// null is returned and no Zip64 field is created.
				ushort length = 4;
				if (_uncompressedLength != null) length += 8;
				if (_compressedLength != null) length += 8;
				if (length == 4) return null;

				var result = new FieldZip64(owner, length);
				result._uncompressedLength = this._uncompressedLength;
				result._compressedLength = this._compressedLength;
				return result;
			}
			#endregion

			#region Overrides
			/// <summary>
			/// Writes changed extra field to data (changed == true).
			/// </summary>
			/// <param name="data">Array for extra fields.</param>
			/// <param name="offset">Offset where the writing starts.</param>
			public override void WriteChangedData(byte[] data, ref int offset)
			{
				this.Offset = offset;

				DataHelper.WriteUInt16(IdZip64, data, ref offset);
				DataHelper.WriteUInt16((ushort)(Length - 4), data, ref offset);

				if (_uncompressedLength != null) DataHelper.WriteInt64((long)_uncompressedLength, data, ref offset);
				if (_compressedLength != null) DataHelper.WriteInt64((long)_compressedLength, data, ref offset);
				if (_localHeaderOffset != null) DataHelper.WriteInt64((long)_localHeaderOffset, data, ref offset);
				if (_diskNumber != null) DataHelper.WriteUInt32((uint)_diskNumber, data, ref offset);

				Changed = false;
			}
			#endregion
		}

		/// <summary>
		/// Represents Rebex extra field. The field contains better representation of free space
		/// inside of the field itself.
		/// </summary>
		public class FieldRebex : Field
		{
			#region Constants
			private const uint IdRebexUnique = 0x31786252;
			private const ushort IdEmptySpace = 0x0001;
			#endregion

			#region Fields
			private ushort _emptySpaceLength;
			#endregion

			#region Properties
			/// <summary>
			/// Gets if the field was parsed ok or the block is not recognized.
			/// </summary>
			public bool IsValid { get; private set; }

			/// <summary>
			/// Gets or sets the length of the empty space block.
			/// </summary>
			public ushort EmptySpaceLength
			{
				get { return _emptySpaceLength; }
				set
				{
					if (_emptySpaceLength == value) return;
					if (!this._owner._fileHeader.IsCentralHeader)
					{
						throw new ZipException("Cannot perform operation. Setting EmptySpaceLength is not valid for local headers.",
							ArchiveProblemType.InternalError);
					}

					Changed = _owner._changed = true;

					// The empty-space sub-block costs its length plus a 4-byte sub-header. The
					// header is added when the space first appears and removed when it drops to
					// zero. Example: going from 0 to 10 adds 14 bytes.
					var len = value - _emptySpaceLength;
					if (_emptySpaceLength == 0) len += 4; else if (value == 0) len -= 4;

					Length = (ushort)(Length + len);
					_owner._length = (ushort)(_owner._length + len);
					_emptySpaceLength = value;
				}
			}
			#endregion

			#region Constructors / Factory
			/// <summary>
			/// Constructor of an empty new Rebex extra field.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			public FieldRebex(ZipExtraField owner)
				: base(
					owner,
					0,
					8,
					true)
			{
				IsValid = true;
			}

			/// <summary>
			/// Direct constructor.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			/// <param name="offset">Offset in the extra field.</param>
			/// <param name="length">Length of the value in the extra field.</param>
			public FieldRebex(ZipExtraField owner, ref int offset, ushort length)
				: base(
					owner,
					offset - 4,
					(ushort)(length + 4),
					false)
			{
				var data = owner._data;
				while (length >= 4)
				{
					if (!IsValid)
					{
						// If the block does not begin with the unique marker, IsValid stays false
						// and the caller re-parses the block as unknown, starting from the saved
						// offset.
						if (IdRebexUnique != DataHelper.ReadUInt32(data, ref offset))
						{
							// rewind back to unknown field
							return;
						}

						IsValid = true;

						length -= 4; // uint id
						if (length < 4) break;
					}

					var sig = DataHelper.ReadUInt16(data, ref offset);
					var blockLength = DataHelper.ReadUInt16(data, ref offset);
					
					length -= 4; // sig and block length
					if (blockLength > length) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));

					length -= blockLength;
					if (sig == IdEmptySpace)
					{
						_emptySpaceLength = blockLength;
						offset += blockLength;
					}
					else
					{
						// Any sub-block other than empty space marks the whole field as not
						// recognized, so it is kept verbatim as unknown instead.
						IsValid = false;
						return;
					}
				}

				if (length != 0) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
			}

			/// <summary>
			/// Creates new Rebex extra field with empty space for adding a Zip64 extra field.
			/// </summary>
			/// <param name="owner">Extra Field Zip64.</param>
			public static FieldRebex CreateSpaceForZip64(ZipExtraField owner)
			{
				var field = new FieldRebex(owner);
				// The empty space is sized so that the total field reaches 24 bytes. A new field
				// is 8 bytes (header plus marker), so this gives 8 bytes of space plus a 4-byte
				// sub-header: 8 + 4 + 8 = 24.
				field._emptySpaceLength = (ushort)(16 - field.Length);

				field.Length += (ushort)(4 /*header*/ + field._emptySpaceLength);
				return field;
			}
			#endregion

			#region Overrides
			/// <summary>
			/// Writes changed extra field to data (changed == true).
			/// </summary>
			/// <param name="data">Array for extra fields.</param>
			/// <param name="offset">Offset where the writing starts.</param>
			public override void WriteChangedData(byte[] data, ref int offset)
			{
				this.Offset = offset;

				DataHelper.WriteUInt16(IdRebex, data, ref offset);
				DataHelper.WriteUInt16((ushort)(Length - 4), data, ref offset);

				DataHelper.WriteUInt32(IdRebexUnique, data, ref offset);

				if (EmptySpaceLength > 0)
				{
					DataHelper.WriteUInt16(IdEmptySpace, data, ref offset);
					DataHelper.WriteUInt16(EmptySpaceLength, data, ref offset);
					// The empty space is skipped, not written; it keeps whatever the new buffer
					// holds there, which is zero in PrepareData's fresh array.
					offset += EmptySpaceLength;
				}

				Changed = false;
			}
			#endregion
		}

		/// <summary>
		/// Represents NTFS extra field.
		/// </summary>
		public class FieldNtfs : Field
		{
			#region Constants
			private const ushort IdNtfsTimes = 0x0001;
			#endregion

			#region Fields
			private DateTime? _lastModification;
			private DateTime? _lastAccess;
			private DateTime? _creation;

			private int _timeLength;
			private List<FieldUnknown> _unknownFields;
			#endregion

			#region Properties
			/// <summary>
			/// Gets if last modification date is included (only if NTFS tag was parsed from extra field). 
			/// </summary>
			public bool IsLastModificationIncluded { get { return _timeLength >= 8; } }

			/// <summary>
			/// Gets if last access date is included (only if NTFS tag was parsed from extra field). 
			/// </summary>
			public bool IsLastAccessIncluded { get { return _timeLength >= 16; } }

			/// <summary>
			/// Gets if creation date is included (only if NTFS tag was parsed from extra field). 
			/// </summary>
			public bool IsCreationIncluded { get { return _timeLength >= 24; } }

			/// <summary>
			/// Gets or sets last modification date (only if NTFS tag was parsed from extra field).
			/// </summary>
			public DateTime? LastModification
			{
				get { return _lastModification; }
				set
				{
					// In a local header the size of the field cannot change, so only times already
					// present may be set; a central header may grow to hold all three times.
					if (!this._owner._fileHeader.IsCentralHeader && !IsLastModificationIncluded)
					{
						throw new ZipException("Cannot perform operation. Last modification date is not present.",
							ArchiveProblemType.InternalError);
					}

					Changed = _owner._changed = true;
					// DateTime.MinValue is stored as null, which WriteFileTime then writes as 0,
					// meaning the time is absent.
					_lastModification = (value == DateTime.MinValue) ? null : value;
					if (this._owner._fileHeader.IsCentralHeader) SetLength();
				}
			}

			/// <summary>
			/// Gets or sets last access date (only if NTFS tag was parsed from extra field).
			/// </summary>
			public DateTime? LastAccess
			{
				get { return _lastAccess; }
				set
				{
					if (!this._owner._fileHeader.IsCentralHeader && !IsLastAccessIncluded)
					{
						throw new ZipException("Cannot perform operation. Last access date is not present.",
						 ArchiveProblemType.InternalError);
					}

					Changed = _owner._changed = true;
					_lastAccess = (value == DateTime.MinValue) ? null : value;
					if (this._owner._fileHeader.IsCentralHeader) SetLength();
				}
			}

			/// <summary>
			/// Gets or sets creation date (only if NTFS tag was parsed from extra field).
			/// </summary>
			public DateTime? Creation
			{
				get { return _creation; }
				set
				{
					if (!this._owner._fileHeader.IsCentralHeader && !IsCreationIncluded)
					{
						throw new ZipException("Cannot perform operation. Creation date is not present.",
						 ArchiveProblemType.InternalError);
					}

					Changed = _owner._changed = true;
					_creation = (value == DateTime.MinValue) ? null : value;
					if (this._owner._fileHeader.IsCentralHeader) SetLength();
				}
			}
			#endregion

			#region Private methods
			private void SetLength()
			{
				// Compute new length (do not do in other situation).
				if (this._timeLength != 24)
				{
					// A field that had no times tag (-1) gains 28 bytes: a 4-byte tag header plus
					// 24 bytes for three times. An existing shorter tag only grows to 24. Example:
					// _timeLength 8 adds 16.
					var add = (this._timeLength < 0) ? 28 : (ushort)(24 - this._timeLength);
					Length = (ushort)(Length + add);
					_owner._length = (ushort)(_owner._length + add);
					_timeLength = 24;
				}
			}
			#endregion

			#region Constructors
			/// <summary>
			/// Empty new NTFS tag with times.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			public FieldNtfs(ZipExtraField owner)
				: base(
					owner,
					0,
					36,
					true)
			{
				this._timeLength = 24;
			}

			/// <summary>
			/// Direct constructor.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			/// <param name="offset">Offset in the extra field.</param>
			/// <param name="length">Length of the value in the extra field.</param>
			public FieldNtfs(
				ZipExtraField owner,
				ref int offset,
				ushort length)
				: base(
					owner,
					offset - 4,
					(ushort)(length + 4),
					false)
			{
				var data = owner._data;
				var end = offset + length;

				if (length < 4)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}

				// The first four bytes are reserved; they are skipped on read and written back as
				// zero.
				offset += 4; // reserved part
				_timeLength = -1; // no NTFS tag

				while (offset < end)
				{
					if (offset + 4 > end)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}

					var sig = DataHelper.ReadUInt16(data, ref offset);
					var tagLen = DataHelper.ReadUInt16(data, ref offset);

					if (offset + tagLen > end)
					{
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}

					if (sig == IdNtfsTimes)
					{
						// NTFS tag
						_timeLength = tagLen;

						// tag length must be a multiple of 8 up to 24
						if (tagLen > 24 || (tagLen & 7) != 0)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
						}
						if (IsLastModificationIncluded) _lastModification = ReadFileTime(data, ref offset);
						if (IsLastAccessIncluded) _lastAccess = ReadFileTime(data, ref offset);
						if (IsCreationIncluded) _creation = ReadFileTime(data, ref offset);
					}
					else
					{
						// unknown field
						if (_unknownFields == null) _unknownFields = new List<FieldUnknown>();
						// Unknown sub-tags are kept with their offsets in the owner's data so they
						// can be copied back unchanged after the times tag.
						_unknownFields.Add(new FieldUnknown(_owner, ref offset, tagLen));
					}
				}
			}
			#endregion

			#region Private methods
			private static DateTime? ReadFileTime(byte[] data, ref int offset)
			{
				var value = DataHelper.ReadInt64(data, ref offset);
				// A stored zero means the time is absent and must not be converted.
				if (value == 0) return null;
				return DateTime.FromFileTime(value);
			}
			#endregion

			#region Overrides
			/// <summary>
			/// Writes the extra field without change and moves the sub-tags' offsets with it.
			/// </summary>
			/// <param name="data">Array for extra fields.</param>
			/// <param name="offset">Offset where the writing starts.</param>
			public override void WriteData(byte[] data, ref int offset)
			{
				var shift = offset - this.Offset;
				if (_unknownFields != null)
				{
					for (var i = 0; i < _unknownFields.Count; i++)
					{
						_unknownFields[i].Offset += shift;
					}
				}
				base.WriteData(data, ref offset);
			}

			/// <summary>
			/// Writes changed extra field to data (changed == true).
			/// </summary>
			/// <param name="data">Array for extra fields.</param>
			/// <param name="offset">Offset where the writing starts.</param>
			public override void WriteChangedData(byte[] data, ref int offset)
			{
				this.Offset = offset;

				DataHelper.WriteUInt16(IdNtfs, data, ref offset);
				DataHelper.WriteUInt16((ushort)(Length - 4), data, ref offset);

				DataHelper.WriteUInt32(0, data, ref offset);
				if (_timeLength > 0)
				{
					DataHelper.WriteUInt16(1, data, ref offset);
					DataHelper.WriteUInt16((ushort)_timeLength, data, ref offset);

					if (IsLastModificationIncluded) WriteFileTime(_lastModification, data, ref offset);
					if (IsLastAccessIncluded) WriteFileTime(_lastAccess, data, ref offset);
					if (IsCreationIncluded) WriteFileTime(_creation, data, ref offset);
				}
				if (_unknownFields != null) for (var i = 0; i < _unknownFields.Count; i++) _unknownFields[i].WriteData(data, ref offset);

				Changed = false;
			}

			private static void WriteFileTime(DateTime? value, byte[] data, ref int offset)
			{
				if (value != null && value != DateTime.MinValue)
				{
					DataHelper.WriteInt64(((DateTime)value).ToFileTime(), data, ref offset);
				}
				else
				{
					DataHelper.WriteInt64(0, data, ref offset);
				}
			}
			#endregion
		}

		/// <summary>
		/// Represents strong encryption extra field.
		/// </summary>
		public class FieldStrongEncryption : Field
		{
			#region Properties
			/// <summary>
			/// Gets algorithm used for encryption.
			/// </summary>
			public EncryptionAlgorithm Algorithm { get; private set; }

			/// <summary>
			/// Gets flags.
			/// </summary>
			public StrongEncryptionFlags Flags { get; private set; }

			/// <summary>
			/// Gets encryption bit length.
			/// </summary>
			public int BitLength { get; private set; }
			#endregion

			#region Constructor / Factory
			/// <summary>
			/// Constructor for a new strong encryption field.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			private FieldStrongEncryption(
				ZipExtraField owner,
				ushort length)
				: base(
					owner,
					0,
					length,
					true)
			{
			}

			/// <summary>
			/// Direct constructor.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			/// <param name="offset">Offset in the extra field.</param>
			/// <param name="length">Length of the value in the extra field.</param>
			public FieldStrongEncryption(
				ZipExtraField owner,
				ref int offset,
				ushort length)
				: base(
					owner,
					offset - 4,
					(ushort)(length + 4),
					false)
			{
				if (length < 8)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}

				var data = owner._data;

				//2 (use 2, algorithm), 2 (hash algorithm), 2 (hash length), variable (hash value)
				//min length: 8 bytes
				DataHelper.ReadUInt16(data, ref offset); //ignore ZIP format version

				// algorithm
				switch ((StrongEncryptionAlgorithm)DataHelper.ReadUInt16(data, ref offset))
				{
					case StrongEncryptionAlgorithm.Aes128: Algorithm = EncryptionAlgorithm.Aes128; break;
					case StrongEncryptionAlgorithm.Aes192: Algorithm = EncryptionAlgorithm.Aes192; break;
					case StrongEncryptionAlgorithm.Aes256: Algorithm = EncryptionAlgorithm.Aes256; break;
					default: Algorithm = EncryptionAlgorithm.Unknown; break;
				}

				// bitlength
				BitLength = DataHelper.ReadUInt16(data, ref offset);

				// flags
				Flags = (StrongEncryptionFlags)DataHelper.ReadUInt16(data, ref offset);

				// Skips the hash and any other bytes after the 8 fixed bytes.
				offset += length - 8; //hash not supported
			}

			#endregion

			#region Overrides
			/// <summary>
			/// Writes changed extra field to data (changed == true).
			/// </summary>
			/// <param name="data">Array for extra fields.</param>
			/// <param name="offset">Offset where the writing starts.</param>
			public override void WriteChangedData(byte[] data, ref int offset)
			{
				// Bytes after the 12 fixed bytes, such as the hash, are copied from the previous
				// data, but only when that data still covers the old position. This copy must
				// happen before Offset is moved to the new position.
				if (_owner._data.Length >= Offset + Length)
				{
					// copy hash value
					Array.Copy(_owner._data, Offset + 12, data, offset + 12, Length - 12);
				}

				this.Offset = offset;

				DataHelper.WriteUInt16(IdStrongEncryption, data, ref offset);
				DataHelper.WriteUInt16((ushort)(Length - 4), data, ref offset);

				DataHelper.WriteUInt16(2, data, ref offset);
				DataHelper.WriteUInt16((ushort)Algorithm, data, ref offset);
				DataHelper.WriteUInt16((ushort)BitLength, data, ref offset);
				DataHelper.WriteUInt16((ushort)Flags, data, ref offset);

				// Jumps over the copied tail so the next field starts after this one's full
				// Length.
				offset = Offset + Length;

				Changed = false;
			}
			#endregion
		}

		/// <summary>
		/// Represents encryption extra field.
		/// </summary>
		public class FieldEncryption : Field
		{
			#region Constants
			private const ushort AlgorithmAes = 0x4541;
			#endregion

			#region Fields
			private ushort _version;
			private EncryptionAlgorithm _algorithm;
			private CompressionMethod _method;
			#endregion

			#region Properties
			/// <summary>
			/// Gets version of the encryption.
			/// </summary>
			public ushort Version { get { return _version; } }

			/// <summary>
			/// Gets algorithm used for encryption.
			/// </summary>
			public EncryptionAlgorithm Algorithm { get { return _algorithm; } }

			/// <summary>
			/// Gets compression method after decryption.
			/// </summary>
			public CompressionMethod Method { get { return _method; } }
			#endregion

			#region Constructors
			private FieldEncryption(ZipExtraField owner, ushort length)
				: base(
					owner,
					0,
					length,
					true)
			{

			}

			/// <summary>
			/// Constructor for a new encryption field.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			public FieldEncryption(ZipExtraField owner, EncryptionAlgorithm algorithm, int version, CompressionMethod method)
				: this(owner, 11)
			{
				this._algorithm = algorithm;
				this._version = (ushort)version;
				this._method = method;
			}

			/// <summary>
			/// Direct constructor.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			/// <param name="offset">Offset in the extra field.</param>
			/// <param name="length">Length of the value in the extra field.</param>
			public FieldEncryption(
				ZipExtraField owner,
				ref int offset,
				ushort length)
				: base(
					owner,
					offset - 4,
					(ushort)(length + 4),
					false)
			{
				if (length < 7)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}

				var data = owner._data;

				_version = DataHelper.ReadUInt16(data, ref offset);

				var dataType = DataHelper.ReadUInt16(data, ref offset);
				var algorithm = data[offset++];
				if (dataType == AlgorithmAes)
				{
					switch (algorithm)
					{
						case 1: _algorithm = EncryptionAlgorithm.Aes128; break;
						case 2: _algorithm = EncryptionAlgorithm.Aes192; break;
						case 3: _algorithm = EncryptionAlgorithm.Aes256; break;
						default: _algorithm = EncryptionAlgorithm.Unknown; break;
					}
				}

				_method = (CompressionMethod)DataHelper.ReadUInt16(data, ref offset);
				// Skips any bytes after the 7 fixed bytes, so the read position matches the
				// declared length.
				offset += length - 7;
			}
			#endregion

			#region Overrides
			/// <summary>
			/// Writes changed extra field to data (changed == true).
			/// </summary>
			/// <param name="data">Array for extra fields.</param>
			/// <param name="offset">Offset where the writing starts.</param>
			public override void WriteChangedData(byte[] data, ref int offset)
			{
				if (_owner._data.Length >= Offset + Length)
				{
					// The tail after the 11 fixed bytes is kept from the old data, copied from the
					// old Offset before it is overwritten.
					Array.Copy(_owner._data, Offset + 11, data, offset + 11, Length - 11);
				}

				this.Offset = offset;

				DataHelper.WriteUInt16(IdEncryption, data, ref offset);
				DataHelper.WriteUInt16((ushort)(Length - 4), data, ref offset);

				DataHelper.WriteUInt16(this._version, data, ref offset);
				switch (this._algorithm)
				{
					case EncryptionAlgorithm.Aes128:
						DataHelper.WriteUInt16(AlgorithmAes, data, ref offset);
						data[offset++] = 1;
						// All AES variants fall through to write the compression method; Zip20 on
						// its own writes only the version and the method.
						goto case EncryptionAlgorithm.Zip20;

					case EncryptionAlgorithm.Aes192:
						DataHelper.WriteUInt16(AlgorithmAes, data, ref offset);
						data[offset++] = 2;
						goto case EncryptionAlgorithm.Zip20;

					case EncryptionAlgorithm.Aes256:
						DataHelper.WriteUInt16(AlgorithmAes, data, ref offset);
						data[offset++] = 3;
						goto case EncryptionAlgorithm.Zip20;

					case EncryptionAlgorithm.Zip20:
						DataHelper.WriteUInt16((ushort)this._method, data, ref offset);
						offset = this.Offset + this.Length;
						Changed = false;
						break;

					default:
						throw new ZipException("Cannot perform operation. Invalid encryption algorithm.", ArchiveProblemType.InternalError);
				}
			}
			#endregion
		}

		/// <summary>
		/// Represents ASi Unix extra field.
		/// </summary>
		public class FieldASiUnix : Field
		{
			#region Fields
			private uint _crc;
			#endregion

			#region Properties
			/// <summary>
			/// If item is device type, gets number of the device; otherwise null.
			/// </summary>
			public long? DeviceNumber
			{
				get
				{
					if (!UnixHelper.IsDevice(this.Permissions)) return null;

					return this.SizeDev;
				}
			}

			/// <summary>
			/// If item is link type, gets value of link target; otherwise null.
			/// </summary>
			public string LinkTarget
			{
				get
				{
					if (!UnixHelper.IsLink(this.Permissions)) return null;

					return this.Symlink;
				}
			}

			/// <summary>
			/// Gets Unix file permissions.
			/// </summary>
			public ushort Permissions { get; private set; }

			/// <summary>
			/// Gets device number (major, minor).
			/// </summary>
			public uint SizeDev { get; private set; }

			/// <summary>
			/// Gets UID (file owner).
			/// </summary>
			public ushort Uid { get; private set; }

			/// <summary>
			/// Gets GID (file group).
			/// </summary>
			public ushort Gid { get; private set; }

			/// <summary>
			/// Gets symbolic link target.
			/// </summary>
			public string Symlink { get; private set; }
			#endregion

			#region Constructors
			/// <summary>
			/// Constructor for full direct creation of the new field.
			/// </summary>
			private FieldASiUnix(ZipExtraField owner, ushort length)
				: base(
					owner,
					0,
					length,
					true)
			{
			}

			/// <summary>
			/// Constructor for full direct creation of the new field.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			/// <param name="permissions">Unix file permissions.</param>
			/// <param name="uid">UID (file owner).</param>
			/// <param name="gid">GID (file group).</param>
			/// <param name="sizeDev">Device number.</param>
			/// <param name="symlink">Symbolic link target.</param>
			public FieldASiUnix(
				ZipExtraField owner,
				int permissions, int uid, int gid,
				int sizeDev, string symlink)
				: this(owner, (ushort)(18 + owner._fileHeader.Encoding.GetByteCount(symlink)))
			{
				//check length
				if (owner._fileHeader.Encoding.GetByteCount(symlink) + 18 > ushort.MaxValue)
				{
					throw new ZipException("Cannot perform operation. Symlink path is too long.", ArchiveProblemType.OperationFailure);
				}

				// set values
				Permissions = (ushort)permissions;
				Uid = (ushort)uid;
				Gid = (ushort)gid;
				SizeDev = (uint)sizeDev;
				Symlink = symlink;
			}

			/// <summary>
			/// Direct constructor.
			/// </summary>
			/// <param name="owner">Owning extra field.</param>
			/// <param name="offset">Offset in the extra field.</param>
			/// <param name="length">Length of the value in the extra field.</param>
			/// <param name="maxLength">Maximum length; used for possibility of malformed record that should be repaired.</param>
			public FieldASiUnix(
				ZipExtraField owner,
				ref int offset,
				ushort length,
				int maxLength)
				: base(
					owner,
					offset - 4,
					(ushort)(length + 4),
					false)
			{
				var initOffset = offset; //for CRC
				var data = owner._data;

				_crc = DataHelper.ReadUInt32(data, ref offset);
				Permissions = DataHelper.ReadUInt16(data, ref offset);
				SizeDev = DataHelper.ReadUInt32(data, ref offset);
				Uid = DataHelper.ReadUInt16(data, ref offset);
				Gid = DataHelper.ReadUInt16(data, ref offset);
				
				// possibility of malformed repairable write
				// - some middlewares bad write this field with CRC included in wrong place
				//   the CRC is then usually placed into next 4 bytes

				var crcInMiddle = (length + 4 == maxLength) ? true : (length + 4 > maxLength - 4) ? false : true;
				var shortField = length < 14;

				// A block shorter than the 14 fixed bytes is only accepted when the next four
				// bytes can be counted as part of it; both the local length and the stored Length
				// grow by 4 so that a later WriteData copies the extended span.
				if (shortField)
				{
					if (!crcInMiddle) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					length += 4;
					this.Length += 4;
				}

				// compute crc
				var checksum = new Crc32();
				// The checksum covers everything after the stored CRC, meaning the fixed fields
				// plus any link target; the first four bytes of the block are the CRC itself.
				checksum.Process(data, initOffset + 4, length - 4);

				// If the plain checksum does not match, the four bytes after the block are added
				// to the same running checksum and tried once more. A match then extends the field
				// by 4 bytes; a second mismatch is treated as corruption.
				if (_crc != ~checksum.Checksum)
				{
					if (!shortField && crcInMiddle)
					{
						checksum.Process(data, initOffset + length, 4);
					}
					if (_crc != ~checksum.Checksum)
					{
						throw new ZipException("Invalid or corrupted ZIP archive. CRC-32 check of the ASi Unix Extra Field failed.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
					}
					length += 4;
					this.Length += 4;
				}

				// longer than static ASi Unix Extra Field - is symlink?
				if (length > 14) Symlink = StreamHelper.ReadString(data, ref offset, length - 14, owner._fileHeader.Encoding);
				else Symlink = string.Empty;
			}
			#endregion

			#region Overrides
			/// <summary>
			/// Writes changed extra field to data (changed == true).
			/// </summary>
			/// <param name="data">Array for extra fields.</param>
			/// <param name="offset">Offset where the writing starts.</param>
			public override void WriteChangedData(byte[] data, ref int offset)
			{
				this.Offset = offset;

				DataHelper.WriteUInt16(IdASiUnix, data, ref offset);
				DataHelper.WriteUInt16((ushort)(Length - 4), data, ref offset);
				
				// Space for the CRC is skipped here and filled in at the end, because the CRC
				// depends on the content that follows it.
				offset += 4;
				var contentOffset = offset;

				DataHelper.WriteUInt16(Permissions, data, ref offset);
				DataHelper.WriteUInt32(SizeDev, data, ref offset);
				DataHelper.WriteUInt16(Uid, data, ref offset);
				DataHelper.WriteUInt16(Gid, data, ref offset);

				if (Symlink.Length > 0)
				{
					// The link target is encoded with the header's encoding. Length was set from
					// the same encoded byte count, so the written bytes match Length.
					var symlink = _owner._fileHeader.Encoding.GetBytes(Symlink);
					Array.Copy(symlink, 0, data, offset, symlink.Length);
					offset += symlink.Length;
				}

				// compute crc
				var checksum = new Crc32();
				checksum.Process(data, contentOffset, offset - contentOffset);
				_crc = ~checksum.Checksum;

				// Moves back to the skipped slot so the CRC goes in front of the content it
				// covers; offset itself is left at the end of the field.
				contentOffset -= 4;
				DataHelper.WriteUInt32(_crc, data, ref contentOffset);

				Changed = false;
			}
			#endregion
		}
		#endregion

		#region Fields
		private IZipFileHeader _fileHeader;

		private byte[] _data;
		private ushort _length;
		private bool _changed;

		private List<FieldUnknown> _unknownFields;
		private Field[] _knownFields;
		#endregion

		#region Properties
		/// <summary>
		/// Gets encryption field Extra Field.
		/// </summary>
		public FieldEncryption Encryption
		{
			get { return _knownFields[0] as FieldEncryption; }
			set { _knownFields[0] = value; }
		}

		/// <summary>
		/// Gets NTFS Extra Field.
		/// </summary>
		public FieldNtfs Ntfs
		{
			get { return _knownFields[1] as FieldNtfs; }
			set { _knownFields[1] = value; }
		}

		/// <summary>
		/// Gets Zip64 Extra Field.
		/// </summary>
		public FieldZip64 Zip64
		{
			get { return _knownFields[2] as FieldZip64; }
			set { _knownFields[2] = value; }
		}

		/// <summary>
		/// Gets ASi Unix Extra Field.
		/// </summary>
		public FieldASiUnix ASiUnix
		{
			get { return _knownFields[3] as FieldASiUnix; }
			set { _knownFields[3] = value; }
		}

		/// <summary>
		/// Gets Rebex Extra Field.
		/// </summary>
		public FieldRebex Rebex
		{
			get { return _knownFields[4] as FieldRebex; }
			set { _knownFields[4] = value; }
		}

		/// <summary>
		/// Gets strong encryption Extra Field.
		/// </summary>
		public FieldStrongEncryption StrongEncryption
		{
			get { return _knownFields[5] as FieldStrongEncryption; }
			set { _knownFields[5] = value; }
		}

		/// <summary>
		/// Gets the total length of extra field.
		/// </summary>
		public ushort Length { get { return _length; } }
		#endregion

		#region Constructors
		/// <summary>
		/// Each field class holds a reference to this owner and updates _length and _changed on it
		/// directly.
		/// </summary>
		private ZipExtraField(IZipFileHeader fileHeader, ushort length)
		{
			this._fileHeader = fileHeader;
			this._length = length;
			this._data = new byte[length];
			this._unknownFields = new List<FieldUnknown>();
			this._knownFields = new Field[6];
		}

		public ZipExtraField(IZipFileHeader fileHeader)
			: this(fileHeader, 0)
		{
		}

		public ZipExtraField(
			IZipFileHeader fileHeader,
			LittleEndianStream stream,
			ushort length)
			: this(fileHeader, length)
		{
			if (length == 0) return;
			stream.ReadFull(_data, 0, length);

			int offset = 0;
			while (offset < length)
			{
				if (offset + 4 > length)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}

				ushort sig = DataHelper.ReadUInt16(_data, ref offset);
				var blockLength = DataHelper.ReadUInt16(_data, ref offset);

				if (offset + blockLength > length)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Corrupted extra field in ZIP item header.", ArchiveProblemType.CorruptedArchive));
				}

				switch (sig)
				{
					case IdZip64: Zip64 = new FieldZip64(this, ref offset, blockLength); break;
					case IdNtfs: Ntfs = new FieldNtfs(this, ref offset, blockLength); break;
					case IdEncryption: Encryption = new FieldEncryption(this, ref offset, blockLength); break;
					case IdStrongEncryption: StrongEncryption = new FieldStrongEncryption(this, ref offset, blockLength); break;
					// The remaining byte count is passed so that an ASi Unix block may borrow the
					// four bytes that follow it.
					case IdASiUnix: ASiUnix = new FieldASiUnix(this, ref offset, blockLength, length - offset); break;
					case IdRebex:
						// rewind before the block header; so that the unknown field can restore it
						var oldOffset = offset;
						this.Rebex = new FieldRebex(this, ref offset, blockLength);
						if (!this.Rebex.IsValid)
						{
							this.Rebex = null;
							offset = oldOffset;
						}
						else
						{
							break; // rebex field ok
						}
						goto default;
					// Unknown blocks are kept in the order they were read and written back after
					// all known fields.
					default: _unknownFields.Add(new FieldUnknown(this, ref offset, blockLength)); break;
				}
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Prepares data field for all changes.
		/// </summary>
		private void PrepareData()
		{
			// Rebuilds the buffer only when something has changed; otherwise the bytes that were
			// read are returned as they are.
			if (this._changed)
			{
				this._changed = false;
			}
			else
			{
				return;
			}

			// The buffer size comes from _length, so every change in size must have been added to
			// _length before this point.
			var ms = new byte[this._length];
			int offset = 0;

			// write known fields
			for (int i = 0; i < this._knownFields.Length; i++)
			{
				if (this._knownFields[i] != null)
				{
					if (this._knownFields[i].Changed) this._knownFields[i].WriteChangedData(ms, ref offset);
					else this._knownFields[i].WriteData(ms, ref offset);
				}
			}

			// write unknown fields
			for (int i = 0; i < this._unknownFields.Count; i++)
			{
				this._unknownFields[i].WriteData(ms, ref offset);
			}

			this._data = ms;
		}

		/// <summary>
		/// Gets byte array of all extra fields.
		/// </summary>
		/// <returns>Extra data.</returns>
		public byte[] GetData()
		{
			PrepareData();
			return _data;
		}

		/// <summary>
		/// Writes the extra fields to the output stream.
		/// </summary>
		/// <param name="stream">Output stream.</param>
		public void WriteToStream(LittleEndianStream stream)
		{
			PrepareData();
			stream.Write(_data, 0, _data.Length);
		}

		/// <summary>
		/// Creates a new extra data object derived from the object's content. Not all values are derived,
		/// only values are derived that are contained in central directory header.
		/// </summary>
		/// <param name="forFileHeader">A new header for whom the extra field is created.</param>
		/// <param name="useRebexExtraField">Specifies whether to create Rebex Extra Field
		/// (for reservation of space for Zip64 extended fields).</param>
		/// <returns>New extra field.</returns>
		public ZipExtraField ToLocalHeaderExtraField(IZipFileHeader forFileHeader, bool useRebexExtraField)
		{
			var result = new ZipExtraField(forFileHeader);

			if (Zip64 != null)
			{
				result.Zip64 = Zip64.ToLocalHeaderExtraField(result);
				if (result.Zip64 != null)
				{
					result._length += result.Zip64.Length;
					result._changed = true;
				}
			}
			if (Encryption != null)
			{
				// A separate encryption field owned by the new header is created with the same
				// values.
				result.Encryption = new FieldEncryption(
					result, Encryption.Algorithm, Encryption.Version, Encryption.Method);
				result._length += result.Encryption.Length;
				result._changed = true;
			}

			if (useRebexExtraField)
			{
				// Reserves space in the local header so a Zip64 field can later take its place
				// without moving the file data.
				result.Rebex = FieldRebex.CreateSpaceForZip64(result);
				result._length += result.Rebex.Length;

				result._changed = true;
			}
			return result;
		}

		/// <summary>
		/// Moves pointer of the encryption extra field from an object to this object.
		/// </summary>
		/// <param name="fromField">Object containing the field.</param>
		public void SetEncryption(ZipExtraField fromField)
		{
			// remove original encryption extra field
			if (this.Encryption != null)
			{
				// The length of the old field is removed before the new one is added, so _length
				// matches the fields actually present.
				this._length -= this.Encryption.Length;
			}
			this.Encryption = null;

			// set new encryption extra field
			if (fromField.Encryption != null)
			{
				var setFrom = fromField.Encryption;
				this.Encryption = new FieldEncryption(this,
					setFrom.Algorithm, setFrom.Version, setFrom.Method);
				this._length += this.Encryption.Length;
			}

			this._changed = true;
		}

		/// <summary>
		/// Creates new Extra Field NTFS in the field with standard date values.
		/// </summary>
		public void CreateNtfs()
		{
			this.Ntfs = new FieldNtfs(this);
			this._length += this.Ntfs.Length;
			this._changed = true;
		}

		/// <summary>
		/// Creates new Extra Field Zip64 in the field.
		/// </summary>
		public void CreateZip64()
		{
			this.Zip64 = new FieldZip64(this);
			this._length += this.Zip64.Length;
			this._changed = true;
		}

		/// <summary>
		/// Creates space for Zip 64 in the extra fields.
		/// </summary>
		public void CreateSpaceForZip64()
		{
			this.Rebex = FieldRebex.CreateSpaceForZip64(this);
			this._length += Rebex.Length;
			this._changed = true;
		}

		/// <summary>
		/// Removes Rebex Extra Field.
		/// </summary>
		public void RemoveRebex()
		{
			// Rebex must not be null here, because its Length is read first.
			this._length -= Rebex.Length;
			this.Rebex = null;
			this._changed = true;
		}

		/// <summary>
		/// Creates encryption extra field in the field.
		/// </summary>
		public void CreateEncryption(EncryptionAlgorithm algorithm, int version, CompressionMethod method)
		{
			// Zip 2.0 encryption needs no extra field.
			if (algorithm == EncryptionAlgorithm.Zip20) return;

			this.Encryption = new FieldEncryption(this, algorithm, version, method);
			this._length += Encryption.Length;
			this._changed = true;
		}
		#endregion
	}
}
