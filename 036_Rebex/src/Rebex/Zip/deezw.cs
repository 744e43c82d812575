/*
 * Reads, rebuilds and writes the local file header of one ZIP entry, plus the data descriptor that
 * can follow the entry's compressed data. A ZipEntryHeader is created from a central-directory
 * ZipHeader and finds its local header at the directory's base offset plus the entry's relative
 * offset. It is then filled in one of two ways: Read parses it from the input stream, checking
 * bounds and comparing CRC and lengths with the central record, or Fill copies the fields for a
 * new entry. Setters and Update change fields and set the modified flag. UpdateSizes takes the
 * final sizes once the data is written, and Write or WriteAt serialize the header;
 * WriteDataDescriptor emits the trailing descriptor. ZipDataDescriptor parses descriptors whose
 * layout varies, working out the form from how many bytes remain.
 */
using System;
using System.IO;
using System.Text;

namespace Rebex.Zip
{
	internal class ZipEntryHeader : IZipLocalHeader
	{
		public const uint Signature = 0x04034B50;
		/// <summary>
		/// 30 bytes: the 4-byte signature, five 16-bit fields and four 32-bit fields, before the
		/// variable path and extra field.
		/// </summary>
		public const uint FixedLength = 30;

		private ZipVersion versionNeeded;

		private ZipFlags flags;

		private ZipCompressionMethod compressionMethod;

		private uint dosDateTime;

		private uint crc32;

		private long compressedLength;

		private long uncompressedLength;

		private ushort pathLength;

		private ushort extraFieldLength;

		private byte[] path;

		private ExtraFieldCollection extraFields;

		private ZipDataDescriptor dataDescriptor;

		private ZipHeader header;

		/// <summary>
		/// Current position of the header; WriteAt can move it, while OriginalOffset keeps where it
		/// was read from.
		/// </summary>
		private long offset;

		/// <summary>
		/// Header length as read, filled or last placed; zero until Read or Fill runs, and Fill
		/// relies on that zero to detect a second call.
		/// </summary>
		private uint headerLength;

		private bool modified;

		public long OriginalOffset;

		public ZipArchiveCore Archive
		{
			get { return header.Archive; }
		}

		public long DataLength
		{
			// A default ZipDataDescriptor has Length 0, so entries without a descriptor add
			// nothing here.
			get { return compressedLength + dataDescriptor.Length; }
		}

		public long Offset
		{
			get { return offset; }
		}

		public uint HeaderLength
		{
			get { return headerLength; }
		}

		public long TotalLength
		{
			get { return headerLength + compressedLength + dataDescriptor.Length; }
		}

		public uint ComputedHeaderLength
		{
			// Example: an 8-byte path and a 20-byte extra field give 30 + 8 + 20 = 58.
			get { return FixedLength + pathLength + extraFieldLength; }
		}

		public long ComputedTotalLength
		{
			get { return ComputedHeaderLength + compressedLength + dataDescriptor.Length; }
		}

		public long DataStart
		{
			get { return offset + headerLength; }
		}

		public long DataEnd
		{
			get { return offset + headerLength + compressedLength; }
		}

		public long End
		{
			get { return offset + headerLength + compressedLength + dataDescriptor.Length; }
		}

		public long OriginalDataStart
		{
			get { return OriginalOffset + ComputedHeaderLength; }
		}

		public long OriginalDataPosition
		{
			get { return OriginalOffset + ComputedHeaderLength; }
		}

		public long OriginalEnd
		{
			get { return OriginalOffset + ComputedHeaderLength + compressedLength + dataDescriptor.Length; }
		}

		public bool NeedsRewrite
		{
			// True when the header has moved or its current fields no longer fit the recorded
			// length, for example after a path of a different length was set.
			get { return offset != OriginalOffset || !(headerLength == ComputedHeaderLength); }
		}

		public bool IsModified
		{
			get { return modified; }
		}

