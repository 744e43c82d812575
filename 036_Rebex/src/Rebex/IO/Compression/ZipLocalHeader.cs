/*
 * Models the local file header that precedes one ZIP entry's data, together with any data
 * descriptor after that data, and keeps it in line with the entry's central directory values held
 * by the owner. Load reads a header from the archive stream and checks bounds, the signature and,
 * as the options select, CRC and sizes. Fill instead builds a header from the owner, but only one
 * that has not yet been loaded or filled. SetName, PrepareUpdate, UpdateSizes, ApplyExtraFields
 * and the time setters change the in-memory fields. Write, WriteAt and WriteDataDescriptor then
 * put them back into the stream and refuse to write when the header would not end where its data
 * starts.
 */
using nsvxs = idwzl.IZipHeader;
using wubco = bovsh.hgpki;
using zxqru = bovsh.wfvvc;
using yurvf = gxmkg.yurvf;
using ZipExtraFieldList = gxmkg.ZipExtraFieldList;
using mmxzw = gxmkg.mmxzw;
using System;
using System.Text;

using Rebex.IO.Compression;

namespace Rebex.IO.Compression
{
	// Local file header provider

	// Multithreading: Not thread-safe.

	internal class ZipLocalHeader : nsvxs
	{
		public const uint Signature = 0x04034B50;
		/// <summary>
		/// 4 signature + 1 version + 1 host + 2 flags + 2 method + 4 DOS time + 4 CRC + 4 + 4 sizes
		/// + 2 name length + 2 extra length = 30 bytes.
		/// </summary>
		public const uint FixedLength = 30;
		wubco version; HostSystem hostSystem;
		zxqru flags; CompressionMethod method;
		uint dosTime; uint crc32;
		long compressedLength; long uncompressedLength;
		ushort nameLength; ushort extraLength;
		byte[] nameBytes;
		ZipExtraFieldList extraFields;
		DataDescriptor dataDescriptor;
		yurvf item;
		/// <summary>
		/// offset is where the header is now and length is its size as last loaded, filled or
		/// written, while OriginalOffset stays at the position given by the central directory.
		/// </summary>
		long offset; uint length;
		bool dirty; public long OriginalOffset;

		public ZipArchive Archive { get { return item.Archive; } }
		public long DataAndDescriptorLength { get { return compressedLength + dataDescriptor.Length; } }

		public long Offset { get { return offset; } }
		public uint Length { get { return length; } }

		/// <summary>
		/// TotalLength uses the stored header length, whereas the Computed members use FixedLength
		/// plus the current name and extra sizes; they differ once either size changes before a
		/// rewrite.
		/// </summary>
		public long TotalLength { get { return length + compressedLength + dataDescriptor.Length; } }

		public uint ComputedLength { get { return FixedLength + nameLength + extraLength; } }

		public long ComputedTotalLength { get { return ComputedLength + compressedLength + dataDescriptor.Length; } }

		/// <summary>
		/// For offset 1000, length 58 and compressed size 500, the data runs from 1058 to 1558, and
		/// End adds the descriptor length to that.
		/// </summary>
		public long DataStart { get { return offset + length; } }
		public long DataEnd { get { return offset + length + compressedLength; } }
		public long End { get { return offset + length + compressedLength + dataDescriptor.Length; } }

		public long ComputedDataStart { get { return OriginalOffset + ComputedLength; } }

		public long ComputedDataPosition { get { return OriginalOffset + ComputedLength; } }
		public long ComputedEnd { get { return OriginalOffset + ComputedLength + compressedLength + dataDescriptor.Length; } }
		/// <summary>
		/// True once WriteAt has moved the header, or when its stored length no longer matches the
		/// current name and extra sizes.
		/// </summary>
		public bool IsRelocated { get { return offset != OriginalOffset || !(length == ComputedLength); } }
		public bool IsDirty { get { return dirty; } }

		bool HasZip64Extra { get { return extraFields != null && extraFields.Zip64Field != null; } }

		/// <summary>
		/// When the Zip64 extra field carries the size, the 32-bit field is written as
		/// uint.MaxValue, which tells readers to use the Zip64 value; otherwise the size is
		/// truncated to 32 bits.
		/// </summary>
		uint CompressedLengthField { get { return HasZip64Extra && extraFields.Zip64Field.CompressedSize != null ? uint.MaxValue : (uint)compressedLength; } }
		uint UncompressedLengthField { get { return HasZip64Extra && extraFields.Zip64Field.UncompressedSize != null ? uint.MaxValue : (uint)uncompressedLength; } }

		public long CompressedLength { get { return compressedLength; } }
		public long UncompressedLength { get { return uncompressedLength; } }

