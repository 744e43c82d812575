using System;
using System.IO;
using System.Text;

using Rebex;
using Rebex.IO.Compression;

namespace kdbmv
{
	/// <summary>
	/// Describes Local file header of a single Zip item.
	/// </summary>
	internal class igsud : fvbem
	{
		// <summary>
		// Signature for Local file header.
		// </summary>
		public const uint hbqug = 0x04034B50;

		// <summary>
		// Length of Local file header without variable fields. 
		// </summary>
		public const uint amqks = 30;

		// <summary>
		// Origin version.
		// </summary>
		private ksrko originVersion;

		// <summary>
		// General purpose flags.
		// </summary>
		private shpfv flags;

		// <summary>
		// Compression method.
		// </summary>
		private CompressionMethod compressionMethod;

		// <summary>
		// Last modification time and date.
		// </summary>
		private uint dosTime;

		// <summary>
		// CRC32 of uncompressed data.
		// </summary>
		private uint crc32;

		// <summary>
		// Current compressed data size (without data descriptor even if present).
		// </summary>
		private long compressedLength;

		// <summary>
		// Current uncompressed data size.
		// </summary>
		private long uncompressedLength;

		// <summary>
		// Current path length (in bytes).
		// </summary>
		private ushort pathLength;

		// <summary>
		// Current total extra field length (in bytes).
		// </summary>
		private ushort extraFieldLength;

		// <summary>
		// Current path bytes.
		// </summary>
		private byte[] pathBytes;

		// <summary>
		// Extra fields.
		// </summary>
		private uwhce extraFields;

		// <summary>
		// Data descriptor.
		// </summary>
		private wsqlh dataDescriptor;

		// <summary>
		// Packed Zip file header.
		// </summary>
		private wvmvx header;

		// <summary>
		// Offset of the Local file header from the beginning of the archive.
		// </summary>
		private long offset;

		// <summary>
		// Local header length.
		// </summary>
		private uint headerLength;

		// <summary>
		// True if header changed and need to be packed again.
		// </summary>
		private bool changed;

		/// <summary>
		/// Offset where the local header was originally found, set once in the constructor; the
		/// "origin" properties are measured from here while the offset field can move on rewrite.
		/// </summary>
		public long rpisa;

		public ZipArchive qpupx
		{
			get
			{
				return header.ifyig;
			}
		}

		/// <summary>
		/// Gets compressed data length including the data descriptor.
		/// </summary>
		public long rqfzj
		{
			get
			{
				return compressedLength + dataDescriptor.zvkqu;
			}
		}

		/// <summary>
		/// Gets start of local header as offset from the beginning of the archive.
		/// </summary>
		public long uqjlr
		{
			get
			{
				return offset;
			}
		}

		/// <summary>
		/// Gets Local header length.
		/// </summary>
		public uint xrlkq
		{
			get
			{
				return headerLength;
			}
		}

		/// <summary>
		/// Gets total length of the Local header, compressed data and data descriptor.
		/// </summary>
		public long faxxc
		{
			get
			{
				return headerLength + compressedLength + dataDescriptor.zvkqu;
			}
		}

		/// <summary>
		/// Gets origin Local header length (with paths and extra fields).
		/// </summary>
		public uint uizvn
		{
			get
			{
				return amqks + pathLength + extraFieldLength;
			}
		}

		/// <summary>
		/// Gets total length of the origin Local header, compressed data and data descriptor.
		/// </summary>
		public long larpq
		{
			get
			{
				return uizvn + compressedLength + dataDescriptor.zvkqu;
			}
		}

		/// <summary>
		/// Gets start of data zone as offset from the beginning of the archive.
		/// </summary>
		public long gtugs
		{
			get
			{
				return offset + headerLength;
			}
		}

		/// <summary>
		/// Gets position of the data descriptor as offset from the beginning of archive.
		/// </summary>
		public long iozuy
		{
			get
			{
				return offset + headerLength + compressedLength;
			}
		}

		/// <summary>
		/// End of the entry at its current location: header, compressed data, then any data
		/// descriptor. Its length is the same sum that faxxc returns.
		/// </summary>
		public long grxtr
		{
			get
			{
				return offset + headerLength + compressedLength + dataDescriptor.zvkqu;
			}
		}

		/// <summary>
		/// Gets original start of data zone as offset from the beginning of the archive.
		/// </summary>
		public long qumly
		{
			get
			{
				return rpisa + uizvn;
			}
		}

