/*
 * Holds one ZIP entry's local file header. ReadCore loads it and checks it against the owning
 * entry's central values, while Prepare and PrepareForCompression fill it from the owner for a new
 * or updated entry. The owner supplies the shared reader/writer, the name encoding and the
 * expected CRC and sizes, so Close must come last. Setters and FlushHeader mark the header dirty.
 * WriteLocalHeader, reached through WriteCentralHeader or WriteUntouchedCentralHeader, serializes
 * it and clears that mark. A separate data descriptor object, empty when absent, follows the
 * compressed data and is written by WriteDataDescriptor.
 */
using System;
using System.IO;
using System.Text;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents a ZIP local file header.
	/// </summary>
	internal class HHR : MYR
	{
		/// <summary>
		/// A value to identify an local file header (4.3.7)
		/// [local file header signature]
		/// </summary>
		public const uint HEADER_SIGNATURE = 0x04034b50;

		/// <summary>
		/// A header's length of fields manually read in a proper order (0-11).
		/// [local file header signature] 4
		/// [version needed to extract] 2
		/// [general purpose bit flag] 2
		/// [compression method] 2
		/// [last mod file time] 2
		/// [last mod file date] 2
		/// [crc-32] 4
		/// [compressed size] 4
		/// [uncompressed size] 4
		/// [file name length] 2
		/// [extra field length] 2
		/// = 30
		/// </summary>
		public const uint SHORTHEADER_LENGTH = 30;

		private BHR _versionNeeded; // 2
		private PHR _generalPurposeBitFlag; // 2
		private CompressionMethod _compressionMethod; // 2
		private uint _lastModifiedFileTime; // 4
		private uint _crc32; // 4

		private long _compressedLength; // 8/4
		private long _uncompressedLength; // 8/4
		private ushort _fileNameLength; // 2
		private ushort _extraFieldLength; // 2

		private string _fileName;
		private byte[] _fileNameBytes;

		private VYR _ee;
		private WHR _dd;

		private YHR _owner;

		/// <summary>
		/// Where the header sits now and its byte size; a zero size means neither ReadCore nor
		/// Prepare has filled it yet.
		/// </summary>
		private long _newLocalHeaderPosition;
		private uint _newLocalHeaderSize;
		private bool _isDirty;

		/// <summary>
		/// Position recorded at construction; it is compared with the current position to detect a
		/// moved header.
		/// </summary>
		public long OldLocalHeaderPosition;


		public HHR(YHR owner)
		{
			_owner = owner;

			// Both positions start equal, so the header counts as unmoved until WriteCentralHeader
			// relocates it.
			_newLocalHeaderPosition = OldLocalHeaderPosition = owner.DB.R.BE + owner.WB;
		}

		public long CompressedDataPosition
		{
			get { return _compressedLength + _dd.Length; }
		}

		public long LocalHeaderPosition
		{
			get { return _newLocalHeaderPosition; }
		}

		public uint LocalHeaderLength
		{
			get { return _newLocalHeaderSize; }
		}

		public long LocalHeaderLengthTotal
		{
			// Header bytes plus compressed data plus descriptor bytes, for example 62 + 500 + 16 =
			// 578.
			get { return _newLocalHeaderSize + _compressedLength + _dd.Length; }
		}

		public uint CentralHeaderLength
		{
			// Size a local header needs for the current name and extra field: 30 fixed bytes plus
			// both lengths, so a 12-byte name with a 20-byte extra field gives 62.
			get { return SHORTHEADER_LENGTH + _fileNameLength + _extraFieldLength; }
		}

		public long CentralHeaderPositionTotal
		{
			get { return CentralHeaderLength + _compressedLength + _dd.Length; }
		}

		public long OldCentralHeaderPosition
		{
			get { return _newLocalHeaderPosition + _newLocalHeaderSize; }
		}

		public long OldCompressedDataPosition
		{
			// End of the compressed data, where WriteDataDescriptor seeks; a 62-byte header at 100
			// with 500 compressed bytes gives 662.
			get { return _newLocalHeaderPosition + _newLocalHeaderSize + _compressedLength; }
		}

		public long OldDataDescriptorPosition
		{
			get { return _newLocalHeaderPosition + _newLocalHeaderSize + _compressedLength + _dd.Length; }
		}


		public long OldArchiveItemLengthTotal
		{
			get { return OldLocalHeaderPosition + CentralHeaderLength; }
		}

		public long OldArchiveItemLength
		{
			get { return OldLocalHeaderPosition + CentralHeaderLength; }
		}

		public long OldCentralHeaderPositionTotal
		{
			get { return OldLocalHeaderPosition + CentralHeaderLength + _compressedLength + _dd.Length; }
		}

		public bool HasDataDescriptor
		{
			get
			{
				// True once the header has moved, or once its stored size no longer matches the
				// size implied by the current name and extra field lengths. FlushHeader uses this
				// to decide whether to drop the descriptor flag and the reserved extra field.
				return _newLocalHeaderPosition != OldLocalHeaderPosition ||
					   _newLocalHeaderSize != CentralHeaderLength;
			}
		}

		public bool IsDirty
		{
			get { return _isDirty; }
		}

		private bool HasZip64ExtendedInformation
		{
			get { return _ee != null && _ee.V != null; }
		}

		private uint CompressedLengthForFileHeader
		{
			// 0xFFFFFFFF marks that the real compressed size lives in the Zip64 extra field;
			// otherwise the long is truncated to 32 bits.
			get { return (!HasZip64ExtendedInformation || _ee.V.TE == null) ? (uint)_compressedLength : 0xFFFFFFFF; }
		}

		private uint UncompressedLengthForFileHeader
		{
			get { return (!HasZip64ExtendedInformation || _ee.V.QE == null) ? (uint)_uncompressedLength : 0xFFFFFFFF; }
		}

		public ushort FileNameLength
		{
			get { return _fileNameLength; }
		}

		public string FileName
		{
			get { return _fileName; }
		}

		public PHR Flags
		{
			get { return _generalPurposeBitFlag; }
		}

		public Encoding Encoding
		{
			get { return _owner.IB; }
		}


		public void SetNewFileName(string newFileName, ushort fileNameLength)
		{
			// When the owner's CY is set, a rename that would change the encoded name length is
			// silently ignored and the header stays untouched.
			if (_owner.CY)
			{
				if (fileNameLength != _fileNameLength)
				{
					return;
				}
			}

			_fileName = newFileName;
			// Clearing the cached bytes makes FileNameBytes re-encode the new name on the next
			// write.
			_fileNameBytes = null;
			_fileNameLength = fileNameLength;

			_isDirty = true;
		}

		public bool FlushHeader()
		{
			// Takes the owner's name whenever its length differs from the length held here.
			if (_fileNameLength != _owner.KY)
			{
				_fileName = _owner.EH;
				_fileNameBytes = null;
				_fileNameLength = _owner.KY;

				_isDirty = true;
			}

			if (HasDataDescriptor)
			{
				if ((_generalPurposeBitFlag & PHR.DataDescriptor) != 0)
				{
					if (_owner.PY != EncryptionAlgorithm.Zip20)
					{
						_isDirty = true;
						// XOR clears the descriptor bit, which the enclosing check proved set;
						// Zip20 encryption keeps the bit.
						_generalPurposeBitFlag = (PHR)((ushort)_generalPurposeBitFlag ^ (ushort)PHR.DataDescriptor);

						// An empty descriptor has Length 0, so WriteDataDescriptor then writes
						// nothing.
						_dd = new WHR();
					}
				}

				if (_ee.PE != null)
				{
					// Subtracts the reserved PE field's length before AE removes the field;
					// WriteLocalHeader throws if _extraFieldLength and _ee.BE disagree.
					_extraFieldLength -= _ee.PE.I;
					_ee.AE();
					_isDirty = true;
				}
			}

			return _isDirty;
		}

		private byte[] FileNameBytes
		{
			get
			{
				// Encoded lazily with the owner's encoding and cached until the name changes.
				if (_fileNameBytes == null)
					_fileNameBytes = _owner.IB.GetBytes(_fileName);
				return _fileNameBytes;
			}
		}

		public void SetLastMod(DateTime newLastMod, uint newDosFormat)
		{
			// The extended timestamp is updated only when that field exists and its ZE flag is
			// set; the DOS value is always replaced and the header marked dirty.
			if (_ee.N != null)
			{
				if (_ee.N.ZE)
				{
					_ee.N.BB = newLastMod;
				}
			}
			_lastModifiedFileTime = newDosFormat;

			_isDirty = true;
		}

		public void SetCreationTime(DateTime? newCreationTime)
		{
			if (_ee.N != null)
			{
				// Creation time is stored only when the timestamp field exists and its PB flag is
				// set; otherwise nothing changes and the header stays clean.
				if (_ee.N.PB)
				{
					_ee.N.YB = newCreationTime;
					_isDirty = true;
				}
			}
		}

		public void SetLastAccessTime(DateTime? newLastAccessTime)
		{
			if (_ee.N != null)
			{
				if (_ee.N.EB)
				{
					_ee.N.HB = newLastAccessTime;
					_isDirty = true;
				}
			}
		}

		public void Close()
		{
			// After this call, any member that reads _owner throws NullReferenceException, so
			// Close must be the last call.
			_owner = null;
		}


		public void ReadCore(long centralHeaderPosition)
		{
			JBR br = _owner.DB.J;

			// Saved so the finally block can return the shared reader to where the caller left it,
			// even when a check throws.
			long position = br.Position;
			try
			{
				br.Seek(_newLocalHeaderPosition, SeekOrigin.Begin);

				// Every bound check compares against centralHeaderPosition, so a header, name or
				// extra field that claims bytes past that point is rejected as corrupt.
				if (br.Position + SHORTHEADER_LENGTH > centralHeaderPosition)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Local file header refers beyond the valid position range.",
					ArchiveProblemType.CorruptedArchive));

				if (HHR.HEADER_SIGNATURE != br.DA())
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Offset to a local file header refers to an invalid position.",
					ArchiveProblemType.CorruptedArchive));

				_versionNeeded = (BHR)br.TA();
				_generalPurposeBitFlag = (PHR)br.TA();
				_compressionMethod = (CompressionMethod)br.TA();
				// Time and date are read together as one 32-bit value, covering the two 2-byte
				// fields of the layout.
				_lastModifiedFileTime = br.DA();

				_crc32 = br.DA();
				_compressedLength = br.DA();
				_uncompressedLength = br.DA();
				_fileNameLength = (ushort)br.TA();
				_extraFieldLength = (ushort)br.TA();

				if (br.Position + _fileNameLength > centralHeaderPosition)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("File name length refers beyond the local file header.",
					ArchiveProblemType.CorruptedArchive));

				_fileName = br.VA(out _fileNameBytes, _fileNameLength, _owner.IB);

				if (br.Position + _extraFieldLength > centralHeaderPosition)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Extra field length refers beyond the local file header.",
					ArchiveProblemType.CorruptedArchive));

				_ee = new VYR(this, br, _extraFieldLength);

				if ((_generalPurposeBitFlag & PHR.DataDescriptor) > 0)
				{
					// With the descriptor flag set, the descriptor found after the owner's YB
					// compressed bytes supplies the CRC and sizes, replacing the local values.
					_dd = new WHR(br, (_ee.V != null), _owner.YB, centralHeaderPosition);

					_crc32 = _dd.Crc32;
					_compressedLength = _dd.CompressedSize;
					_uncompressedLength = _dd.UncompressedSize;
				}
				else
				{
					_dd = new WHR();

					// Without a descriptor, Zip64 extra values replace the 32-bit sizes when they
					// are present.
					if (_ee.V != null)
					{
						if (_ee.V.TE != null)
							_compressedLength = _ee.V.TE.Value;

						if (_ee.V.QE != null)
							_uncompressedLength = _ee.V.QE.Value;
					}
				}

				// Local and central values must agree; a mismatch aborts the read as a corrupted
				// archive.
				if (_crc32 != _owner.FY)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("CRC32 differs between the local and central headers.",
					ArchiveProblemType.CorruptedArchive));

				if (_compressedLength != _owner.YB)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Compressed length differs between local and central headers.",
					ArchiveProblemType.CorruptedArchive));

				// Marks the header as filled; HasDataDescriptor now stays false until the header
				// moves or changes size.
				_newLocalHeaderSize = CentralHeaderLength;
			}
			finally
			{
				// restore original position
				br.Seek(position, SeekOrigin.Begin);
			}
		}

		public void Prepare(bool isFixed)
		{
			// A nonzero size means ReadCore or Prepare already ran, and filling the header twice
			// is an internal error.
			if (_newLocalHeaderSize != 0)
			{
				throw new ZipException("Cannot perform operation. Header is already filled.", ArchiveProblemType.InternalError);
			}

			_versionNeeded = _owner.AY;
			_generalPurposeBitFlag = _owner.YY;
			_compressionMethod = _owner.HY;
			_lastModifiedFileTime = _owner.RY;

			_fileName = _owner.EH;
			_fileNameLength = _owner.KY;
			// The owner's TB builds the extra field for this header, with isFixed passed through.
			_ee = _owner.TB.WE(this, isFixed);
			_extraFieldLength = _ee.BE;

			_dd = new WHR();
			_newLocalHeaderSize = CentralHeaderLength;
			_isDirty = true;
		}

		public void PrepareForCompression()
		{
			_crc32 = _owner.FY;
			_compressedLength = _owner.YB;
			_uncompressedLength = _owner.HB;

			// Zip64 information that already exists just receives the new sizes.
			if (_ee.V != null)
			{
				_ee.V.TE = _owner.YB;
				_ee.V.QE = _owner.HB;
			}
			else if (_owner.YB >= 0xFFFFFFFFL ||
					 _owner.HB >= 0xFFFFFFFFL)
			{
				// Sizes at or above 0xFFFFFFFF need Zip64, which only works by swapping a reserved
				// 20-byte PE field for the Zip64 field. For example, 4,294,967,296 bytes takes
				// this path.
				if (_ee.PE == null || _ee.PE.I != 20)
				{
					throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);
				}

				// AE removes the reserved field, and FE must leave V set, because the next lines
				// write to it.
				_ee.AE();
				_ee.FE();

				_ee.V.TE = _owner.YB;
				_ee.V.QE = _owner.HB;

				_versionNeeded = _owner.AY;

				// The swap must not change the extra field length, because the header size is
				// fixed.
				if (_extraFieldLength != _ee.BE)
				{
					throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
				}
			}

			// With the descriptor flag set, the sizes go into a descriptor that
			// WriteDataDescriptor places after the data: 16 bytes, or 24 for Zip64.
			if ((_generalPurposeBitFlag & PHR.DataDescriptor) != 0)
			{
				_dd = new WHR(_ee.V != null, _crc32, _compressedLength, _uncompressedLength);
			}
		}

		public void WriteDataDescriptor()
		{
			// Length 0 means there is no descriptor to write.
			if (_dd.Length <= 0)
				return;

			_owner.DB.J.Seek(OldCompressedDataPosition, SeekOrigin.Begin);
			_dd.Write(_owner.DB.J);
		}

		public void WriteUntouchedCentralHeader()
		{
			// The header may be rewritten in place only if the computed size still equals the
			// stored size.
			if (_newLocalHeaderSize != CentralHeaderLength)
			{
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
			}

			long position = _owner.DB.J.Seek(_newLocalHeaderPosition, SeekOrigin.Begin);
			WriteLocalHeader();
		}

		public void WriteCentralHeader(long newHeaderPosition, long newCompressedDataPosition)
		{
			// The compressed data must start right after the rewritten header: a 62-byte header at
			// 1000 needs data at 1062.
			if (newHeaderPosition + CentralHeaderLength != newCompressedDataPosition)
			{
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
			}

			// Records the relocation, which HasDataDescriptor then reports.
			_newLocalHeaderPosition = newHeaderPosition;
			_newLocalHeaderSize = CentralHeaderLength;

			long position = _owner.DB.J.Seek(newHeaderPosition, SeekOrigin.Begin);
			WriteLocalHeader();
		}

		private void WriteLocalHeader()
		{
			// The encoded name must still match the declared length, so a new name whose encoding
			// changes size throws here.
			if (_fileNameLength != FileNameBytes.Length)
			{
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
			}

			if (_extraFieldLength != _ee.BE)
			{
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			}

			JBR bw = _owner.DB.J;
			bw.OA(HEADER_SIGNATURE);
			bw.LA((ushort)_versionNeeded);
			bw.LA((ushort)_generalPurposeBitFlag);
			bw.LA((ushort)_compressionMethod);
			bw.OA(_lastModifiedFileTime);

			// With the descriptor bit set, the CRC and sizes are written as zeros and carried by
			// the descriptor instead.
			if ((_generalPurposeBitFlag & PHR.DataDescriptor) > 0)
			{
				bw.OA((UInt32)0);
				bw.OA((UInt32)0);
				bw.OA((UInt32)0);
			}
			else
			{
				bw.OA(_crc32);
				bw.OA(CompressedLengthForFileHeader);
				bw.OA(UncompressedLengthForFileHeader);
			}
			bw.LA(_fileNameLength);
			bw.LA(_extraFieldLength);
			bw.Write(FileNameBytes, 0, _fileNameLength);
			if (_extraFieldLength > 0)
				_ee.HE(bw);

			// The written state now matches memory.
			_isDirty = false;
		}

		public override string ToString()
		{
			return FileName;
		}

		/// <summary>
		/// This header type reports no Zip64 flag, and asking it for a local header offset or a
		/// disk number throws.
		/// </summary>
		bool MYR.IsZip64
		{
			get { return false; }
		}

		uint MYR.CompressedLength
		{
			get { return CompressedLengthForFileHeader; }
		}

		uint MYR.UncompressedLength
		{
			get { return UncompressedLengthForFileHeader; }
		}

		uint MYR.LocalHeaderOffset
		{
			get { throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError); }
		}

		ushort MYR.DiskNumber
		{
			get { throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError); }
		}

		public void SwapShortWithLongExtraField(VYR newOptions)
		{
			if (_newLocalHeaderSize != CentralHeaderLength)
			{
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
			}

			// Zip20 encryption also needs the descriptor bit, matching FlushHeader, which keeps
			// that bit for Zip20.
			if (_owner.PY == EncryptionAlgorithm.Zip20)
			{
				_generalPurposeBitFlag = (PHR)((ushort)_generalPurposeBitFlag | (ushort)PHR.DataDescriptor);
			}

			// set encrypted bit
			_generalPurposeBitFlag = (PHR)((ushort)_generalPurposeBitFlag | (ushort)PHR.Encrypted);

			_compressionMethod = _owner.HY;

			// RE swaps in the new extra field options, and the header size is then recomputed from
			// the resulting length.
			_ee.RE(newOptions);
			_extraFieldLength = _ee.BE;

			_newLocalHeaderSize = CentralHeaderLength;
		}
	}
}
