/*
 * Parses the fixed part and extra fields of a ZIP local file header, then streams and checks the
 * entry data that follows it. ZipLocalHeader must be built with its input just past the 4-byte
 * signature. It resolves zip64 lengths, timestamps and encryption from the extra fields, and works
 * out name and item type lazily. ZipEntryStream reads decompressed bytes through two
 * CountingStreams. When the data ends, it returns unused compressed bytes to the reader's
 * PushbackStream, reads a DataDescriptor from that stream when flagged, and then checks the CRC
 * and both lengths. PushbackStream lets parsers put bytes back and scan ahead for header
 * signatures.
 */
using ytsxr = bovsh.wfvvc;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
namespace idwzl
{

	/// <summary>
	/// Most values are fixed in the constructor. The lengths come from the 32-bit fields unless a
	/// zip64 extra field replaces them, and itemType, name and shortName are caches filled on first
	/// access.
	/// </summary>
	internal class ZipLocalHeader : IZipHeader
	{

		readonly Rebex.IO.Compression.ZipReader reader;

		readonly ZipVersion versionNeeded;

		readonly yrkmi hostSystem;

		readonly ytsxr flags;

		readonly Rebex.IO.Compression.CompressionMethod compressionMethod;

		readonly uint dosDateTime;

		readonly uint crc;

		long compressedLength;

		long uncompressedLength;

		readonly string rawName;

		string name;

		string shortName;

		Rebex.IO.Compression.ArchiveItemType itemType;

		/// <summary>
		/// Offset of the signature that precedes this header; it stays 0 when the input cannot
		/// seek.
		/// </summary>
		readonly long headerOffset;

		readonly qoilc extraFields;

		/// <summary>
		/// Size of the whole header including the signature: 30 fixed bytes plus the name and extra
		/// field lengths.
		/// </summary>
		readonly uint headerLength;

		/// <summary>
		/// Set in the constructor from the uncxf extra field, else from the mxebm extra field, else
		/// Zip20 when the hbccp flag is set; otherwise it keeps its default value.
		/// </summary>
		readonly Rebex.IO.Compression.EncryptionAlgorithm encryption;

		readonly System.DateTime lastWriteTime;

		/// <summary>
		/// Example: a header at offset 100 with an 8-byte name and no extra field has length 38, so
		/// its data starts at 138.
		/// </summary>
		public long DataOffset { get { return headerOffset + (long) headerLength; } }

		public long DataEndOffset { get { return headerOffset + (long) headerLength + compressedLength; } }

		/// <summary>
		/// Without a data descriptor the header value always counts. With one, a zero or 0xFFFFFFFF
		/// field counts as absent unless zip64 gives a nonzero value, so ZipEntryStream takes the
		/// length from the descriptor instead.
		/// </summary>
		public bool HasCompressedLength { get { return !HasDataDescriptor || compressedLength != 0 && compressedLength != uint.MaxValue || HasZip64 && extraFields.xwscu.mmnkv.GetValueOrDefault() != 0; } }

		public bool HasUncompressedLength { get { return !HasDataDescriptor || uncompressedLength != 0 && uncompressedLength != uint.MaxValue || HasZip64 && extraFields.xwscu.qakmp.GetValueOrDefault() != 0; } }

		public bool HasCrc { get { return !HasDataDescriptor || crc != 0 && crc != uint.MaxValue; } }

		public long CompressedLength { get { return compressedLength; } }

		public long UncompressedLength { get { return uncompressedLength; } }

		public uint Crc { get { return crc; } }

		public uint DosDateTime { get { return dosDateTime; } }

		/// <summary>
		/// For entries encrypted through the uncxf extra field, the method stored there replaces
		/// the one in the fixed header.
		/// </summary>
		public Rebex.IO.Compression.CompressionMethod ActualCompressionMethod { get { return IsEncrypted && extraFields.uncxf != null ? extraFields.uncxf.wceqv : compressionMethod; } }

		public Rebex.IO.Compression.EncryptionAlgorithm Encryption { get { return encryption; } }

		public qoilc ExtraFields { get { return extraFields; } }

		public bool HasZip64 { get { return extraFields != null && extraFields.xwscu != null; } }

