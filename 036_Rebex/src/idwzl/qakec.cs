/*
 * Models a ZIP local file header for one entry owned by an lpceo. It tracks where the header sits
 * in the archive, both where it was first found and where it now belongs, and its size. jwisw
 * parses an existing header and checks it against the central directory values. rorbz and yvpmv
 * build and update a header for newly written data. qoqyd and ehdsv write the header back through
 * writeHeader, and nvjph writes the trailing data descriptor. The modified flag tracks unsaved
 * changes, and the many "Header is corrupted" checks enforce that headerLength equals the size
 * computed from the current name and extra field lengths.
 */
using System;
using System.IO;
using Rebex;
using Rebex.IO.Compression;

namespace idwzl
{
	internal class qakec : heqal
	{
		/// <summary>
		/// Standard ZIP local file header signature.
		/// </summary>
		public const uint	rxwzz			= 0x04034B50;
		
		/// <summary>
		/// Size of the fixed part of a local header; mpwjs adds the name and extra field lengths to
		/// it.
		/// </summary>
		public const uint	hycun	= 30;

		private dainr				versionNeeded;
		private yrkmi				hostSystem;
		private ytsxr				flags;
		private CompressionMethod	compressionMethod;
		private uint				lastModified;
		private uint				crc32;
		private long				compressedLength;
		private long				uncompressedLength;
		private ushort				fileNameLength;
		private ushort				extraFieldLength;
		private byte[]				fileName;
		private qoilc				extraFields;
		private mcaqg				dataDescriptor;
		private lpceo				entry;
		private long				headerOffset;
		private uint				headerLength;
		private bool				modified;

		/// <summary>
		/// Offset where the header was originally found; headerOffset starts equal to it and
		/// changes only in ehdsv.
		/// </summary>
		public long lepqa;

		public ZipArchive giige { get { return entry.cejfx; } }

		/// <summary>
		/// Data plus descriptor size; descriptor length is 0 when none is present.
		/// </summary>
		public long sfmba { get { return compressedLength + dataDescriptor.znmcu; } }

		public long pjvhg { get { return headerOffset; } }

		public uint zvxjf { get { return headerLength; } }

		public long minss { get { return headerLength + compressedLength + dataDescriptor.znmcu; } }

		/// <summary>
		/// Header size as it would be written now, e.g. 30 + 8-byte name + 20-byte extra = 58.
		/// </summary>
		public uint mpwjs { get { return hycun + fileNameLength + extraFieldLength; } }

		public long jvatp { get { return mpwjs + compressedLength + dataDescriptor.znmcu; } }

		public long vrdwt { get { return headerOffset + headerLength; } }

		public long swujo { get { return headerOffset + headerLength + compressedLength; } }

		public long usgkc { get { return headerOffset + headerLength + compressedLength + dataDescriptor.znmcu; } }

		public long anmeb { get { return lepqa + mpwjs; } }

		public long ayzur { get { return lepqa + mpwjs; } }

		public long oojfa { get { return lepqa + mpwjs + compressedLength + dataDescriptor.znmcu; } }

		/// <summary>
		/// True when the header has moved or changed size since it was located, which jbgpm uses to
		/// decide whether to drop the descriptor flag and the ksxry extra field.
		/// </summary>
		public bool hzsfx { get { return headerOffset != lepqa || headerLength != mpwjs; } }

		public bool lxdej { get { return modified; } }

		private bool hasZip64Extra { get { return extraFields != null && extraFields.xwscu != null; } }

		private uint compressedLengthField
		{
			get
			{
				// ZIP64 convention: when the Zip64 extra carries the size, the 32-bit field is
				// written as 0xFFFFFFFF.
				if (!hasZip64Extra || !extraFields.xwscu.mmnkv.HasValue)
					return (uint) compressedLength;
				return uint.MaxValue;
			}
		}

		private uint uncompressedLengthField
		{
			get
			{
				if (!hasZip64Extra || !extraFields.xwscu.qakmp.HasValue)
					return (uint) uncompressedLength;
				return uint.MaxValue;
			}
		}

		public long ntitc { get { return compressedLength; } }

		public long lnize { get { return uncompressedLength; } }

		public ushort rznhj { get { return fileNameLength; } }

		public ytsxr thhcz { get { return flags; } }

		#region File name and extra fields

		public System.Text.Encoding jctuj => entry.jctuj;