		public ushort NameLength { get { return nameLength; } }
		public zxqru Flags { get { return flags; } }
		public Encoding Encoding { get { return item.nwvzm; } }

		#region Public API

		public void SetName(byte[] name, ushort nameSize)
		{
			// For a stored item, a name of a different length is ignored so the header size cannot
			// change.
			if (item.IsStored && nameSize != nameLength) return;

			nameBytes = name; nameLength = nameSize; dirty = true;
		}

		internal byte[] GetNameBytes() { return nameBytes; }

		public bool PrepareUpdate()
		{
			// Only the byte length is compared, so a new path with the same length is not picked
			// up here.
			if (nameLength != item.PathLength)
			{
				nameBytes = item.PathBytes; nameLength = item.PathLength;
				dirty = true;
			}
			if (IsRelocated)
			{
				// Clear Data Descriptor flag if set
				if ((flags & zxqru.gmifk) != 0 && item.Encryption != EncryptionAlgorithm.Zip20)
				{
					// XOR clears the flag because it was just tested as set. The empty descriptor
					// has Length 0, so End no longer counts a descriptor and WriteDataDescriptor
					// writes nothing. Zip20-encrypted items keep the flag.
					flags ^= zxqru.gmifk; dataDescriptor = new DataDescriptor();
					dirty = true;
				}

				// Old Zip64 extra block erasing
				if (extraFields.PaddingField != null)
				{
					// The padding is subtracted from extraLength so that ComputedLength shrinks by
					// the same amount and WriteHeader's length checks still hold.
					extraLength -= extraFields.PaddingField.Length;
					extraFields.RemovePaddingField();
					dirty = true;
				}
			}

			return dirty;
		}

		public void UpdateModifiedTime(DateTime time, uint dosDateTime)
		{
			// The NTFS value is replaced only when the field already holds a last-modified time;
			// the DOS time is always updated.
			if (extraFields.NtfsField != null && extraFields.NtfsField.HasLastModified)
				extraFields.NtfsField.LastModified = time;

			dosTime = dosDateTime; dirty = true;
		}

		public void UpdateLastWriteTime(DateTime? time)
		{
			// Changes the NTFS last-access value only when the field already has one; otherwise
			// the header stays clean.
			if (extraFields.NtfsField != null && extraFields.NtfsField.HasLastAccess)
			{
				extraFields.NtfsField.LastAccess = time;
				dirty = true;
			}
		}

		public void UpdateOtherTime(DateTime? time)
		{
			if (extraFields.NtfsField != null && extraFields.NtfsField.HasCreation)
			{
				extraFields.NtfsField.Creation = time;
				dirty = true;
			}
		}

		public ZipLocalHeader(yurvf owner)
		{
			item = owner;
			// Both positions start at the archive start plus the offset recorded in the central
			// directory, so IsRelocated stays false until WriteAt moves the header.
			offset = OriginalOffset = owner.ArchiveDirectory.EndRecord.ArchiveStart + owner.LocalHeaderOffset;
		}

		public void Detach()
		{
			// After this, every member that reads item, including Load, the writers, Archive and
			// ToString, throws NullReferenceException.
			item = null;
		}