		/// <summary>
		/// Gives back the 32-bit header form: 0xFFFFFFFF when zip64 carries the length, otherwise
		/// the length cut to 32 bits.
		/// </summary>
		uint StoredCompressedLength { get { return HasZip64 && extraFields.xwscu.mmnkv.HasValue ? uint.MaxValue : (uint) compressedLength; } }

		uint StoredUncompressedLength { get { return HasZip64 && extraFields.xwscu.qakmp.HasValue ? uint.MaxValue : (uint) uncompressedLength; } }

		ytsxr Flags { get { return flags; } }

		public bool HasDataDescriptor { get { return (flags & ytsxr.gmifk) > 0; } }

		/// <summary>
		/// Names use UTF-8 when the jzaki flag is set and ZipArchiveOptions.sqnep otherwise; the
		/// constructor needs this before it decodes rawName.
		/// </summary>
		public Encoding NameEncoding { get { return (flags & ytsxr.jzaki) == 0 ? Rebex.IO.Compression.ZipArchiveOptions.sqnep : Encoding.UTF8; } }

		/// <summary>
		/// Either the hbccp flag bit or the presence of an uncxf extra field marks the entry as
		/// encrypted.
		/// </summary>
		public bool IsEncrypted { get { return (flags & ytsxr.hbccp) != 0 || extraFields != null && extraFields.uncxf != null; } }

		/// <summary>
		/// Every bit of zvfol must be set, not just one of them.
		/// </summary>
		public bool IsStrongEncrypted { get { return (flags & ytsxr.zvfol) == ytsxr.zvfol; } }