		/// <summary>
		/// Gets start position of a data zone as offset from the beginning of archive.
		/// </summary>
		public long pmixh
		{
			get
			{
				return rpisa + uizvn;
			}
		}

		/// <summary>
		/// Gets end position of a data zone as offset from the beginning of archive.
		/// </summary>
		public long gbexk
		{
			get
			{
				return rpisa + uizvn + compressedLength + dataDescriptor.zvkqu;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the item locations differ from the standard locations (data following after
		/// the Local file header).
		/// </summary>
		public bool infjr
		{
			get
			{
				// True once the header has been moved or resized, for example after the offset is
				// changed by khswf or the path length changes.
				return offset != rpisa || headerLength != uizvn;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the header needs to be packed/written.
		/// </summary>
		public bool oqcle
		{
			get
			{
				return changed;
			}
		}

		private bool HasZip64Field
		{
			get
			{
				return extraFields != null && extraFields.kabfv != null;
			}
		}

		private uint CompressedLengthField
		{
			get
			{
				// When the Zip64 extra field carries a compressed size, the 32-bit field must hold
				// 0xFFFFFFFF so readers take the size from the extra field.
				if (!HasZip64Field || !extraFields.kabfv.jctrt.HasValue)
					return (uint)compressedLength;

				return uint.MaxValue;
			}
		}

		private uint UncompressedLengthField
		{
			get
			{
				if (!HasZip64Field || !extraFields.kabfv.tehdn.HasValue)
					return (uint)uncompressedLength;

				return uint.MaxValue;
			}
		}

		/// <summary>
		/// Gets Compressed data stream length.
		/// </summary>
		public long oyfzh
		{
			get
			{
				return compressedLength;
			}
		}

		/// <summary>
		/// Gets Uncompressed data stream length.
		/// </summary>
		public long cwctp
		{
			get
			{
				return uncompressedLength;
			}
		}

		/// <summary>
		/// Gets path (file name) length in bytes.
		/// </summary>
		public ushort oxows
		{
			get
			{
				return pathLength;
			}
		}

		/// <summary>
		/// Gets item's General purpose flag.
		/// </summary>
		public shpfv tjggw
		{
			get
			{
				return flags;
			}
		}

		/// <summary>
		/// Gets encoding of a file ZIP item.
		/// </summary>
		public Encoding acmsk
		{
			get
			{
				return header.acmsk;
			}
		}

		/// <summary>
		/// Sets new item name.
		/// </summary>
		/// <param name="newPath">New path.</param>
		/// <param name="newPathLength">New path length.</param>
		public void jpecb(byte[] newPath, ushort newPathLength)
		{
			// In this mode the name can only be replaced by one of equal byte length, so the
			// header length and the data offset stay fixed; other lengths are silently ignored.
			if (!header.cglgh || newPathLength == pathLength)
			{
				pathBytes = newPath;
				pathLength = newPathLength;
				this.changed = true;
			}
		}

		internal byte[] uqdfl()
		{
			return pathBytes;
		}

		/// <summary>
		/// Makes filled header writable. Writable header is required when some header properties need to be modified.
		/// </summary>
		/// <returns>Returns true if header needs to be packed/(re)written.</returns>
		public bool xrkot()
		{
			// Restores the name from the central header if the local name differs in length, so
			// the rewritten header matches the central index.
			if (pathLength != header.mmaww)
			{
				pathBytes = header.pdziq;
				pathLength = header.mmaww;
				this.changed = true;
			}

			if (this.infjr)
			{
				// The descriptor flag is kept only for Zip20 encryption. For other entries it is
				// cleared and the descriptor is emptied, so the sizes are written inline instead.
				if ((this.flags & shpfv.lsejx) != 0 && header.bzwnl != EncryptionAlgorithm.Zip20)
				{
					// XOR clears the bit here because the enclosing check proves it is set.
					this.flags ^= shpfv.lsejx;

					this.dataDescriptor = new wsqlh();
					this.changed = true;
				}

				if (extraFields.natmx != null)
				{
					// Drops the natmx extra field and subtracts its byte count, so
					// extraFieldLength stays equal to extraFields.spovh as WriteLocalHeader
					// requires.
					this.extraFieldLength = (ushort)(this.extraFieldLength - extraFields.natmx.sfrmd);
					extraFields.ojtzd();
					this.changed = true;
				}
			}
			return this.changed;
		}

		/// <summary>
		/// Sets last modification time.
		/// </summary>
		/// <param name="time">New time.</param>
		/// <param name="newDosTime">New DOS time and date.</param>
		public void qkwil(System.DateTime time, uint newDosTime)
		{
			var timeField = extraFields.fcgbm;
			if (timeField != null)
			{
				// Only the local time is updated when the time field holds it; the DOS time below
				// is always replaced.
				if (extraFields.fcgbm.htnbc)
				{
					extraFields.fcgbm.hstpj = time;
				}
			}

			dosTime = newDosTime;
			this.changed = true;
		}

		/// <summary>
		/// Sets last access time (UTC).
		/// </summary>
		/// <param name="time">New time.</param>
		public void ljhkg(System.Nullable<System.DateTime> time)
		{
			var timeField = extraFields.fcgbm;
			if (timeField != null)
			{
				if (extraFields.fcgbm.urpiq)
				{
					extraFields.fcgbm.xregx = time;
					this.changed = true;
				}
			}
		}

		/// <summary>
		/// Sets creation time (UTC).
		/// </summary>
		/// <param name="time">New time.</param>
		public void zxaob(System.Nullable<System.DateTime> time)
		{
			var timeField = extraFields.fcgbm;
			if (timeField != null)
			{
				if (extraFields.fcgbm.ptedf)
				{
					extraFields.fcgbm.eptpc = time;
					this.changed = true;
				}
			}
		}

		/// <summary>
		/// Creates instance of zip item using given Zip header.
		/// </summary>
		/// <param name="header">Packed Zip header.</param>
		public igsud(wvmvx header)
		{
			this.header = header;
			// Local header position is the base offset plus the relative offset from the central
			// header; the current offset and the original position start out equal.
			offset = this.rpisa = header.dolxe.rnyzs.vxmcn + header.hqvrm;
		}

		public void bwdic()
		{
			header = null;
		}

		/// <summary>
		/// Reads header from the archive stream.
		/// </summary>
		/// <param name="maxPosition">Maximal valid position within the stream.</param>
		/// <param name="preservePosition">Value indicating whether stream position should be preserved.</param>
		public void mkrrj(long maxPosition, bool preservePosition = true)
		{
			xbdkj stream = header.dolxe.kqdcc;
			long originalPosition = stream.Position;
			try
			{
				stream.Seek(offset, SeekOrigin.Begin);

				// Checks that the fixed 30 bytes fit before the limit, so a bad central offset
				// fails before any field is read.
				if (stream.Position + amqks > maxPosition)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Local file header refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive, header.fimlu, null));

				if (hbqug != stream.kbusm())
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Offset to a local file header refers to an invalid position.", ArchiveProblemType.CorruptedArchive, header.fimlu, null));

				this.originVersion = (ksrko)stream.adoif();
				this.flags = (shpfv)stream.adoif();
				this.compressionMethod = (CompressionMethod)stream.adoif();
				this.dosTime = stream.kbusm();
				this.crc32 = stream.kbusm();
				// The 32-bit sizes read here are provisional. The data descriptor or the Zip64
				// extra field below overrides them.
				this.compressedLength = stream.kbusm();
				this.uncompressedLength = stream.kbusm();
				this.pathLength = stream.adoif();
				this.extraFieldLength = stream.adoif();

				if ((long)stream.Position + this.pathLength > maxPosition)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive, header.fimlu, null));

				this.pathBytes = new byte[this.pathLength];
				stream.dussj(this.pathBytes, 0, this.pathLength);

				if ((long)stream.Position + this.extraFieldLength > maxPosition)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive, header.fimlu, null));

				extraFields = new uwhce(this, stream, this.extraFieldLength);

				// Bit 3 means the CRC and sizes live in the descriptor after the data. The central
				// compressed length is used to skip over the data to reach it.
				if (((ushort)this.flags & 8) > 0)
				{
					this.dataDescriptor = new wsqlh(stream, this.extraFields.kabfv != null, header.obhcn != null && header.obhcn.kabfv != null, header.vdfal, maxPosition);
					this.crc32 = dataDescriptor.moena;
					this.compressedLength = dataDescriptor.amdeg;
					this.uncompressedLength = dataDescriptor.qiukl;
				}
				else
				{
					this.dataDescriptor = new wsqlh();
					if (extraFields.kabfv != null)
					{
						if (extraFields.kabfv.jctrt.HasValue)
							this.compressedLength = extraFields.kabfv.jctrt.Value;

						if (extraFields.kabfv.tehdn.HasValue)
							this.uncompressedLength = extraFields.kabfv.tehdn.Value;
					}
				}

				var verificationMode = this.header.ifyig.Options.LocalHeaderVerificationMode;
				if ((verificationMode & ZipLocalHeaderVerificationModes.Crc) != 0 && this.crc32 != header.rtckf)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("CRC32 differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, header.fimlu, null));

				if ((verificationMode & ZipLocalHeaderVerificationModes.CompressedLength) != 0 && this.compressedLength != header.vdfal)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, header.fimlu, null));