		public void Load(long limit, bool restorePosition = true)
		{
			mmxzw stream = item.ArchiveDirectory.ArchiveStream;
			long position = stream.Position;

			try
			{
				stream.Seek(offset, System.IO.SeekOrigin.Begin);
				// Every read is checked against limit before it happens: first the 30-byte fixed
				// part, then the name, then the extra data.
				if (stream.Position + FixedLength > limit)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException(
						"Local file header refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive, item.Path, null));

				if (stream.ReadUInt32() != Signature)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException(
						"Offset to a local file header refers to an invalid position.", ArchiveProblemType.CorruptedArchive, item.Path, null));

				version = (wubco)stream.ReadByte(); hostSystem = (HostSystem)stream.ReadByte();
				flags = (zxqru)stream.ReadUInt16(); method = (CompressionMethod)stream.ReadUInt16();
				dosTime = stream.ReadUInt32();
				crc32 = stream.ReadUInt32();
				compressedLength = stream.ReadUInt32();
				uncompressedLength = stream.ReadUInt32();
				nameLength = stream.ReadUInt16(); extraLength = stream.ReadUInt16();

				if (stream.Position + nameLength > limit) throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("File name length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive, item.Path, null));

				nameBytes = new byte[nameLength];
				stream.ReadFully(nameBytes, 0, nameLength);

				if (stream.Position + extraLength > limit) throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("Extra field length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive, item.Path, null));

				extraFields = new ZipExtraFieldList(this, stream, extraLength);

				// Flag bit 3 means the real CRC and sizes follow the data. The descriptor is found
				// by skipping the compressed size taken from the central directory, and its values
				// replace those just read.
				if (((ushort)flags & 8) > 0)
				{
					dataDescriptor = new DataDescriptor(stream, extraFields.Zip64Field != null, item.ExtraFields != null && item.ExtraFields.Zip64Field != null, item.CompressedLength, limit);

					crc32 = dataDescriptor.Crc32;
					compressedLength = dataDescriptor.CompressedLength;
					uncompressedLength = dataDescriptor.UncompressedLength;
				}
				else
				{
					dataDescriptor = new DataDescriptor();
					// Without a descriptor, Zip64 extra values replace whichever 32-bit sizes they
					// carry.
					if (extraFields.Zip64Field != null)
					{
						if (extraFields.Zip64Field.CompressedSize != null)
							compressedLength = extraFields.Zip64Field.CompressedSize.Value;
						if (extraFields.Zip64Field.UncompressedSize != null)
							uncompressedLength = extraFields.Zip64Field.UncompressedSize.Value;
					}
				}

				// Each enabled check compares the local value with the central directory value
				// held by item and throws on any mismatch.
				ZipLocalHeaderVerificationModes checks = item.Archive.Options.LocalHeaderVerification;

				if ((checks & ZipLocalHeaderVerificationModes.Crc) != 0 && crc32 != item.Crc)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException(
						"CRC32 differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, item.Path, null));

				if ((checks & ZipLocalHeaderVerificationModes.CompressedLength) != 0 && compressedLength != item.CompressedLength)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException(
						"Compressed length differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, item.Path, null));

				if ((checks & ZipLocalHeaderVerificationModes.UncompressedLength) != 0 && uncompressedLength != item.UncompressedLength)
					throw new ZipException(
						"Uncompressed length differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, item.Path, null);

				// From here length is non-zero, so Fill will refuse this header; an 8-byte name
				// with 20 bytes of extra data gives 30+8+20 = 58.
				length = ComputedLength;
			}
			finally
			{
				// With restorePosition false, the stream stays where parsing stopped, after the
				// extra data or after the descriptor.
				if (restorePosition)
					stream.Seek(position, System.IO.SeekOrigin.Begin);
			}
		}

		public void Fill(bool zip64)
		{
			// A non-zero length means Load or Fill has already run on this header.
			if (length != 0) throw new ZipException("Cannot perform operation. Header is already filled.", ArchiveProblemType.InternalError);

			version = item.VersionNeeded;
			hostSystem = item.TargetSystem;
			flags = item.Flags;
			method = item.HeaderCompressionMethod;
			dosTime = item.DosDateTime;
			nameBytes = item.PathBytes; nameLength = item.PathLength;
			extraFields = item.ExtraFields.Copy(this, zip64);
			// extraLength is taken from the copy so that ComputedLength matches the bytes
			// WriteHeader will emit.
			extraLength = extraFields.TotalLength;
			dataDescriptor = new DataDescriptor();
			length = ComputedLength;
			dirty = true;
		}

		public void UpdateSizes()
		{
			crc32 = item.Crc;
			compressedLength = item.CompressedLength;
			uncompressedLength = item.UncompressedLength;

			if (extraFields.Zip64Field != null)
			{
				extraFields.Zip64Field.CompressedSize = item.CompressedLength;
				extraFields.Zip64Field.UncompressedSize = item.UncompressedLength;
			}
			else if (item.CompressedLength >= uint.MaxValue || item.UncompressedLength >= uint.MaxValue)
			{
				// File has small size, no Zip64 extra block present yet
				// but now needs it: erase old and insert new

				if (extraFields.PaddingField == null || extraFields.PaddingField.Length != 20)
					throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);

				// Sizes of uint.MaxValue or more need a Zip64 field. With no Zip64 field present,
				// one is added only by replacing a 20-byte padding field. The check below confirms
				// that the extra total, and so the header size and data start, did not change.
				extraFields.RemovePaddingField();
				extraFields.AddZip64Field();
				extraFields.Zip64Field.CompressedSize = item.CompressedLength;
				extraFields.Zip64Field.UncompressedSize = item.UncompressedLength;
				version = item.VersionNeeded;
				hostSystem = item.TargetSystem;
				
				if (extraLength != extraFields.TotalLength) 
					throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			}

			// With the gmifk flag set, a descriptor is built from the final values; its Length of
			// 16 or 24 bytes lets WriteDataDescriptor emit it.
			if ((flags & zxqru.gmifk) != 0)
				dataDescriptor = new DataDescriptor(extraFields.Zip64Field != null, crc32, compressedLength, uncompressedLength);
		}

		public void WriteDataDescriptor()
		{
			// Headers without a descriptor have Length 0, so nothing is written for them.
			if (dataDescriptor.Length <= 0) return;

			// DataEnd puts the descriptor right after the compressed data, so offset, length and
			// compressedLength must already be final.
			item.ArchiveDirectory.ArchiveStream.Seek(DataEnd, System.IO.SeekOrigin.Begin);
			dataDescriptor.Write(Archive.ArchiveStream);

			if (Archive.IsLogEnabled(LogLevel.Debug))
				Archive.LogFormat(LogLevel.Debug,
					"Data descriptor written (name={0}; pos={1}; len={2})."
					, item.PathForLog(), DataEnd, Archive.ArchiveStream.Position - DataEnd);
		}

		public void Write()
		{
			// An in-place rewrite is allowed only when the current sizes give the same header
			// size, so the data that follows is not overwritten.
			if (length != ComputedLength)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			Archive.ArchiveStream.Seek(offset, System.IO.SeekOrigin.Begin);
			WriteHeader();
		}

		public void WriteAt(long newOffset, long dataStart)
		{
			// The header must end exactly where its data starts: for newOffset 1000 with an 8-byte
			// name and 20 bytes of extra data, dataStart must be 1058.
			if (newOffset + ComputedLength != dataStart)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			// These are set before writing because WriteHeader checks the stream position against
			// offset and the end position against offset plus length.
			offset = newOffset;
			length = ComputedLength;
			Archive.ArchiveStream.Seek(newOffset, System.IO.SeekOrigin.Begin);
			WriteHeader();
		}

		void WriteHeader()
		{
			if (offset != Archive.ArchiveStream.Position)
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ArchiveProblemType.InternalError);

			if (nameLength != nameBytes.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);

			if (extraLength != extraFields.TotalLength)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);

			mmxzw stream = Archive.ArchiveStream;

			stream.WriteUInt32(Signature);
			stream.WriteByte((byte)version); stream.WriteByte((byte)hostSystem);
			stream.WriteUInt16((ushort)flags); stream.WriteUInt16((ushort)method);
			stream.WriteUInt32(dosTime);

			// When flag bit 3 says a descriptor follows, the CRC and both sizes in the header are
			// written as zero.
			if (((ushort)flags & 8) > 0)
			{
				// Has Data descriptor = must write zeroes instead
				stream.WriteUInt32(0); stream.WriteUInt32(0); stream.WriteUInt32(0);
			}
			else
			{
				stream.WriteUInt32(crc32);
				stream.WriteUInt32(CompressedLengthField);
				stream.WriteUInt32(UncompressedLengthField);
			}

			stream.WriteUInt16(nameLength);
			stream.WriteUInt16(extraLength);
			stream.Write(nameBytes, 0, nameLength);
			
			if (extraLength > 0)
				extraFields.WriteTo(stream);

			dirty = false; // Header no longer requires updating

			if (offset + length != Archive.ArchiveStream.Position)
				throw new ZipException("Corrupted header. Unexpected stream position after writing Local file header.", ArchiveProblemType.InternalError);

			if (Archive.IsLogEnabled(LogLevel.Debug))
				Archive.LogFormat(LogLevel.Debug,
					"Local file header written (name={0}; pos={1}; len={2}; data-start={3}; data-end={4}; CD-offset={5})."
					, item.PathForLog(), offset, length, DataStart, DataEnd, item.LocalHeaderOffset);
		}

		public override string ToString()
		{
			return item.Path;
		}

		#endregion

		#region nsvxs API implementation

		bool nsvxs.IsCentralDirectoryHeader { get { return false; } }
		uint nsvxs.CompressedLength32 { get { return CompressedLengthField; } }
		uint nsvxs.UncompressedLength32 { get { return UncompressedLengthField; } }
		/// <summary>
		/// A local header carries no offset or disk-number fields, so these members throw.
		/// </summary>
		uint nsvxs.LocalHeaderOffset32 { get { throw new ZipException("Cannot perform operation. Local header offset is not present.", 
							   ArchiveProblemType.InternalError); } }
		ushort nsvxs.DiskNumber { get { throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError); } }

		System.Text.Encoding nsvxs.NameEncoding => Encoding;
		public void ApplyExtraFields(ZipExtraFieldList extra)
		{
			if (length != ComputedLength)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			// Zip20 encryption adds the gmifk flag, and the hbccp flag is added for every item.
			if (item.Encryption == EncryptionAlgorithm.Zip20)
				flags |= zxqru.gmifk;
			flags |= zxqru.hbccp;

			method = item.HeaderCompressionMethod;
			// Only the AES field is copied from the given list. extraLength and length are then
			// recomputed, so DataStart and End shift by any change in the extra data's size.
			extraFields.CopyAesFieldFrom(extra);
			extraLength = extraFields.TotalLength;
			length = ComputedLength;
		}

		#endregion
	}
}