		/// <summary>
		/// The signature has already been consumed, so on a seekable input the header offset is the
		/// current position minus 4.
		/// </summary>
		public ZipLocalHeader(Rebex.IO.Compression.ZipReader reader, qdwsn input)
		{
			this.reader = reader;


			if (input.CanSeek) headerOffset = input.Position - 4;

			try
			{
				// The 2-byte version field is read as two single bytes: the required version, then
				// the host system.
				versionNeeded = (ZipVersion)input.ReadByte();
				hostSystem = (yrkmi)input.ReadByte();

				flags = (ytsxr)input.qwcch();
				compressionMethod = (Rebex.IO.Compression.CompressionMethod)input.qwcch();
				dosDateTime = input.iundb();
				// The DOS value is turned into lastWriteTime here; a timestamp from the extra
				// fields may replace it below.
				opiof.awgug(dosDateTime, out lastWriteTime);

				crc = input.iundb();
				compressedLength = input.iundb();
				uncompressedLength = input.iundb();

				ushort nameLength = input.qwcch();
				ushort extraLength = input.qwcch();

				// The 30 bytes are the signature plus 26 bytes of fields read above:
				// 2+2+2+2+4+4+4+4+2+2. A 10-byte name and a 20-byte extra field give 60.
				headerLength = 30 + (uint) nameLength + extraLength;

				rawName = input.xdncx((int) nameLength, NameEncoding);
				extraFields = new qoilc(this, input, (int) extraLength);

				// use 64-bit values if there are any
				var zip64 = extraFields.xwscu;
				if (zip64 != null)
				{
					// Only the lengths the zip64 field actually supplies are replaced; the others
					// keep their 32-bit values.
					if (zip64.mmnkv.HasValue) compressedLength = extraFields.xwscu.mmnkv.Value;
					if (zip64.qakmp.HasValue) uncompressedLength = extraFields.xwscu.qakmp.Value;
				}

				// use higher precision timestamps if available
				if (extraFields.pmfrp != null)
				{
					if (extraFields.pmfrp.iykxu.HasValue) lastWriteTime = extraFields.pmfrp.iykxu.Value;
				}

				// obtain actual encryption details
				if (extraFields.uncxf != null) encryption = extraFields.uncxf.kgrdx;
				else if (extraFields.mxebm != null) encryption = extraFields.mxebm.efecq;
				else if ((flags & ytsxr.hbccp) == ytsxr.hbccp) encryption = Rebex.IO.Compression.EncryptionAlgorithm.Zip20;

				// check for corrupted archive
				if (compressionMethod == Rebex.IO.Compression.CompressionMethod.NoCompression && !IsEncrypted && compressedLength != uncompressedLength)
				{
					// A stored, unencrypted entry must have equal lengths. For example, 100
					// compressed and 98 uncompressed bytes is reported as corrupted.
					throw new ZipException("Invalid or corrupted ZIP archive.",
					   new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.",
						  Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
				}
			}
			catch (EndOfStreamException e)
			{
				// A stream that ends inside the header becomes a CorruptedArchive error, with the
				// original exception kept as the inner one.
				throw new ZipException("Invalid or corrupted ZIP archive.", e, Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive);
			}
		}

		/// <summary>
		/// Only files can be extracted, and links only when followLinks is set. After that, the
		/// method must be supported and the entry must not be strong-encrypted. An encrypted entry
		/// also needs a supported algorithm and, when only mxebm describes the encryption, a
		/// supported mxebm.pusrl.
		/// </summary>
		public bool CanExtract(bool followLinks)
		{
			switch (ItemType)
			{
				case Rebex.IO.Compression.ArchiveItemType.File:
					break;

				case Rebex.IO.Compression.ArchiveItemType.Link:
					if (followLinks) break;
					return false;

				default:
					return false;
			}

			if (!Rebex.IO.Compression.ZipArchive.qxuhd(ActualCompressionMethod)) return false;
			if (IsStrongEncrypted) return false;
			if (!IsEncrypted) return true;
			if (!Rebex.IO.Compression.ZipArchive.fnwbx(Encryption)) return false;
			if (extraFields != null && extraFields.uncxf == null && extraFields.mxebm != null) return Rebex.IO.Compression.ZipArchive.wnwtf(extraFields.mxebm.pusrl);
			return true;
		}

		/// <summary>
		/// The result is computed on first use and stored in itemType, where 0 means not yet
		/// computed. Nonzero attributes from the pqqrm extra field take priority; otherwise the
		/// required version decides.
		/// </summary>
		public Rebex.IO.Compression.ArchiveItemType ItemType
		{
			get
			{
				if (itemType == 0)
				{
					var attributes = Attributes;
					if (attributes != null)
					{
						// external attributes override internal attributes
						if (mzihm.magyf(attributes)) return itemType = Rebex.IO.Compression.ArchiveItemType.File;
						if (mzihm.hsryj(attributes)) return itemType = Rebex.IO.Compression.ArchiveItemType.Directory;
						if (mzihm.huduw(attributes)) return itemType = Rebex.IO.Compression.ArchiveItemType.Link;
						return itemType = Rebex.IO.Compression.ArchiveItemType.Unknown;
					}

					switch (versionNeeded)
					{
						case ZipVersion.Default:
						case ZipVersion.Deflate:
							// For versions 10 and 20, an empty stored entry with CRC 0 is a
							// directory if its raw name ends in '/', or in '\\' when the reader
							// option ocmla is set. For example, "docs/" becomes Directory and
							// "a.txt" with 0 bytes becomes File.
							if (compressedLength == 0 && uncompressedLength == 0 && crc == 0 && compressionMethod == Rebex.IO.Compression.CompressionMethod.NoCompression)
							{
								if (rawName.EndsWith("/", StringComparison.Ordinal) ||
									reader.anblw.ocmla && rawName.EndsWith("\\", StringComparison.Ordinal)) return itemType = Rebex.IO.Compression.ArchiveItemType.Directory;
								return itemType = Rebex.IO.Compression.ArchiveItemType.File;
							}
							else return itemType = Rebex.IO.Compression.ArchiveItemType.File;

						case ZipVersion.VolumeLabel:
						case ZipVersion.PatchData:
						case ZipVersion.CentralDirectoryEncryption:
							return itemType = Rebex.IO.Compression.ArchiveItemType.Unknown;

						default:
							// Versions above 63 are Unknown; other unlisted values such as 45 are
							// File.
							if ((int)versionNeeded > 63) return itemType = Rebex.IO.Compression.ArchiveItemType.Unknown;
							return itemType = Rebex.IO.Compression.ArchiveItemType.File;
					}
				}

				return itemType;
			}
		}

		/// <summary>
		/// A zero attribute value counts as absent, so ItemType falls back to the version rules.
		/// </summary>
		public int? Attributes => extraFields.pqqrm != null && extraFields.pqqrm.rkpxl != 0 ? (int) extraFields.pqqrm.rkpxl : default(int?);

		public long? ExtendedValue => extraFields.pqqrm != null ? extraFields.pqqrm.thsbo : default(long?);

		public virtual long? OwnerId => extraFields.pqqrm != null ? (long) extraFields.pqqrm.vhsoy : default(long?);

		public virtual long? GroupId => extraFields.pqqrm != null ? (long) extraFields.pqqrm.ivudb : default(long?);

		/// <summary>
		/// The extended timestamp comes first. A DOS time equal to opiof.ysdfg or DateTime.MinValue
		/// gives null rather than a date.
		/// </summary>
		public DateTime? LastWriteTime
		{
			get
			{
				if (extraFields.pmfrp != null)
					if (extraFields.pmfrp.iykxu != null) return extraFields.pmfrp.iykxu;
				if (lastWriteTime == opiof.ysdfg || lastWriteTime == DateTime.MinValue) return default;
				return lastWriteTime;
			}
		}

		public DateTime? LastAccessTime => extraFields.pmfrp != null ? extraFields.pmfrp.xlmay : default(DateTime?);

		public DateTime? CreationTime => extraFields.pmfrp != null ? extraFields.pmfrp.zsysm : default(DateTime?);

		public string Name
		{
			get
			{
				if (name == null)
				{
					// Built once from rawName using the reader's options; an empty result becomes
					// "_" when option ogdjn is set.
					name = tghdv.hhgrb(reader.anblw, rawName, false);
					if (name.Length == 0 && reader.anblw.ogdjn) name = "_";
				}
				return name;
			}
		}

		public string ShortName
		{
			get
			{
				// Derived from Name, so Name's "_" substitute carries through here.
				if (shortName == null) shortName = tghdv.rjpou(Name);
				return shortName;
			}
		}

		bool IZipHeader.IsCentralDirectoryHeader => false;

		uint IZipHeader.CompressedLength32 => StoredCompressedLength;

		uint IZipHeader.UncompressedLength32 => StoredUncompressedLength;

		/// <summary>
		/// A local header holds no local header offset or disk number, so asking for either one
		/// through IZipHeader throws an InternalError.
		/// </summary>
		uint IZipHeader.LocalHeaderOffset32 => throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError);