		public void gxxsv(byte[] name, ushort length)
		{
			// When entry.cvmee is set, a name of a different length is silently ignored, so the
			// header size cannot change.
			if (entry.cvmee && length != fileNameLength)
				return;

			fileName = name;
			fileNameLength = length;
			modified = true;
		}

		#endregion

		internal byte[] hdubg() { return fileName; }

		#region Processing flags

		/// <summary>
		/// Brings the header in line with the entry before rewriting, and reports whether anything
		/// now differs from what is stored.
		/// </summary>
		public bool jbgpm()
		{
			if (fileNameLength != entry.cjkqg)
			{
				fileName = entry.dlgqv;
				fileNameLength = entry.cjkqg;
				modified = true;
			}

			if (hzsfx)
			{
				if ((flags & ytsxr.qoguq) != 0 && entry.zsfaa != EncryptionAlgorithm.Zip20)
				{
					// Clearing the flag and replacing the descriptor with an empty one makes
					// writeHeader emit the CRC and sizes inline and nvjph write nothing.
					flags &= ~ytsxr.qoguq;
					dataDescriptor = new mcaqg();
					modified = true;
				}

				if (extraFields.ksxry != null)
				{
					// The length is reduced by the removed field's size so it stays equal to
					// extraFields.hgtsb, which writeHeader checks.
					extraFieldLength -= extraFields.ksxry.oangm;
					extraFields.cljbg();
					modified = true;
				}
			}

			return modified;
		}

		#endregion

		#region File and descriptor times

		public void zhzei(DateTime time, uint dosTime)
		{
			// The extended timestamp extra field is updated only when it already carries that
			// time; the DOS time is always set.
			if (extraFields.pmfrp != null && extraFields.pmfrp.pdanq)
				extraFields.pmfrp.iykxu = time;
			lastModified = dosTime;
			modified = true;
		}

		public void urudl(DateTime? time)
		{
			if (extraFields.pmfrp != null && extraFields.pmfrp.losgp)
			{
				extraFields.pmfrp.xlmay = time;
				modified = true;
			}
		}

		public void kwamn(DateTime? time)
		{
			if (extraFields.pmfrp != null && extraFields.pmfrp.ybosk)
			{
				extraFields.pmfrp.zsysm = time;
				modified = true;
			}
		}

		#endregion

		public qakec(lpceo owner)
		{
			entry	= owner;
			// Absolute header position: a base offset plus the entry's relative offset.
			headerOffset	= lepqa = owner.uwzuc.nitwy.ljudf + owner.dngtc;
		}

		public void ztvyp()
		{
			entry			= null;
		}

		/// <summary>
		/// Reads and validates the header at headerOffset, with every read bounded by limit; by
		/// default the stream position is restored even when an exception is thrown.
		/// </summary>
		public void jwisw(long limit, bool restorePosition = true)
		{
			qdwsn	stream		= entry.uwzuc.nivzb;
			long savedPosition = stream.Position;

			try
			{
				stream.Seek(headerOffset, SeekOrigin.Begin);

				if (stream.Position + hycun > limit)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Local file header refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive,
							entry.dejlk, null));