				if ((verificationMode & ZipLocalHeaderVerificationModes.UncompressedLength) != 0 && this.uncompressedLength != header.dfxtl)
					throw new ZipException("Uncompressed length differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, header.fimlu, null);

				// Sets the header length only after every check passes, so a failed read leaves it
				// unchanged.
				headerLength = uizvn;
			}
			finally
			{
				// The finally block restores the position even when a check throws; pass false to
				// leave the stream after the header.
				if (preservePosition)
				{
					stream.Seek(originalPosition, SeekOrigin.Begin);
				}
			}
		}

		/// <summary>
		/// Fills Header with default values.
		/// </summary>
		/// <param name="zip64">Zip64 format.</param>
		public void cuzgu(bool zip64)
		{
			// A nonzero header length means the header was already read or filled; filling it
			// twice would discard those values.
			if (headerLength != 0)
				throw new ZipException("Cannot perform operation. Header is already filled.", ArchiveProblemType.InternalError);

			this.originVersion = header.fwqux;
			this.flags = header.pagqs;
			this.compressionMethod = header.yyiaa;
			this.dosTime = header.lwmni;
			this.pathBytes = header.pdziq;
			this.pathLength = header.mmaww;
			this.extraFields = header.obhcn.zxklk(this, zip64);
			this.extraFieldLength = this.extraFields.spovh;
			this.dataDescriptor = new wsqlh();

			headerLength = uizvn;
			this.changed = true;
		}