		ushort IZipHeader.DiskNumber => throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError);
	}
}
namespace idwzl
{

	/// <summary>
	/// Reads one entry's decompressed bytes. It can update a CRC as it goes and checks CRC and
	/// lengths once, when the data ends.
	/// </summary>
	internal class ZipEntryStream : xobhd
	{
		readonly Rebex.IO.Compression.ZipReader reader;

		readonly CountingStream compressed, decompressed;

		readonly ZipLocalHeader header;

		readonly string archiveName;

		readonly sbqed checksum;

		/// <summary>
		/// Once set, Read returns 0 without touching the inner streams, so the end checks and the
		/// descriptor read run only once.
		/// </summary>
		bool finished;

		public ZipEntryStream(Rebex.IO.Compression.ZipReader reader, CountingStream decompressed, CountingStream compressed, bool verifyCrc, ZipLocalHeader header, string archiveName) : base(decompressed, false)
		{
			this.reader = reader;
			this.decompressed = decompressed;
			this.compressed = compressed;
			this.header = header;
			this.archiveName = archiveName;

			// When CRC checking is off, checksum stays null and the CRC comparison is skipped; the
			// length checks still run.
			if (verifyCrc) checksum = new sbqed();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (finished) return 0;

			try
			{
				var read = base.Read(buffer, offset, count);

				// horrible hack based on speculation and observation: WinZip sometimes writes one redundant byte of compressed data
				// even though it sets is correctly to uncompressed length. we simulate decompressor behavior and read further to see if
				// another data come from the inner stream. obviously this only applies if uncompressed length is set.
				if (header.HasUncompressedLength)
				{
					// Example: with an expected length of 100, a total of 101 means the stored
					// length is wrong.
					if (decompressed.TotalBytes > header.UncompressedLength) throw Rebex.IO.Compression.ZipReader.ptwlk("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, header, archiveName);
					// At exactly the expected length, one more read must return nothing. Any
					// further output means the compressed data did not end where the length says.
					if (decompressed.TotalBytes == header.UncompressedLength) if (base.Read(buffer, offset, count) > 0) throw Rebex.IO.Compression.ZipReader.ptwlk("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, header, archiveName);
				}

				// Only bytes actually returned to the caller are fed to the CRC.
				if (checksum != null && read > 0) checksum.Process(buffer, offset, read);

				// The end is either the inner stream running dry or the expected uncompressed
				// length being reached.
				if (read <= 0 || decompressed.TotalBytes == header.UncompressedLength)
				{
					var compressedRead = compressed.TotalBytes;
					var decompressedRead = decompressed.TotalBytes;
					var expectedCompressed = header.CompressedLength;
					var expectedUncompressed = header.UncompressedLength;
					var expectedCrc = header.Crc;
					// When the decompressor has reached state tmoxd, it may have read past the
					// entry's data. Those bytes are taken off the compressed count and pushed back
					// so that the descriptor and next header can be read. Example: LastReadCount
					// 4096 with 100 unused pushes back 100 bytes from offset 3996 of
					// inflater.tthkp.
					if (decompressed.InnerStream is Rebex.IO.Compression.Streams.DecompressionStream inflater && inflater.qzsgq.qqxze == gwbvl.tmoxd)
					{
						int unused = inflater.qzsgq.tzqpp();
						compressedRead -= unused;
						// Unget
						reader.eirag.Unget(inflater.tthkp, compressed.LastReadCount - unused, unused);
					}

					if (header.HasDataDescriptor)
					{
						// The descriptor follows the data. Only values the header lacks are taken
						// from it; known header values stay as expected values.
						var descriptor = new DataDescriptor(reader.eirag, header.HasZip64);
						if (!header.HasCompressedLength) expectedCompressed = descriptor.CompressedLength;
						if (!header.HasUncompressedLength) expectedUncompressed = descriptor.UncompressedLength;
						if (!header.HasCrc) expectedCrc = descriptor.Crc;
					}

					// Checks run in order: CRC first, then compressed length, then uncompressed
					// length.
					if (checksum != null) if (checksum.nfqsw != expectedCrc) throw new ZipException("CRC-32 check failed.", Rebex.IO.Compression.ArchiveProblemType.CrcCheckFailed, header.Name, archiveName);
					if (compressedRead != expectedCompressed) throw Rebex.IO.Compression.ZipReader.ptwlk("Compressed data doesn't end properly or stored compressed length is invalid.", null, header, archiveName);
					if (decompressedRead != expectedUncompressed) throw Rebex.IO.Compression.ZipReader.ptwlk("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, header, archiveName);
					finished = true;
				}

				return read;
			}
			catch (gvaxb e)
			{
				// Decompressor errors and cryptographic errors are both reported through
				// ZipReader.ptwlk with the entry and archive names.
				throw Rebex.IO.Compression.ZipReader.ptwlk("Compressed data is corrupted.", e, header, archiveName);
			}
			catch (System.Security.Cryptography.CryptographicException e)
			{
				throw Rebex.IO.Compression.ZipReader.ptwlk("Specified password is incorrect or encrypted data is corrupted.", e, header, archiveName);
			}
		}
	}
}
namespace idwzl
{

	/// <summary>
	/// Bytes put back are held in praak from pushbackStart for pushbackCount bytes. Unget always
	/// puts them in front, and Read drains them before reading the underlying stream.
	/// </summary>
	internal class PushbackStream : qdwsn
	{
		int pushbackStart, pushbackCount;

		public PushbackStream(Stream s, bool leaveOpen) : base(s, leaveOpen)
		{
		}

		public void Advance()
		{
			monig();
		}

		/// <summary>
		/// A seekable stream just moves back 4 bytes whatever the value. Otherwise the value is
		/// pushed back little-endian: 0x04034B50 becomes 50 4B 03 04.
		/// </summary>
		public void UngetUInt32(uint value)
		{
			// Unget
			if (CanSeek)
			{
				Seek(-4, SeekOrigin.Current);
				return;
			}
			byte[] bytes = new byte[4];
			bytes[0] = (byte)value;
			bytes[1] = (byte)(value >> 8);
			bytes[2] = (byte)(value >> 16);
			bytes[3] = (byte)(value >> 24);
			Unget(bytes, 0, 4);
		}

		public virtual void Unget(byte[] data, int dataOffset, int count)
		{
			if (count == 0) return;

			if (CanSeek) { Seek(-count, SeekOrigin.Current); return; } // wishful thinking!

			// Growing case: an 8-byte buffer holding 6 bytes plus 4 new bytes becomes a 10-byte
			// array, with the new bytes first and the old ones after.
			if (pushbackCount + count > praak.Length)
			{
				// create new array large enought to fit all current buffer and new data
				byte[] bf = new byte[pushbackCount + count];
				Array.Copy(data, dataOffset, bf, 0, count);
				Array.Copy(praak, pushbackStart, bf, count, pushbackCount);
				praak = bf;
				pushbackStart = 0; // start is at the new data
				pushbackCount = bf.Length; // now buffer is filled fully
			}
			else
			{
				// shift the current content in buffer backwards if needed
				if (count > pushbackStart)
				{
					Array.Copy(praak, pushbackStart, praak, praak.Length - pushbackCount, pushbackCount);
					pushbackStart = praak.Length - pushbackCount;
				}

				// copy new data directly into buffer
				Array.Copy(data, dataOffset, praak, pushbackStart - count, count);
				pushbackStart -= count;
				pushbackCount += count;
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// Pushed-back bytes are returned alone, even if fewer than count, and never mixed with
			// fresh bytes in one call.
			if (pushbackCount > 0)
			{
				int n = Math.Min(pushbackCount, count);
				Array.Copy(praak, pushbackStart, buffer, offset, n);
				pushbackStart += n;
				pushbackCount -= n;
				return n;
			}
			return base.Read(buffer, offset, count);
		}

		/// <summary>
		/// Keeps a window of the last four bytes. Each new byte enters as the top byte, so the
		/// window equals a little-endian read ending there: bytes 50 4B 03 04 give 0x04034B50. On a
		/// match, the bytes after it are pushed back, leaving the stream just past the signature;
		/// false means the stream ended.
		/// </summary>
		public bool FindSignature(uint first, uint second, out uint signature)
		{
			if (!ckrrj(out signature)) return false;
			if (signature == first || signature == second) return true;

			if (praak.Length < xclay) praak = new byte[xclay];

			while (true)
			{
				int count = qilqg(praak, 0, praak.Length);
				if (count == 0) return false;
				for (int i = 0; i < count; i++)
				{
					signature = signature >> 8;
					signature = signature | (uint)praak[i] << 24;
					if (signature == first || signature == second) { i++; Unget(praak, i, count - i); return true; }
				}
			}
		}
	}
}
namespace idwzl
{

	/// <summary>
	/// TotalBytes adds up every positive read. LastReadCount keeps the size of the latest nonzero
	/// read, which ZipEntryStream uses to find unused bytes.
	/// </summary>
	internal class CountingStream : qdwsn
	{
		long totalBytes;

		int lastReadCount;

		public long TotalBytes => totalBytes;

		public int LastReadCount => lastReadCount;

		public Stream InnerStream => rniyl();

		public CountingStream(Stream s, bool leaveOpen) : base(s, leaveOpen)
		{
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int n = base.Read(buffer, offset, count);
			if (n > 0) { lastReadCount = n; totalBytes += (long)n; }
			return n;
		}
	}
	internal class CloseNotifyStream : xobhd
	{
		readonly Action onClose;

		public CloseNotifyStream(Stream inner, Action onClose) : base(inner, false) { this.onClose = onClose; }
		/// <summary>
		/// onClose runs after base.jemsa, even when that call throws.
		/// </summary>
		protected override void jemsa() { try { base.jemsa(); } finally { if (onClose != null) onClose(); } }
	}
}
namespace idwzl
{

	internal interface IProgressSink<T> { void Report(T item, long value); }

	/// <summary>
	/// Reads six 32-bit words, or seven when the first is the optional descriptor signature. It
	/// picks the 32-bit or 64-bit layout by where a local or central header signature follows, then
	/// pushes back the words it did not use.
	/// </summary>
	internal class DataDescriptor
	{
		public readonly uint Crc;
		public readonly long CompressedLength, UncompressedLength;

		public DataDescriptor(PushbackStream input, bool zip64)
		{
			int last = -1;
			uint[] values = new uint[8];
			values[++last] = input.iundb();
			values[++last] = input.iundb();
			values[++last] = input.iundb();
			values[++last] = input.iundb();
			values[++last] = input.iundb();
			values[++last] = input.iundb();
			int index = 0;
			if (values[0] == 0x08074B50U)
			{
				values[++last] = input.iundb();
				++index;
			}

			// A layout is chosen if a header signature sits right after it: at index+3 for 32-bit
			// (CRC and two lengths) or at index+5 for 64-bit. If the first word matched the
			// descriptor signature but the layout only fits when counting from word 0, index goes
			// back to 0 and that word is read as the CRC. If nothing matches, the zip64 argument
			// decides.
			if (zip64) // we assume 64bit is present. if current 64bit content isn't local header, set 32bit mode and vice versa
			{
				if (!IsHeaderSignature(values[index + 5])) // local header 64bit
				{
					if (IsHeaderSignature(values[index + 4])) // local header 32bit
						index = 0;
					else if (IsHeaderSignature(values[index + 3])) // central header 32bit
						zip64 = false;
					else if (IsHeaderSignature(values[index + 2])) // central header 32bit + stripped
					{
						index = 0;
						zip64 = false;
					}
				}
			}
			else if (!IsHeaderSignature(values[index + 3])) // local header 32bit
			{
				if (IsHeaderSignature(values[index + 2])) // local header 32bit + stripped
					index = 0;
				else if (IsHeaderSignature(values[index + 5])) // local header 64bit
					zip64 = true;
				else if (IsHeaderSignature(values[index + 4])) // local header 64bit
				{
					index = 0;
					zip64 = true;
				}
			}
			Crc = values[index++];
			// Arguments are evaluated left to right, so the earlier word of each pair is the first
			// argument to ghmsp.
			if (zip64) { CompressedLength = PushbackStream.ghmsp(values[index++], values[index++]); UncompressedLength = PushbackStream.ghmsp(values[index++], values[index++]); }
			else { CompressedLength = values[index++]; UncompressedLength = values[index++]; }

			// Example: with the signature first and no zip64, words 1 to 3 are used, and words 6,
			// 5 and 4 are pushed back in that order. Because each Unget goes in front, they come
			// back as 4, 5, 6, so the next header signature is read first.
			for (int i = last; i >= index; i--) input.UngetUInt32(values[i]);
		}

		static bool IsHeaderSignature(uint value) { return value == 0x04034B50U || value == 0x02014B50U; }
	}
}
namespace idwzl
{

	internal enum ZipHeaderState : int
	{
		None = 0,
		Local = 1,
		Central = 2,
		Invalid = 32768,
	}

	internal enum ArchiveStateKind
	{
		None = 0,
		Partial = 1,
		Complete = 2,
	}

	/// <summary>
	/// Deflate and Folder share 20, and Zip64 and MaxSupported share 45. ItemType names 10, 11, 20,
	/// 27 and 62 directly.
	/// </summary>
	internal enum ZipVersion : ushort
	{
		Default = 10,
		VolumeLabel = 11,
		Deflate = 20,
		Folder = 20,
		Deflate64 = 21,
		Implode = 25,
		PatchData = 27,
		Zip64 = 45,
		CentralDirectoryEncryption = 62,
		MaxSupported = 45,
	}

	internal enum ArchiveResultKind
	{
		None = 0,
		Success = 1,
		Failure = 2,
	}

	/// <summary>
	/// Each level includes the one before it: Standard is 3, Full is 7 and All is 15. Special and
	/// Marker are separate bits outside All.
	/// </summary>
	[Flags]
	internal enum ZipFeatures
	{
		Basic = 1,
		Extended = 2,
		Standard = Basic | Extended,
		Full = Standard | 4,
		All = Full | 8,
		Special = 0x100,
		Marker = 0x4000,
	}
}