				if (rxwzz != stream.iundb())
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Offset to a local file header refers to an invalid position.", ArchiveProblemType.CorruptedArchive,
							entry.dejlk, null));

				versionNeeded	= (dainr) stream.ReadByte();
				hostSystem	= (yrkmi) stream.ReadByte();
				flags	= (ytsxr) stream.qwcch();
				compressionMethod	= (CompressionMethod) stream.qwcch();
				lastModified	=	stream.iundb();
				crc32	=	stream.iundb();
				compressedLength	=	stream.iundb();
				uncompressedLength	=	stream.iundb();
				fileNameLength	=	stream.qwcch();
				extraFieldLength		=	stream.qwcch();

				if (stream.Position + fileNameLength > limit)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("File name length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive,
							entry.dejlk, null));
				fileName = new byte[fileNameLength];
				stream.pphic(fileName, 0, fileNameLength);

				if (stream.Position + extraFieldLength > limit)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Extra field length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive,
							entry.dejlk, null));
				// The extra fields are parsed before the descriptor because the presence of a
				// Zip64 extra decides whether the descriptor may hold 64-bit sizes.
				extraFields = new qoilc(this, stream, extraFieldLength);

				if ((flags & ytsxr.qoguq) > 0)
				{
					// The central header's compressed size locates the descriptor, since the local
					// fields are zero or unreliable when the descriptor flag is set.
					dataDescriptor = new mcaqg(stream, (extraFields.xwscu != null), (entry.qmvfr != null && entry.qmvfr.xwscu != null), entry.efiya, limit);
					crc32	= dataDescriptor.cecal;
					compressedLength	= dataDescriptor.laeut;
					uncompressedLength	= dataDescriptor.dpucv;
				}
				else
				{
					dataDescriptor = new mcaqg();
					if (extraFields.xwscu != null)
					{
						if (extraFields.xwscu.mmnkv.HasValue)
							compressedLength = extraFields.xwscu.mmnkv.Value;
						if (extraFields.xwscu.qakmp.HasValue)
							uncompressedLength = extraFields.xwscu.qakmp.Value;
					}
				}

				// Each check runs only when its bit is set in the archive's
				// LocalHeaderVerificationMode.
				var	verificationMode = entry.cejfx.Options.LocalHeaderVerificationMode;

				if ((verificationMode & ZipLocalHeaderVerificationModes.Crc) != 0 && crc32 != entry.uhfze)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("CRC32 differs for Local and Central file headers.", 
							ArchiveProblemType.CorruptedArchive, entry.dejlk, null));
				if ((verificationMode & ZipLocalHeaderVerificationModes.CompressedLength) != 0 && compressedLength != entry.efiya)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Compressed length differs for Local and Central file headers.",
							ArchiveProblemType.CorruptedArchive, entry.dejlk, null));
				if ((verificationMode & ZipLocalHeaderVerificationModes.UncompressedLength) != 0 && uncompressedLength != entry.tslga)
					throw new ZipException("Uncompressed length differs for Local and Central file headers.", 
						ArchiveProblemType.CorruptedArchive, entry.dejlk, null);

				// Set only after every check has passed.
				headerLength = mpwjs;
			}
			finally
			{
				if (restorePosition)
					stream.Seek(savedPosition, SeekOrigin.Begin);
			}
		}

		/// <summary>
		/// Builds a fresh header from the entry's values; a non-zero headerLength means it was
		/// already filled or read, which is rejected.
		/// </summary>
		public void rorbz(bool useZip64)
		{
			if (headerLength != 0)
				throw new ZipException("Cannot perform operation. Header is already filled.", ArchiveProblemType.InternalError);

			versionNeeded	= entry.cyjny;
			hostSystem	= entry.gamev;
			flags	= entry.yncoe;
			compressionMethod	= entry.qezas;
			lastModified	= entry.usujs;
			fileName	= entry.dlgqv;
			fileNameLength	= entry.cjkqg;
			extraFields		= entry.qmvfr.ojcts(this, useZip64);
			extraFieldLength		= extraFields.hgtsb;
			dataDescriptor	= new mcaqg();

			headerLength	= mpwjs;

			modified = true;
		}

		/// <summary>
		/// Copies final CRC and sizes from the entry after its data is known.
		/// </summary>
		public void yvpmv()
		{
			crc32 = entry.uhfze;
			compressedLength = entry.efiya;
			uncompressedLength = entry.tslga;
			if (extraFields.xwscu != null)
			{
				extraFields.xwscu.mmnkv = entry.efiya;
				extraFields.xwscu.qakmp = entry.tslga;
			}
			else if (entry.efiya >= 0xFFFFFFFF || entry.tslga >= 0xFFFFFFFF)
			{
				if (extraFields.ksxry == null || extraFields.ksxry.oangm != 20)
					throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);
				extraFields.cljbg();
				extraFields.btrcp();
				extraFields.xwscu.mmnkv = entry.efiya;
				extraFields.xwscu.qakmp = entry.tslga;
				versionNeeded	= entry.cyjny;
				hostSystem	= entry.gamev;
				if (extraFieldLength != extraFields.hgtsb)
					throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			}

			
			// The descriptor layout follows the presence of the Zip64 extra: 16 bytes without it,
			// 24 with it.
			if ((flags & ytsxr.qoguq) != 0)
				dataDescriptor = new mcaqg(extraFields.xwscu != null, crc32, compressedLength, uncompressedLength);
		}

		public void nvjph()
		{
			// An empty descriptor (length 0) means the values are in the header itself.
			if (dataDescriptor.znmcu <= 0)
				return;

			entry.uwzuc.nivzb.Seek(swujo, SeekOrigin.Begin);
			dataDescriptor.qgbkw(giige.ekkjf);
			if (giige.necyk(LogLevel.Verbose))
				giige.qfjhw(LogLevel.Verbose,
					"Data descriptor written (name={0}; pos={1}; len={2}).",
					entry.zwitu(), swujo, giige.ekkjf.Position - swujo);
		}

		/// <summary>
		/// Rewrites the header at its current offset; valid only if its computed size still equals
		/// headerLength, so the data behind it is not overwritten.
		/// </summary>
		public void qoqyd()
		{
			if (headerLength != mpwjs)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
			giige.ekkjf.Seek(headerOffset, SeekOrigin.Begin);
			writeHeader();
		}

		/// <summary>
		/// Moves the header to offset; dataOffset must equal offset plus the computed header size,
		/// e.g. 1000 + 58 = 1058.
		/// </summary>
		public void ehdsv(long offset, long dataOffset)
		{
			if (offset + mpwjs != dataOffset)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
			headerOffset = offset;

			headerLength = mpwjs;

			giige.ekkjf.Seek(offset, SeekOrigin.Begin);
			writeHeader();
		}

		private void writeHeader()
		{
			if (headerOffset != giige.ekkjf.Position)
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ArchiveProblemType.InternalError);
			if (fileNameLength != fileName.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
			if (extraFieldLength != extraFields.hgtsb)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);

			var	writer = giige.ekkjf;

			writer.qgwit(rxwzz);
			writer.WriteByte((byte) versionNeeded);
			writer.WriteByte((byte) hostSystem);
			writer.xltrq((ushort) flags);
			writer.xltrq((ushort) compressionMethod);
			writer.qgwit(lastModified);
			// With the descriptor flag set, CRC and sizes are written as zeros and appear in the
			// data descriptor instead.
			if ((flags & ytsxr.qoguq) > 0)
			{
				writer.qgwit(0);
				writer.qgwit(0);
				writer.qgwit(0);
			}
			else
			{
				writer.qgwit(crc32);
				writer.qgwit(compressedLengthField);
				writer.qgwit(uncompressedLengthField);
			}
			writer.xltrq(fileNameLength);
			writer.xltrq(extraFieldLength);

			writer.Write(fileName, 0, (int) fileNameLength);

			if (extraFieldLength > 0)
				extraFields.gajbn(writer);

			// Cleared before the final position check; if that check throws, the header counts as
			// saved.
			modified = false;

			if (headerOffset + headerLength != giige.ekkjf.Position)
				throw new ZipException("Corrupted header. Unexpected stream position after writing Local file header.", ArchiveProblemType.InternalError);
			if (giige.necyk(LogLevel.Verbose))
				giige.qfjhw(LogLevel.Verbose,
					"Local file header written (name={0}; pos={1}; len={2}; data-start={3}; data-end={4}; CD-offset={5}).",
					entry.zwitu(), headerOffset, headerLength, vrdwt, swujo, entry.dngtc);
		}

		#region Debug

		public override string ToString() { return entry.dejlk; }

		#endregion

		#region Implementations of heqal

		/// <summary>
		/// A local header has no offset or disk number fields, so those members of heqal throw.
		/// </summary>
		bool heqal.gretd { get { return false; } }

		uint heqal.veicd { get { return compressedLengthField; } }

		uint heqal.ypkop { get { return uncompressedLengthField; } }

		uint heqal.ahvro
		{
			get { throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError); }
		}

		ushort heqal.kzljy
		{
			get { throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError); }
		}

		#endregion

		/// <summary>
		/// Merges extra fields and sets flags; headerLength is recomputed, so the header may grow
		/// and must be placed again, e.g. through ehdsv, before it is written.
		/// </summary>
		public void pejyy(qoilc extra)
		{
			if (headerLength != mpwjs)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
			if (entry.zsfaa == EncryptionAlgorithm.Zip20)
				flags |= ytsxr.qoguq;
			flags |= ytsxr.yvfse;
			compressionMethod = entry.qezas;
			extraFields.qgvvd(extra);
			extraFieldLength = extraFields.hgtsb;
			headerLength = mpwjs;
		}
	}
}