		private bool HasZip64
		{
			get
			{
				return extraFields != null && extraFields.Zip64 != null;
			}
		}

		private uint CompressedLength32
		{
			get
			{
				// When the Zip64 extra field carries the compressed size, the 32-bit slot holds
				// uint.MaxValue as a marker; otherwise the cast keeps only the low 32 bits.
				return (!HasZip64 || !extraFields.Zip64.CompressedLength.HasValue) ? (uint)compressedLength : uint.MaxValue;
			}
		}

		private uint UncompressedLength32
		{
			get
			{
				return (!HasZip64 || !extraFields.Zip64.UncompressedLength.HasValue) ? (uint)uncompressedLength : uint.MaxValue;
			}
		}

		public long CompressedLength { get { return compressedLength; } }
		public long UncompressedLength { get { return uncompressedLength; } }
		public ushort PathLength { get { return pathLength; } }
		public ZipFlags Flags { get { return flags; } }
		public Encoding Encoding { get { return header.Encoding; } }

		public void SetPath(byte[] path, ushort length)
		{
			// In fixed-length mode a path of a different length is ignored without error, so the
			// data after the header never has to move.
			if (header.KeepsHeaderLength && length != pathLength)
				return;

			this.path = path;
			pathLength = length;
			modified = true;
		}

		internal byte[] GetPath()
		{
			return path;
		}

		public bool Update()
		{
			// Only the lengths are compared, so a central path of the same length is not adopted
			// here.
			if (pathLength != header.PathLength)
			{
				path = header.PathBytes;
				pathLength = header.PathLength;
				modified = true;
			}

			if (NeedsRewrite)
			{
				// A header that is rewritten anyway drops its descriptor unless the mode demands
				// one; the flag is known to be set, so the XOR clears it, and the empty descriptor
				// makes TotalLength shrink by its size.
				if ((flags & ZipFlags.DataDescriptor) != 0 && header.DataDescriptorMode != ZipDataDescriptorMode.Always)
				{
					// strip the data descriptor flag
					flags ^= ZipFlags.DataDescriptor;

					dataDescriptor = new ZipDataDescriptor();
					modified = true;
				}

				// The padding bytes are subtracted so extraFieldLength stays equal to
				// extraFields.Length, which WriteHeader checks.
				if (extraFields.Padding != null)
				{
					extraFieldLength -= extraFields.Padding.Length;
					extraFields.RemovePadding();
					modified = true;
				}
			}

			return modified;
		}

		public void SetLastWriteTime(DateTime time, uint dosTime)
		{
			// The extended-time field is updated only when it already holds a last-write time; the
			// DOS value is always replaced.
			if (extraFields.TimeField != null && extraFields.TimeField.HasLastWriteTime)
				extraFields.TimeField.LastWriteTime = time;

			dosDateTime = dosTime;
			modified = true;
		}

		public void SetExtendedTime(DateTime? time)
		{
			if (extraFields.TimeField != null && extraFields.TimeField.HasExtendedTime)
			{
				extraFields.TimeField.LastAccessTime = time;
				modified = true;
			}
		}

		public void SetCreationTime(DateTime? time)
		{
			if (extraFields.TimeField != null && extraFields.TimeField.HasCreationTime)
			{
				extraFields.TimeField.CreationTime = time;
				modified = true;
			}
		}

		public ZipEntryHeader(ZipHeader header)
		{
			this.header = header;
			// The local header sits at the archive's base offset plus the relative offset from the
			// central record.
			offset = OriginalOffset = header.Directory.EndRecord.BaseOffset + header.RelativeOffset;
		}

		public void Detach()
		{
			// Members that go through header, such as Archive, Encoding, Read and Write, cannot be
			// used after this.
			header = null;
		}

