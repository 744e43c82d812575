namespace Rebex.IO.Compression
{
	using System;
	using System.IO;
	using System.Text;

	/// <summary>
	/// Serves as a local header of zip file item. Responsible for storing an item's metadata.
	/// </summary>
	internal class OGJ : CGJ
	{
		/// <summary>
		/// Signature that opens every local file header, written as the first four bytes and
		/// checked on read.
		/// </summary>
		public const uint D = 0x04034B50;
		/// <summary>
		/// Fixed part of a local header in bytes; name and extra field follow it, so a 5-byte name
		/// and 20-byte extra field give 30 + 5 + 20 = 55.
		/// </summary>
		public const uint J = 30;

		private ZGJ m_versionNeeded;
		private IGJ m_flags;
		private CompressionMethod m_compressionMethod;
		private uint m_dosTime;
		private uint m_crc32;

		private long m_compressedLength;
		private long m_expandedLength;

		private ushort m_fileNameLength;
		private ushort m_extraFieldLength;

		private string m_name;

		// cache of encoded filename, initialized on the first accessing of NameBytes property
		private byte[] m_nameBytes;

		private NGJ m_extraFields;
		private KCJ m_dataDescriptor;

		private AGJ m_archer;
		private long m_headerOffset;
		private uint m_headerSize;
		/// <summary>
		/// Set by every change to header data and cleared only when SaveHeader writes it.
		/// </summary>
		private bool m_saveData; // if true, local header save has to be executed

		/// <summary>
		/// Planned offset of the header; YD keeps the offset where it actually sits until VD moves
		/// it.
		/// </summary>
		public long YE;

		/// <summary>
		/// Constructs a local header according to the specified item data.
		/// </summary>
		/// <param name="archer"></param>
		public OGJ(AGJ archer)
		{
			m_archer = archer;
			// Both the actual and the planned offset start at the same position, so PD begins
			// false unless the size changes.
			m_headerOffset = YE = archer.OE.J.YV + archer.QE;
		}

		/// <summary>
		/// Gets the length of the compressed data including the data descriptor.
		/// </summary>
		public long JD
		{
			// The descriptor size is zero when no descriptor is used, so this is then just the
			// compressed length.
			get { return m_compressedLength + m_dataDescriptor.J; }
		}

		/// <summary>
		/// Gets the actual offset of the local header in the zip file.
		/// </summary>
		public long YD
		{
			get { return m_headerOffset; }
		}

		/// <summary>
		/// Gets the size of the local header as placed in the zip file.
		/// </summary>
		public uint LD
		{
			get { return m_headerSize; }
		}

		/// <summary>
		/// Gets the size of the placed header plus the size of all data.
		/// </summary>
		public long GD
		{
			get { return m_headerSize + m_compressedLength + m_dataDescriptor.J; }
		}

		/// <summary>
		/// Gets the size of the local header computed from the current data.
		/// </summary>
		public uint CD
		{
			get { return J + m_fileNameLength + m_extraFieldLength; }
		}

		/// <summary>
		/// Gets the computed size of the header plus the size of all data.
		/// </summary>
		public long QD
		{
			get { return CD + m_compressedLength + m_dataDescriptor.J; }
		}

		/// <summary>
		/// Gets the actual offset of the compressed data.
		/// </summary>
		public long HD
		{
			get { return m_headerOffset + m_headerSize; }
		}

		/// <summary>
		/// Gets the actual offset of the data descriptor.
		/// </summary>
		public long FD
		{
			get { return m_headerOffset + m_headerSize + m_compressedLength; }
		}

		/// <summary>
		/// Gets the actual offset of the end of this item.
		/// </summary>
		public long MD
		{
			get { return m_headerOffset + m_headerSize + m_compressedLength + m_dataDescriptor.J; }
		}

		public long BD
		{
			// BD and SD give the same planned data offset, computed from YE and the current header
			// size rather than the placed one.
			get { return YE + CD; }
		}

		public long SD
		{
			get { return YE + CD; }
		}

		public long RD
		{
			get { return YE + CD + m_compressedLength + m_dataDescriptor.J; }
		}

		/// <summary>
		/// =True, if the header was moved or its size differs from the computed one.
		/// </summary>
		public bool PD
		{
			// A header that moved or changed size must be rewritten in full, not patched in place.
			get { return (m_headerOffset != YE || m_headerSize != CD); }
		}

		public bool XT
		{
			get { return m_saveData; }
		}

		private bool HasZip64
		{
			get { return m_extraFields != null && m_extraFields.TV != null; }
		}

		private uint LocalCompressedSize
		{
			get
			{
				// When Zip64 holds the size, the 32-bit field is written as 0xFFFFFFFF so readers
				// take the value from the extra field.
				if (!HasZip64 || !m_extraFields.TV.AV.HasValue)
					return unchecked((uint)m_compressedLength);
				else
					return uint.MaxValue;
			}
		}

		private uint LocalUncompressedSize
		{
			get
			{
				if (!HasZip64 || !m_extraFields.TV.ZV.HasValue)
					return unchecked((uint)m_expandedLength);
				else
					return uint.MaxValue;
			}
		}

		public ushort BT { get { return m_fileNameLength; } }
		public string YW { get { return m_name; } }
		public IGJ GT { get { return m_flags; } }
		public Encoding FE { get { return m_archer.FE; } }

		/// <summary>
		/// Changes the file name and it's length
		/// </summary>
		/// <param name="name"></param>
		/// <param name="len"></param>
		public void ND(string name, ushort len)
		{
			// In this mode the name may change only when its byte length stays the same, so the
			// header keeps its size; otherwise the call does nothing.
			if (m_archer.PT)
			{
				if (len != m_fileNameLength)
					return;
			}

			m_name = name;
			m_nameBytes = null; // force to reinitialize cache
			m_fileNameLength = len;

			m_saveData = true;
		}

		public bool WD()
		{
			// Only a change in name length is detected here; a new name of the same length is not
			// copied.
			if (m_fileNameLength != m_archer.BT)
			{
				m_name = m_archer.YW;
				m_nameBytes = null; // force to reinitialize cache
				m_fileNameLength = m_archer.BT;
				m_saveData = true;
			}

			// A header that is being relocated drops its data descriptor and the DV extra field,
			// so it can be rewritten with the final sizes.
			if (PD)
			{
				if ((m_flags & IGJ.DataDescriptor) != 0)
				{
					// Zip 2.0 encryption keeps the descriptor flag, so the flag stays set after a
					// move.
					if (m_archer.JT != EncryptionAlgorithm.Zip20)
					{
						m_flags ^= IGJ.DataDescriptor;
						m_dataDescriptor = new KCJ();
						m_saveData = true;
					}
				}

				if (m_extraFields.DV != null)
				{
					// The length must shrink together with the removal, or SaveHeader fails its
					// extra-field length check.
					m_extraFieldLength -= m_extraFields.DV.L;
					m_extraFields.BV();
					m_saveData = true;
				}
			}

			return m_saveData;
		}

		private byte[] NameBytes
		{
			get
			{
				if (m_nameBytes == null)
					m_nameBytes = m_archer.FE.GetBytes(m_name);
				return m_nameBytes;
			}
		}

		public void XD(DateTime time, uint dosTime)
		{
			if (m_extraFields.EV != null)
			{
				// The extended time is updated only when that time slot is present, while the DOS
				// time is always updated.
				if (m_extraFields.EV.DE)
					m_extraFields.EV.LE = time;
			}

			m_dosTime = dosTime;
			m_saveData = true;
		}

		public void UD(DateTime? time)
		{
			if (m_extraFields.EV != null)
			{
				if (m_extraFields.EV.JE)
				{
					m_extraFields.EV.GE = time;
					m_saveData = true;
				}
			}
		}

		public void ZD(DateTime? time)
		{
			if (m_extraFields.EV != null)
			{
				if (m_extraFields.EV.YE)
				{
					m_extraFields.EV.CE = time;
					m_saveData = true;
				}
			}
		}

		public void AD()
		{
			m_archer = null;
		}

		/// <summary>
		/// Reads the local header.
		/// </summary>
		/// <param name="bound"></param>
		public void OD(long bound)
		{
			// The stream position is restored in the finally block, so callers keep their position
			// even when a check throws.
			DLJ r = m_archer.OE.Q;
			long iRetPos = ((Stream)r).Position;

			try
			{
				((Stream)r).Seek(m_headerOffset, SeekOrigin.Begin);
				// Each read is checked against the bound first, so a corrupt length fails with a
				// ZipException and no read runs past the valid range.
				if (((Stream)r).Position + J > bound)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Local file header refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));

				if (r.PQ() != D)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Offset to a local file header refers to an invalid position.", ArchiveProblemType.CorruptedArchive));

				m_versionNeeded = (ZGJ)r.RQ();
				m_flags = (IGJ)r.RQ();
				m_compressionMethod = (CompressionMethod)r.RQ();
				m_dosTime = r.PQ();

				m_crc32 = r.PQ();
				m_compressedLength = r.PQ();
				m_expandedLength = r.PQ();

				m_fileNameLength = r.RQ();
				m_extraFieldLength = r.RQ();

				if (((Stream)r).Position + m_fileNameLength > bound)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the local file header.", ArchiveProblemType.CorruptedArchive));

				m_name = r.ZQ(out m_nameBytes, m_fileNameLength, m_archer.FE);

				if (((Stream)r).Position + m_extraFieldLength > bound)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the local file header.", ArchiveProblemType.CorruptedArchive));

				m_extraFields = new NGJ((CGJ)this, r, m_extraFieldLength);

				if ((m_flags & IGJ.DataDescriptor) != 0)
				{
					// With the descriptor flag set, the header fields are zero, so CRC and sizes
					// come from the descriptor found after the compressed data, located through
					// the central directory's compressed length.
					m_dataDescriptor = new KCJ(r, m_extraFields.TV != null, m_archer.GE, bound);
					m_crc32 = m_dataDescriptor.C;
					m_compressedLength = m_dataDescriptor.Q;
					m_expandedLength = m_dataDescriptor.M;
				}
				else
				{
					m_dataDescriptor = new KCJ();
					if (m_extraFields.TV != null)
					{
						if (m_extraFields.TV.AV.HasValue)
							m_compressedLength = m_extraFields.TV.AV.Value;

						if (m_extraFields.TV.ZV.HasValue)
							m_expandedLength = m_extraFields.TV.ZV.Value;
					}
				}

				// The local header must agree with the central directory on CRC and compressed
				// size, or the archive counts as corrupted.
				if (m_crc32 != m_archer.MT)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("CRC32 differs between the local and central headers.", ArchiveProblemType.CorruptedArchive));

				if (m_compressedLength != m_archer.GE)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length differs between local and central headers.", ArchiveProblemType.CorruptedArchive));

				// Records the size as read, so later size changes make PD true.
				m_headerSize = CD;
			}
			finally
			{
				((Stream)r).Seek(iRetPos, SeekOrigin.Begin);
			}
		}

		public void KJ(bool isPlain)
		{
			// A nonzero header size means the header was already filled by OD, KJ or VD; filling
			// it twice is an internal error.
			if (m_headerSize != 0)
				throw new ZipException("Cannot perform operation. Header is already filled.", ArchiveProblemType.InternalError);

			m_versionNeeded = m_archer.ST;
			m_flags = m_archer.GT;
			m_compressionMethod = m_archer.CT;
			m_dosTime = m_archer.HT;

			m_name = m_archer.YW;
			m_fileNameLength = m_archer.BT;

			// set extra fields =========================================================================
			m_extraFields = m_archer.AE.CV(this, isPlain);
			m_extraFieldLength = m_extraFields.YV;

			m_dataDescriptor = new KCJ();
			m_headerSize = CD;
			m_saveData = true;
		}

		public void VJ()
		{
			m_crc32 = m_archer.MT;
			m_compressedLength = m_archer.GE;
			m_expandedLength = m_archer.CE;

			if (m_extraFields.TV != null)
			{
				m_extraFields.TV.AV = m_archer.GE;
				m_extraFields.TV.ZV = m_archer.CE;
			}
			else if (m_archer.GE >= uint.MaxValue || m_archer.CE >= uint.MaxValue)
			{
				if (m_extraFields.DV == null || m_extraFields.DV.L != 20)
					throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);

				m_extraFields.BV();
				m_extraFields.FV();
				m_extraFields.TV.AV = m_archer.GE;
				m_extraFields.TV.ZV = m_archer.CE;
				m_versionNeeded = m_archer.ST;

				// The swap must not change the extra-field length, because the data already
				// follows the header.
				if (m_extraFieldLength != m_extraFields.YV)
					throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			}

			// The descriptor is rebuilt with the final values; it is written only later by EJ.
			if ((m_flags & IGJ.DataDescriptor) != 0)
				m_dataDescriptor = new KCJ(m_extraFields.TV != null, m_crc32, m_compressedLength, m_expandedLength);
		}

		/// <summary>
		/// Writes the data descriptor after the compressed data, if any.
		/// </summary>
		public void EJ()
		{
			// A zero size means no descriptor is used, so nothing is written.
			if (m_dataDescriptor.J <= 0)
				return;

			((Stream)m_archer.OE.Q).Seek(FD, SeekOrigin.Begin);
			m_dataDescriptor.B(m_archer.OE.Q);
		}

		/// <summary>
		/// Writes the header to its current location.
		/// </summary>
		public void KD()
		{
			// Writing in place is allowed only while the size is unchanged, so the compressed data
			// that follows is not overwritten.
			if (m_headerSize != CD)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			((Stream)m_archer.OE.Q).Seek(m_headerOffset, SeekOrigin.Begin);
			SaveHeader();
		}

		/// <summary>
		/// Updates the header offset and writes the header to the specified location.
		/// </summary>
		/// <exception cref="ZipException">When the header doesn't fit before the data, throws InternalError exception</exception>
		public void VD(long headerOffset, long dataStart)
		{
			// The header must end exactly where the data starts; for example a 55-byte header at
			// offset 100 requires data at 155.
			if (headerOffset + CD != dataStart)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			m_headerOffset = headerOffset;
			m_headerSize = CD;
			((Stream)m_archer.OE.Q).Seek(headerOffset, SeekOrigin.Begin);
			SaveHeader();
		}

		private void SaveHeader()
		{
			// The name and extra-field lengths were written earlier and the data offsets depend on
			// them, so a mismatch stops the write.
			if (m_fileNameLength != NameBytes.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
			if (m_extraFieldLength != m_extraFields.YV)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);

			DLJ baseStr = m_archer.OE.Q;
			baseStr.IQ(D);
			baseStr.XQ((ushort)m_versionNeeded);
			baseStr.XQ((ushort)m_flags);
			baseStr.XQ((ushort)m_compressionMethod);
			baseStr.IQ(m_dosTime);

			// With a data descriptor the CRC and size fields are written as zero, and the real
			// values follow the data.
			if ((m_flags & IGJ.DataDescriptor) != 0)
			{ // if data descriptor is used, crc and sizes must be 0
				baseStr.IQ(0);
				baseStr.IQ(0);
				baseStr.IQ(0);
			}
			else
			{
				baseStr.IQ(m_crc32);
				baseStr.IQ(LocalCompressedSize);
				baseStr.IQ(LocalUncompressedSize);
			}

			baseStr.XQ(m_fileNameLength);
			baseStr.XQ(m_extraFieldLength);

			((Stream)baseStr).Write(NameBytes, 0, m_fileNameLength);
			if (m_extraFieldLength > 0)
				m_extraFields.GV(baseStr);

			m_saveData = false;
		}


		public override string ToString()
		{
			return YW;
		}

		#region CGJ Helpers ==============================================================
		bool CGJ.LE { get { return false; } }

		uint CGJ.GE { get { return LocalCompressedSize; } }
		uint CGJ.CE { get { return LocalUncompressedSize; } }
		/// <summary>
		/// A local header has no offset or disk number field, so asking for them is an internal
		/// error.
		/// </summary>
		uint CGJ.QE { get { throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError); } }
		ushort CGJ.HE { get { throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError); } }

		#endregion

		/// <summary>
		/// Marks the item as encrypted and replaces the extra fields by the specified ones.
		/// </summary>
		public void OW(NGJ extraFields)
		{
			if (m_headerSize != CD)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			// Zip 2.0 encryption always gets a data descriptor.
			if (m_archer.JT == EncryptionAlgorithm.Zip20)
				m_flags |= IGJ.DataDescriptor;

			m_flags |= IGJ.Encrypted;
			m_compressionMethod = m_archer.CT;
			m_extraFields.QV(extraFields);
			m_extraFieldLength = m_extraFields.YV;
			m_headerSize = CD;
		}
	}
}