		// <summary>
		// Fills Local header with known values.
		// </summary> 
		public void igvin()
		{
			this.crc32 = header.rtckf;
			this.compressedLength = header.vdfal;
			this.uncompressedLength = header.dfxtl;

			if (this.extraFields.kabfv != null)
			{
				this.extraFields.kabfv.jctrt = header.vdfal;
				this.extraFields.kabfv.tehdn = header.dfxtl;
			}
			else
			{
				// Sizes of 0xFFFFFFFF or more need Zip64. The 20-byte natmx field was reserved for
				// this and is swapped for the Zip64 field, so the header length does not change.
				if (header.vdfal >= 0xffffffff || header.dfxtl >= 0xffffffff)
				{
					if (this.extraFields.natmx == null || this.extraFields.natmx.sfrmd != 20)
						throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);

					extraFields.ojtzd();
					this.extraFields.dzefq();
					this.extraFields.kabfv.jctrt = header.vdfal;
					this.extraFields.kabfv.tehdn = header.dfxtl;
					this.originVersion = header.fwqux;

					// The swap must keep the same byte count, or the data already written after
					// the header would be overwritten.
					if (this.extraFieldLength != this.extraFields.spovh)
						throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
				}
			}

			if ((this.flags & shpfv.lsejx) != 0)
			{
				// Builds a 24-byte descriptor when Zip64 and a 16-byte one otherwise. Both include
				// the signature.
				this.dataDescriptor = new wsqlh(this.extraFields.kabfv != null, this.crc32, compressedLength, uncompressedLength);
			}
		}

		/// <summary>
		/// Writes variable Data descriptor.
		/// </summary>
		public void sfgfv()
		{
			// A zero-length descriptor means no descriptor is used, so nothing is written.
			if (this.dataDescriptor.zvkqu > 0)
			{
				this.header.dolxe.kqdcc.Seek(this.iozuy, SeekOrigin.Begin);
				this.dataDescriptor.wvvhd(this.qpupx.tifem);
				if (this.qpupx.aliqh(LogLevel.Debug))
				{
					this.qpupx.dvfis(LogLevel.Debug, "Data descriptor written (name={0}; pos={1}; len={2}).", this.header.igroo(), this.iozuy, this.qpupx.tifem.Position - this.iozuy);
				}
			}
		}

		// <summary>
		// Writes header using original header values.
		// </summary>    
		public void qqagq()
		{
			if (headerLength != uizvn)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			qpupx.tifem.Seek(offset, SeekOrigin.Begin);
			WriteLocalHeader();
		}

		// <summary>
		// Writes header using original header values.
		// </summary>
		// <param name="localHeaderOffset">RelativeToLocalHeaderOffset (start of local header).</param>
		// <param name="dataOffset">Expected start of the data zone.</param>
		public void khswf(long localHeaderOffset, long dataOffset)
		{
			// The header must end exactly where the data starts. For example, header offset 100
			// with uizvn 46 requires data offset 146.
			if ((localHeaderOffset + uizvn) != dataOffset)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			offset = localHeaderOffset;
			headerLength = uizvn;
			qpupx.tifem.Seek(localHeaderOffset, SeekOrigin.Begin);

			WriteLocalHeader();
		}

		private void WriteLocalHeader()
		{
			// The caller must already have positioned the stream at the header offset.
			long expectedPosition = offset;
			long actualPosition = qpupx.tifem.Position;

			if (expectedPosition != actualPosition)
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ArchiveProblemType.InternalError);

			if (pathLength != pathBytes.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);

			if (extraFieldLength != this.extraFields.spovh)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);

			var stream = qpupx.tifem;
			stream.wlmwt(hbqug);
			stream.dkntz((ushort)originVersion);
			stream.dkntz((ushort)flags);
			stream.dkntz((ushort)compressionMethod);
			stream.wlmwt(dosTime);
			// With bit 3 set, the CRC and sizes are written as zeros and appear only in the data
			// descriptor.
			if (((ushort)flags & 8) > 0)
			{
				stream.wlmwt(0);
				stream.wlmwt(0);
				stream.wlmwt(0);
			}
			else
			{
				stream.wlmwt(crc32);
				stream.wlmwt(CompressedLengthField);
				stream.wlmwt(UncompressedLengthField);
			}
			stream.dkntz(pathLength);
			stream.dkntz(extraFieldLength);
			stream.Write(pathBytes, 0, pathLength);
			if (extraFieldLength > 0)
			{
				extraFields.hweth(stream);
			}

			// Clears the changed flag before the final position check, so it ends up cleared even
			// if that check throws.
			this.changed = false;

			// Guards against extra fields writing a different byte count than spovh reported.
			if ((offset + headerLength) != qpupx.tifem.Position)
				throw new ZipException("Corrupted header. Unexpected stream position after writing Local file header.", ArchiveProblemType.InternalError);

			if (qpupx.aliqh(LogLevel.Debug))
			{
				qpupx.dvfis(LogLevel.Debug, "Local file header written (name={0}; pos={1}; len={2}; data-start={3}; data-end={4}; CD-offset={5}).", header.igroo(), this.offset, this.headerLength, this.gtugs, this.iozuy, header.hqvrm);
			}
		}

		public override string ToString()
		{
			return header.fimlu;
		}

		#region fvbem Members

		bool fvbem.neycz
		{
			get { return false; }
		}

		uint fvbem.tdkfc
		{
			get { return CompressedLengthField; }
		}

		uint fvbem.yyoqs
		{
			get { return UncompressedLengthField; }
		}

		uint fvbem.kwxet
		{
			// The local header has no offset or disk number, so this view of fvbem rejects those
			// members.
			get { throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError); }
		}

		ushort fvbem.cpzpm
		{
			get { throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError); }
		}

		#endregion

		/// <summary>
		/// Writes header fields according to original header and zip encryption.
		/// </summary>
		/// <param name="sourceExtraFields">Origin extra fields.</param>
		public void ewbxs(uwhce sourceExtraFields)
		{
			if (this.headerLength != uizvn)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			if (header.bzwnl == EncryptionAlgorithm.Zip20)
				flags |= shpfv.lsejx;

			// Sets onyum on every entry processed here, whatever its encryption.
			flags |= shpfv.onyum;

			this.compressionMethod = header.yyiaa;

			this.extraFields.vkeay(sourceExtraFields);
			this.extraFieldLength = this.extraFields.spovh;

			// Recomputes the length because the copied extra fields can change the header size.
			this.headerLength = this.uizvn;
		}
	}
}