		/// <summary>
		/// maxPosition bounds every read; because of the finally block the stream position is
		/// restored even when a check throws, unless restorePosition is false.
		/// </summary>
		public void Read(long maxPosition, bool restorePosition = true)
		{
			ZipStream stream = header.Directory.InputStream;
			long position = stream.Position;
			try
			{
				stream.Seek(offset, SeekOrigin.Begin);

				if (stream.Position + FixedLength > maxPosition)
				{
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Local file header refers beyond the valid position range.", ZipErrorType.InvalidArchive, header.Path, null));
				}

				if (Signature != stream.ReadUInt32())
				{
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Offset to a local file header refers to an invalid position.", ZipErrorType.InvalidArchive, header.Path, null));
				}

				versionNeeded = (ZipVersion)stream.ReadUInt16();
				flags = (ZipFlags)stream.ReadUInt16();
				compressionMethod = (ZipCompressionMethod)stream.ReadUInt16();

				dosDateTime = stream.ReadUInt32();
				crc32 = stream.ReadUInt32();
				// Only 32-bit sizes are read here; the Zip64 extra field or the data descriptor
				// can replace them below.
				compressedLength = stream.ReadUInt32();
				uncompressedLength = stream.ReadUInt32();
				pathLength = stream.ReadUInt16();
				extraFieldLength = stream.ReadUInt16();

				if (stream.Position + pathLength > maxPosition)
				{
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("File name length refers beyond the Local file header.", ZipErrorType.InvalidArchive, header.Path, null));
				}

				path = new byte[pathLength];
				stream.ReadFully(path, 0, pathLength);

				if (stream.Position + extraFieldLength > maxPosition)
				{
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Extra field length refers beyond the Local file header.", ZipErrorType.InvalidArchive, header.Path, null));
				}

				extraFields = new ExtraFieldCollection(this, stream, extraFieldLength);

				if ((flags & ZipFlags.DataDescriptor) != 0)
				{
					// With the descriptor flag the header's CRC and size fields may be zero, so
					// the values parsed after the data take their place; the central compressed
					// length is used to skip over the data.
					dataDescriptor = new ZipDataDescriptor(stream, extraFields.Zip64 != null, header.ExtraFields != null && header.ExtraFields.Zip64 != null, header.CompressedLength, maxPosition);
					crc32 = dataDescriptor.Crc32;
					compressedLength = dataDescriptor.CompressedLength;
					uncompressedLength = dataDescriptor.UncompressedLength;
				}
				else
				{
					dataDescriptor = new ZipDataDescriptor();

					if (extraFields.Zip64 != null)
					{
						if (extraFields.Zip64.CompressedLength.HasValue)
							compressedLength = extraFields.Zip64.CompressedLength.Value;

						if (extraFields.Zip64.UncompressedLength.HasValue)
							uncompressedLength = extraFields.Zip64.UncompressedLength.Value;
					}
				}

				// Each comparison with the central header runs only when its flag is set in the
				// archive options.
				ZipHeaderChecks checks = header.Archive.Options.Checks;
				if ((checks & ZipHeaderChecks.Crc32) != 0
					&& crc32 != header.Crc32)
				{
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("CRC32 differs for Local and Central file headers.", ZipErrorType.InvalidArchive, header.Path, null));
				}

				if ((checks & ZipHeaderChecks.CompressedLength) != 0
					&& compressedLength != header.CompressedLength)
				{
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException("Compressed length differs for Local and Central file headers.", ZipErrorType.InvalidArchive, header.Path, null));
				}

				if ((checks & ZipHeaderChecks.UncompressedLength) != 0
					&& uncompressedLength != header.UncompressedLength)
				{
					throw new ZipException("Uncompressed length differs for Local and Central file headers.", ZipErrorType.InvalidArchive, header.Path, null);
				}

				// Set only after every check has passed, so a failed Read leaves headerLength as
				// it was.
				headerLength = ComputedHeaderLength;
			}
			finally
			{
				if (restorePosition)
					stream.Seek(position, SeekOrigin.Begin);
			}
		}

		public void Fill(bool useZip64)
		{
			// A nonzero length means Read or Fill has already run on this header.
			if (headerLength != 0)
				throw new ZipException("Cannot perform operation. Header is already filled.", ZipErrorType.InvalidOperation);

			versionNeeded = header.VersionNeeded;
			flags = header.Flags;
			compressionMethod = header.CompressionMethod;
			dosDateTime = header.DosDateTime;
			path = header.PathBytes;
			pathLength = header.PathLength;
			// The cloned extra fields decide the extra length and, through ComputedHeaderLength,
			// the header length.
			extraFields = header.ExtraFields.CloneFor(this, useZip64);
			extraFieldLength = extraFields.Length;
			dataDescriptor = new ZipDataDescriptor();
			headerLength = ComputedHeaderLength;

			modified = true;
		}

		public void UpdateSizes()
		{
			// Takes the final CRC and sizes from the central header after the entry data has been
			// written.
			crc32 = header.Crc32;
			compressedLength = header.CompressedLength;
			uncompressedLength = header.UncompressedLength;
			if (extraFields.Zip64 != null)
			{
				extraFields.Zip64.CompressedLength = header.CompressedLength;
				extraFields.Zip64.UncompressedLength = header.UncompressedLength;
			}
			else if (header.CompressedLength >= uint.MaxValue || header.UncompressedLength >= uint.MaxValue)
			{
				// there is no place for file sizes in the header of an entry
				// larger than 4294967295 bytes -> we need to switch to Zip64
				// format
				if (extraFields.Padding == null || extraFields.Padding.Length != 20)
					throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ZipErrorType.InvalidOperation);

				// The 20 bytes of padding were reserved so that swapping them for a Zip64 field
				// leaves the extra length unchanged, which the check below confirms; the entry
				// data therefore does not move.
				extraFields.RemovePadding();
				extraFields.AddZip64();
				extraFields.Zip64.CompressedLength = header.CompressedLength;
				extraFields.Zip64.UncompressedLength = header.UncompressedLength;
				versionNeeded = header.VersionNeeded;
				if (extraFieldLength != extraFields.Length)
					throw new ZipException("Cannot perform operation. Unexpected extra field length.", ZipErrorType.InvalidOperation);
			}

			if ((flags & ZipFlags.DataDescriptor) != 0)
			{
				// Its Length is 24 bytes for Zip64 or 16 otherwise, counting the signature that
				// Write emits.
				dataDescriptor = new ZipDataDescriptor(extraFields.Zip64 != null, crc32, compressedLength, uncompressedLength);
			}
		}

		public void WriteDataDescriptor()
		{
			// Length 0 means the entry has no descriptor, so nothing is written.
			if (dataDescriptor.Length <= 0)
				return;

			header.Directory.InputStream.Seek(DataEnd, SeekOrigin.Begin);
			dataDescriptor.Write(Archive.Stream);

			if (Archive.IsLogging(LogLevel.Verbose))
			{
				Archive.Log(LogLevel.Verbose, "Data descriptor written (name={0}; pos={1}; len={2}).", new object[] { header.GetLogName(), DataEnd, Archive.Stream.Position - DataEnd });
			}
		}

		public void Write()
		{
			// An in-place rewrite is allowed only while the header keeps its recorded size;
			// otherwise the data would be overwritten or leave a gap.
			if (headerLength != ComputedHeaderLength)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ZipErrorType.InvalidOperation);

			Archive.Stream.Seek(offset, SeekOrigin.Begin);
			WriteHeader();
		}

		public void WriteAt(long newOffset, long dataStart)
		{
			// The header must end exactly where the data starts: for example, offset 100 with a
			// 58-byte header needs dataStart 158.
			if (newOffset + ComputedHeaderLength != dataStart)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ZipErrorType.InvalidOperation);

			offset = newOffset;
			headerLength = ComputedHeaderLength;
			Archive.Stream.Seek(newOffset, SeekOrigin.Begin);
			WriteHeader();
		}

		private void WriteHeader()
		{
			// The caller must already have positioned the stream at offset.
			if (offset != Archive.Stream.Position)
			{
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ZipErrorType.InvalidOperation);
			}

			if (pathLength != path.Length)
			{
				throw new ZipException("Cannot perform operation. Unexpected path length.", ZipErrorType.InvalidOperation);
			}

			if (extraFieldLength != extraFields.Length)
			{
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ZipErrorType.InvalidOperation);
			}

			ZipStream strm = Archive.Stream;
			strm.WriteUInt32(Signature);
			strm.WriteUInt16((ushort)versionNeeded);
			strm.WriteUInt16((ushort)flags);
			strm.WriteUInt16((ushort)compressionMethod);
			strm.WriteUInt32(dosDateTime);

			if ((flags & ZipFlags.DataDescriptor) != 0)
			{
				// we need to write zeros here
				strm.WriteUInt32(0);
				strm.WriteUInt32(0);
				strm.WriteUInt32(0);
			}
			else
			{
				// Real values are written here, with uint.MaxValue markers for any size held in
				// the Zip64 field.
				strm.WriteUInt32(crc32);
				strm.WriteUInt32(CompressedLength32);
				strm.WriteUInt32(UncompressedLength32);
			}

			strm.WriteUInt16(pathLength);
			strm.WriteUInt16(extraFieldLength);
			strm.Write(path, 0, pathLength);

			if (extraFieldLength > 0)
				extraFields.Write(strm);

			modified = false;

			// Catches a mismatch between the bytes extraFields.Write produced and the recorded
			// header length.
			if (offset + headerLength != Archive.Stream.Position)
			{
				throw new ZipException("Corrupted header. Unexpected stream position after writing Local file header.", ZipErrorType.InvalidOperation);
			}

			if (Archive.IsLogging(LogLevel.Verbose))
			{
				Archive.Log(LogLevel.Verbose, "Local file header written (name={0}; pos={1}; len={2}; data-start={3}; data-end={4}; CD-offset={5}).", new object[] { header.GetLogName(), offset, headerLength, DataStart, DataEnd, header.RelativeOffset });
			}
		}

		public override string ToString()
		{
			return header.Path;
		}

		bool IZipLocalHeader.IsCentral
		{
			get { return false; }
		}

		uint IZipLocalHeader.CompressedSize
		{
			get { return CompressedLength32; }
		}

		uint IZipLocalHeader.UncompressedSize
		{
			get { return UncompressedLength32; }
		}

		uint IZipLocalHeader.LocalHeaderOffset
		{
			// Local headers carry no offset or disk number, so these interface members throw.
			get { throw new ZipException("Cannot perform operation. Local header offset is not present.", ZipErrorType.InvalidOperation); }
		}

		ushort IZipLocalHeader.DiskNumber
		{
			get { throw new ZipException("Cannot perform operation. Disk number is not present.", ZipErrorType.InvalidOperation); }
		}

		public void SetEncryption(ExtraFieldCollection fields)
		{
			// After the merge headerLength is recomputed, so the new size takes effect and
			// NeedsRewrite then reports a change only when the offset differs.
			if (headerLength != ComputedHeaderLength)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ZipErrorType.InvalidOperation);

			if (header.DataDescriptorMode == ZipDataDescriptorMode.Always)
				flags |= ZipFlags.DataDescriptor;

			flags |= ZipFlags.Encrypted;
			compressionMethod = header.CompressionMethod;
			extraFields.Merge(fields);
			extraFieldLength = extraFields.Length;
			headerLength = ComputedHeaderLength;
		}
	}

	/// <summary>
	/// Holds the CRC and sizes stored after an entry's compressed data; Length counts its bytes,
	/// and 0 means there is no descriptor.
	/// </summary>
	internal class ZipDataDescriptor
	{
		public const uint Signature = 0x08074B50;
		private const int ShortLength = 12;
		private const int Zip64Length = 20;

		public readonly int Length;
		public readonly bool IsZip64;
		public readonly uint Crc32;
		public readonly long CompressedLength;
		public readonly long UncompressedLength;

		public ZipDataDescriptor()
		{
		}

		public ZipDataDescriptor(bool isZip64, uint crc32, long compressedLength, long uncompressedLength)
		{
			IsZip64 = isZip64;
			Crc32 = crc32;
			CompressedLength = compressedLength;
			UncompressedLength = uncompressedLength;
			// 4 signature + 4 CRC + 2×8 sizes = 24, or 4 + 4 + 2×4 = 16.
			Length = isZip64 ? 24 : 16;
		}

		public ZipDataDescriptor(ZipStream stream, bool localIsZip64, bool centralIsZip64, long centralCompressedLength, long maxPosition)
		{
			// There must be room for the compressed data plus at least a 12-byte descriptor before
			// maxPosition.
			if (stream.Position + centralCompressedLength + 12 > maxPosition)
			{
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.", ZipErrorType.InvalidArchive));
			}

			stream.Seek(centralCompressedLength, SeekOrigin.Current);
			bool zip64 = localIsZip64 | centralIsZip64;
			// Bytes left up to maxPosition decide the layout: for example, 16 means signature, CRC
			// and two 32-bit sizes, while 12 means the same without the signature.
			long remaining = maxPosition - stream.Position;
			Length = (int)remaining;

			if (remaining == 12 || remaining == 16)
			{
				// skip the optional signature
				if (remaining == 16)
					stream.ReadUInt32();

				Crc32 = stream.ReadUInt32();
				CompressedLength = stream.ReadUInt32();
				UncompressedLength = stream.ReadUInt32();
				return;
			}

			// The 64-bit size forms are accepted only when the local or the central header has a
			// Zip64 field.
			if (zip64 && (remaining == 20 || remaining == 24))
			{
				// skip the optional signature
				if (remaining == 24)
					stream.ReadUInt32();

				Crc32 = stream.ReadUInt32();
				CompressedLength = stream.ReadInt64();
				UncompressedLength = stream.ReadInt64();
				return;
			}

			// Fallback when the remaining bytes match no exact layout: Length then counts the
			// bytes actually consumed, for example 4 + 4 + 8 = 16 for a signature, a CRC and
			// 32-bit sizes.
			Crc32 = stream.ReadUInt32();
			Length = 4;
			// A first value equal to the signature is taken as the signature only if a full
			// descriptor still fits after it, 20 bytes for a Zip64 local header or 12 otherwise.
			if (Crc32 == Signature)
			{
				if (stream.Position + (localIsZip64 ? Zip64Length : ShortLength) <= maxPosition)
				{
					Crc32 = stream.ReadUInt32();
					Length += 4;
				}
			}

			if (zip64 && stream.Position + 16 <= maxPosition)
			{
				CompressedLength = stream.ReadInt64();
				UncompressedLength = stream.ReadInt64();
				Length += 16;
				return;
			}

			CompressedLength = stream.ReadUInt32();
			UncompressedLength = stream.ReadUInt32();
			Length += 8;
		}

		public void Write(ZipStream stream)
		{
			// The signature is always written, which is why the writing constructor counts 4 extra
			// bytes in Length.
			stream.WriteUInt32(Signature);
			stream.WriteUInt32(Crc32);
			if (IsZip64)
			{
				stream.WriteInt64(CompressedLength);
				stream.WriteInt64(UncompressedLength);
				return;
			}

			// Without Zip64 the sizes are cast to 32 bits, keeping only the low bits.
			stream.WriteUInt32((uint)CompressedLength);
			stream.WriteUInt32((uint)UncompressedLength);
		}
	}
}
