/*
 * Parses a ZIP local file header and exposes its fields, then checks an entry's data as it is
 * decompressed. The wviyz constructor reads the header from a stream positioned just after its
 * 4-byte signature, folding in Zip64 sizes, NTFS times and encryption details from the extra
 * fields. When flag bit 8 is set, sizes and CRC may be unknown in the header, so fnydq, which
 * wraps the decompressed stream, builds an xsvhc from the words that follow the data and takes the
 * missing values from it. Once the entry's end is reached, fnydq compares CRC and both lengths
 * against the expected values; kvmcz runs a callback after its stream closes.
 */
using addva = Rebex.IO.Compression.HostSystem;
using nsvxs = idwzl.IZipHeader;
using wubco = bovsh.hgpki;
using zxqru = bovsh.wfvvc;
using wcixk = przdo.heyrl;
using xwefe = bovsh.ichyv;
using gegvw = Rebex.IO.Compression.ZipArchive;
using wxlup = bovsh.qqxew;
using tbeoz = Rebex.IO.Compression.CompressionMethod;
using abgfh = Rebex.IO.Compression.ArchiveItemType;
using qasur = Rebex.IO.Compression.EncryptionAlgorithm;
using nannr = Rebex.Crc32;
using emrhw = Rebex.IO.Compression.Streams.OpenMode;
using uznkt = Rebex.IO.Compression.Streams.CompressionFormat;
using hcyyp = Rebex.IO.Compression.CompressorState;
using ijtvf = Rebex.IO.Compression.BlockFlag;
using aytew = Rebex.IO.Compression.ICompressor;
using ohgxq = Rebex.IO.Compression.ZipException;
using sycyk = Rebex.IO.Compression.ArchiveProblemType;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using System;
using System.IO;
using System.Text;

namespace gxmkg
{
	internal class wviyz : nsvxs
	{
		private readonly sitxm owner;

		private wubco version;

		private addva hostSystem;

		private zxqru flags;

		private tbeoz method;

		private uint dosTime;

		private uint crc;

		private long compressedLength;

		private long uncompressedLength;

		private string rawName;

		private string path;

		private string name;

		private abgfh entryKind;

		private ZipExtraFieldList extraFields;

		private qasur encryption;

		private System.DateTime lastWriteTime;

		private long headerOffset;

		/// <summary>
		/// Whole local header size: 30 fixed bytes plus name and extra field lengths.
		/// </summary>
		private uint headerLength;

		/// <summary>
		/// Offset of the entry's data. For example, a header at 100 with an 8-byte name and no
		/// extra field gives 100 + 38 = 138.
		/// </summary>
		public long mujec => headerOffset + headerLength;

		public long qdryl => headerOffset + headerLength + compressedLength;

		/// <summary>
		/// True when the compressed length can be trusted. Without flag bit 8 the header value is
		/// used as is; with it, 0 or 0xFFFFFFFF mean unknown unless a Zip64 field holds a nonzero
		/// compressed size.
		/// </summary>
		public bool vystt
		{
			get
			{
				if (pjeva)
				{
					if (compressedLength == 0 || compressedLength == uint.MaxValue)
					{
						if (yukee)
						{
							return extraFields.Zip64Field.CompressedSize.GetValueOrDefault() != 0;
						}
						return false;
					}
					return true;
				}
				return true;
			}
		}

		public bool shukm
		{
			get
			{
				if (pjeva)
				{
					if (uncompressedLength == 0 || uncompressedLength == uint.MaxValue)
					{
						if (yukee)
						{
							return extraFields.Zip64Field.UncompressedSize.GetValueOrDefault() != 0;
						}
						return false;
					}
					return true;
				}
				return true;
			}
		}

		/// <summary>
		/// With flag bit 8 set, a CRC of 0 or 0xFFFFFFFF counts as not stored, so the value must
		/// come from the xsvhc that follows the data.
		/// </summary>
		public bool kdpbk
		{
			get
			{
				if (pjeva)
				{
					if (crc != 0)
					{
						return crc != uint.MaxValue;
					}
					return false;
				}
				return true;
			}
		}

		public long fegbb => compressedLength;

		public long necwn => uncompressedLength;

		public uint kcfqf => crc;

		public uint guwth => dosTime;

		/// <summary>
		/// For entries with an AES field, the method in that field replaces the header's method;
		/// otherwise the header's method is returned.
		/// </summary>
		public tbeoz ohlpc
		{
			get
			{
				if (egqyz)
				{
					ZipExtraFieldList extra = extraFields;
					if (extra != null && extra.AesField != null)
					{
						return extraFields.AesField.Method;
					}
				}
				return method;
			}
		}

		public qasur vrtxq => encryption;

		public ZipExtraFieldList wprix => extraFields;

		public bool yukee
		{
			get
			{
				ZipExtraFieldList extra = extraFields;
				if (extra != null)
				{
					return extra.Zip64Field != null;
				}
				return false;
			}
		}

		/// <summary>
		/// Reports 0xFFFFFFFF when the Zip64 field carries the size, otherwise the 64-bit value
		/// truncated to 32 bits.
		/// </summary>
		private uint CompressedLength32
		{
			get
			{
				if (yukee && extraFields.Zip64Field.CompressedSize.HasValue)
				{
					return uint.MaxValue;
				}
				return (uint)compressedLength;
			}
		}

		private uint UncompressedLength32
		{
			get
			{
				if (yukee && extraFields.Zip64Field.UncompressedSize.HasValue)
				{
					return uint.MaxValue;
				}
				return (uint)uncompressedLength;
			}
		}

		private zxqru GeneralFlags => flags;

		public bool pjeva => (((ushort)flags) & 8) > 0;

		public Encoding nwvzm
		{
			get
			{
				if ((flags & zxqru.jzaki) != 0)
				{
					return Encoding.UTF8;
				}
				return wxlup.defaultEncoding;
			}
		}

		public bool egqyz
		{
			get
			{
				if ((flags & zxqru.hbccp) == 0)
				{
					ZipExtraFieldList extra = extraFields;
					if (extra != null)
					{
						return extra.AesField != null;
					}
					return false;
				}
				return true;
			}
		}

		public bool wovuw => (flags & zxqru.zvfol) == zxqru.zvfol;

		/// <summary>
		/// When the stream cannot seek, headerOffset stays 0, so mujec and qdryl are then relative
		/// to 0 rather than to the header.
		/// </summary>
		public wviyz(sitxm archive, mmxzw input)
		{
			owner = archive;
			if (((Stream)input).CanSeek)
			{
				headerOffset = ((Stream)input).Position - 4;
			}
			try
			{
				// These reads cover 26 bytes; with the 4 signature bytes already consumed that is
				// the 30 counted in headerLength.
				version = (wubco)(ushort)((Stream)input).ReadByte();
				hostSystem = (addva)(byte)((Stream)input).ReadByte();
				flags = (zxqru)input.ReadUInt16();
				method = (tbeoz)input.ReadUInt16();
				dosTime = input.ReadUInt32();
				ogyzz.TryFromDosDateTime(dosTime, out lastWriteTime);
				crc = input.ReadUInt32();
				compressedLength = input.ReadUInt32();
				uncompressedLength = input.ReadUInt32();
				ushort nameLength = input.ReadUInt16();
				ushort extraLength = input.ReadUInt16();
				headerLength = 30u + nameLength + extraLength;
				// Flags are read before the name so that nwvzm can pick UTF-8 or the default
				// encoding for it.
				rawName = input.ReadString(nameLength, nwvzm);
				extraFields = new ZipExtraFieldList(this, input, extraLength);
				ZipExtraFieldList.ZipItemFieldZip64 zip64 = extraFields.Zip64Field;
				// Zip64 values replace only the 32-bit sizes they actually carry; an absent size
				// keeps the header value.
				if (zip64 != null)
				{
					if (zip64.CompressedSize.HasValue)
					{
						compressedLength = extraFields.Zip64Field.CompressedSize.Value;
					}
					if (zip64.UncompressedSize.HasValue)
					{
						uncompressedLength = extraFields.Zip64Field.UncompressedSize.Value;
					}
				}
				ZipExtraFieldList extra = extraFields;
				// An NTFS modification time, when present, replaces the one decoded from the DOS
				// date and time.
				if (extra != null && extra.NtfsField != null)
				{
					ZipExtraFieldList extraTimes = extraFields;
					if (extraTimes != null && extraTimes.NtfsField.LastModified.HasValue)
					{
						lastWriteTime = extraFields.NtfsField.LastModified.Value;
					}
				}
				// The AES field takes precedence over the strong-encryption field, and the flag
				// bit alone only implies Zip20.
				if (extraFields.AesField != null)
				{
					encryption = extraFields.AesField.Algorithm;
				}
				else if (extraFields.StrongEncryptionField != null)
				{
					encryption = extraFields.StrongEncryptionField.Algorithm;
				}
				else if ((flags & zxqru.hbccp) == zxqru.hbccp)
				{
					encryption = qasur.Zip20;
				}
				// A stored, unencrypted entry must have equal lengths; encrypted entries are
				// exempt from this check.
				if (method == tbeoz.NoCompression && !egqyz && compressedLength != uncompressedLength)
				{
					throw new ohgxq("Invalid or corrupted ZIP archive.", new ohgxq("Compressed length and uncompressed length differ although data is stored uncompressed.", sycyk.CorruptedArchive));
				}
			}
			catch (EndOfStreamException inner)
			{
				// A truncated header is reported as a corrupted archive, not as an end-of-stream
				// error.
				throw new ohgxq("Invalid or corrupted ZIP archive.", inner, sycyk.CorruptedArchive);
			}
		}

		/// <summary>
		/// Decides whether the entry can be read. It accepts files, and directories only when
		/// includeDirectories is true, with a method ZipArchive accepts and without the wovuw flag.
		/// Encrypted entries also need an AES or Zip20 algorithm, and a strong-encryption field
		/// needs a key length that wyqks accepts.
		/// </summary>
		public bool uesdg(bool includeDirectories)
		{
			switch (ijaci)
			{
			case abgfh.Directory:
				if (!includeDirectories)
				{
					return false;
				}
				break;
			case abgfh.File:
				break;
			default:
				return false;
			}
			if (!gegvw.IsValidCompressionMethod(ohlpc))
			{
				return false;
			}
			if (wovuw)
			{
				return false;
			}
			if (!egqyz)
			{
				return true;
			}
			if (!gegvw.IsAesOrZip20Algorithm(vrtxq))
			{
				return false;
			}
			ZipExtraFieldList extra = extraFields;
			if (extra == null || extra.AesField != null)
			{
				return true;
			}
			ZipExtraFieldList extraAes = extraFields;
			if (extraAes != null && extraAes.StrongEncryptionField != null)
			{
				return gegvw.wyqks(extraFields.StrongEncryptionField.KeyLength);
			}
			return true;
		}

		/// <summary>
		/// Computed once and cached in entryKind; the enum's default value means it has not been
		/// computed yet.
		/// </summary>
		public abgfh ijaci
		{
			get
			{
				if (entryKind == default(abgfh))
				{
					// A nonzero Unix mode from the extra field decides the kind before anything
					// else.
					int? kind = mizoo;
					if (kind.HasValue)
					{
						if (upfeh.IsFile(kind))
						{
							return entryKind = abgfh.File;
						}
						if (upfeh.IsDirectory(kind))
						{
							return entryKind = abgfh.Directory;
						}
						if (upfeh.IsLink(kind))
						{
							return entryKind = abgfh.Link;
						}
						return entryKind = abgfh.Unknown;
					}
					switch (version)
					{
					case wubco.uutcj:
					case wubco.emvbg:
						// Without a mode, an empty stored entry with zero CRC whose name ends in
						// '/' is a directory; a trailing '\\' also counts when the owner's favyo
						// option is set.
						if (compressedLength == 0L && uncompressedLength == 0L && crc == 0 && method == tbeoz.NoCompression && (rawName.EndsWith("/", StringComparison.Ordinal) || (owner.grapg.favyo && rawName.EndsWith("\\", StringComparison.Ordinal))))
						{
							return entryKind = abgfh.Directory;
						}
						return entryKind = abgfh.File;
					case wubco.hptcl:
					case wubco.yxubv:
					case wubco.ylvsh:
						return entryKind = abgfh.Unknown;
					default:
						// Any other version value above 63 is treated as unknown; the rest are
						// files.
						if ((ushort)version > 63)
						{
							return entryKind = abgfh.Unknown;
						}
						return entryKind = abgfh.File;
					}
				}
				return entryKind;
			}
		}

		public int? mizoo
		{
			get
			{
				ZipExtraFieldList extra = extraFields;
				// A mode of 0 is reported as null, the same as a missing Unix field.
				if (extra != null && extra.UnixField != null && extraFields.UnixField.Mode != 0)
				{
					return (int)extraFields.UnixField.Mode;
				}
				return null;
			}
		}

		public long? lkxox
		{
			get
			{
				ZipExtraFieldList extra = extraFields;
				if (extra != null && extra.UnixField != null)
				{
					return extraFields.UnixField.Device;
				}
				return null;
			}
		}

		public virtual long? wkfci
		{
			get
			{
				ZipExtraFieldList extra = extraFields;
				if (extra != null && extra.UnixField != null)
				{
					return extraFields.UnixField.UserId;
				}
				return null;
			}
		}

		public virtual long? xzmtc
		{
			get
			{
				ZipExtraFieldList extra = extraFields;
				if (extra != null && extra.UnixField != null)
				{
					return extraFields.UnixField.GroupId;
				}
				return null;
			}
		}

		public System.DateTime? rjmae
		{
			get
			{
				ZipExtraFieldList extra = extraFields;
				if (extra != null && extra.NtfsField != null && extraFields.NtfsField.LastModified.HasValue)
				{
					return extraFields.NtfsField.LastModified;
				}
				// The minimum DOS date and DateTime.MinValue are treated as no timestamp, so null
				// is returned for them.
				if (!(lastWriteTime == ogyzz.MinDosDate) && !(lastWriteTime == DateTime.MinValue))
				{
					return lastWriteTime;
				}
				return null;
			}
		}

		public System.DateTime? dwzxr
		{
			get
			{
				ZipExtraFieldList extra = extraFields;
				if (extra != null && extra.NtfsField != null)
				{
					return extraFields.NtfsField.LastAccess;
				}
				return null;
			}
		}

		public System.DateTime? wwbhe
		{
			get
			{
				ZipExtraFieldList extra = extraFields;
				if (extra != null && extra.NtfsField != null)
				{
					return extraFields.NtfsField.Creation;
				}
				return null;
			}
		}

		public string ppipm
		{
			get
			{
				// The sanitized path is computed once from rawName; if sanitizing leaves it empty
				// and the owner's sapgy option is set, it becomes "_".
				if (path == null)
				{
					path = kmyje.SanitizePath(owner.grapg, rawName, false);
					if (path.Length == 0 && owner.grapg.sapgy)
					{
						path = "_";
					}
				}
				return path;
			}
		}

		public string joqkc
		{
			get
			{
				if (name == null)
				{
					name = kmyje.GetLastSegment(ppipm);
				}
				return name;
			}
		}

		/// <summary>
		/// A local header has no local-header offset or disk number, so those members throw.
		/// </summary>
		bool nsvxs.IsCentralDirectoryHeader => false;

		uint nsvxs.CompressedLength32 => CompressedLength32;

		uint nsvxs.UncompressedLength32 => UncompressedLength32;

		uint nsvxs.LocalHeaderOffset32 => throw new ohgxq("Cannot perform operation. Local header offset is not present.", sycyk.InternalError);

		ushort nsvxs.DiskNumber => throw new ohgxq("Cannot perform operation. Disk number is not present.", sycyk.InternalError);

		System.Text.Encoding nsvxs.NameEncoding => nwvzm;
	}
	internal class xsvhc
	{
		public readonly uint vcjni;

		public readonly long jbwrp;

		public readonly long xgsxp;

		/// <summary>
		/// Reads six 32-bit words up front, plus one more when the first word equals the
		/// leading-marker constant, which then moves the field start to index 1.
		/// </summary>
		public xsvhc(zpizt reader, bool zip64)
		{
			int last = -1;
			uint[] values = new uint[8];
			values[++last] = reader.ReadUInt32();
			values[++last] = reader.ReadUInt32();
			values[++last] = reader.ReadUInt32();
			values[++last] = reader.ReadUInt32();
			values[++last] = reader.ReadUInt32();
			values[++last] = reader.ReadUInt32();
			int index = 0;
			if (values[0] == 134695760)
			{
				values[++last] = reader.ReadUInt32();
				index++;
			}
			// Checks where a header signature falls to decide the real layout. For example, with
			// the marker present and zip64 expected, the next header should sit at values[6]; if
			// values[4] holds it instead, the fields are taken as marker, CRC and two 32-bit
			// sizes.
			if (zip64)
			{
				if (!IsHeaderSignature(values[index + 5]))
				{
					if (IsHeaderSignature(values[index + 4]))
					{
						index = 0;
					}
					else if (IsHeaderSignature(values[index + 3]))
					{
						zip64 = false;
					}
					else if (IsHeaderSignature(values[index + 2]))
					{
						index = 0;
						zip64 = false;
					}
				}
			}
			else if (!IsHeaderSignature(values[index + 3]))
			{
				if (IsHeaderSignature(values[index + 2]))
				{
					index = 0;
				}
				else if (IsHeaderSignature(values[index + 5]))
				{
					zip64 = true;
				}
				else if (IsHeaderSignature(values[index + 4]))
				{
					index = 0;
					zip64 = true;
				}
			}
			// Fields are taken in order from index: CRC, then the compressed and uncompressed
			// sizes, each from one word or from two words joined by ToInt64.
			vcjni = values[index++];
			if (zip64)
			{
				jbwrp = mmxzw.ToInt64(values[index++], values[index++]);
				xgsxp = mmxzw.ToInt64(values[index++], values[index++]);
			}
			else
			{
				jbwrp = values[index++];
				xgsxp = values[index++];
			}
			// Each word read beyond the fields is passed to reader.dbjrg, starting from the last
			// one.
			for (int i = last; i >= index; i--)
			{
				reader.dbjrg(values[i]);
			}
		}

		/// <summary>
		/// True for either of the two constants the code treats as the start of the next header.
		/// </summary>
		private static bool IsHeaderSignature(uint value)
		{
			if (value != 67324752)
			{
				return value == 33639248;
			}
			return true;
		}
	}
	internal class fnydq : uqtod
	{
		private sitxm archive;

		private hexrp compressedCounter;

		private hexrp uncompressedCounter;

		private wviyz entry;

		private string fileName;

		/// <summary>
		/// Null when checkCrc is false, which skips the CRC comparison.
		/// </summary>
		private nannr checksum;

		/// <summary>
		/// Set once all checks pass, so later reads return 0 without running them again.
		/// </summary>
		private bool finished;

		public fnydq(sitxm archive, hexrp uncompressed, hexrp compressed, bool checkCrc, wviyz entry, string fileName)
			: base((Stream)uncompressed, false)
		{
			this.archive = archive;
			uncompressedCounter = uncompressed;
			compressedCounter = compressed;
			this.entry = entry;
			this.fileName = fileName;
			if (checkCrc)
			{
				checksum = new nannr();
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (finished)
			{
				return 0;
			}
			try
			{
				int result = base.Read(buffer, offset, count);
				// When the declared uncompressed length is known, producing more than that, or
				// getting more data after reaching it exactly, means the data or the length is
				// wrong.
				if (entry.shukm)
				{
					if (uncompressedCounter.vsvxs > entry.necwn)
					{
						throw sitxm.aszju("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, entry, fileName);
					}
					if (uncompressedCounter.vsvxs == entry.necwn && base.Read(buffer, offset, count) > 0)
					{
						throw sitxm.aszju("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, entry, fileName);
					}
				}
				if (checksum != null && result > 0)
				{
					checksum.Update(buffer, offset, result);
				}
				// The end-of-entry checks run when the inner stream is exhausted or the declared
				// uncompressed length is reached.
				if (result <= 0 || uncompressedCounter.vsvxs == entry.necwn)
				{
					long compressedRead = compressedCounter.vsvxs;
					long uncompressedRead = uncompressedCounter.vsvxs;
					long expectedCompressed = entry.fegbb;
					long expectedUncompressed = entry.necwn;
					long expectedCrc = entry.kcfqf;
					infbs inflater = uncompressedCounter.qkmci as infbs;
					// A finished codec may hold input bytes it did not consume. They are
					// subtracted from the compressed count and handed to archive.kpnjw.qhixc, so
					// the following xsvhc starts at the right place.
					if (inflater != null && inflater.Codec.uhtgd == hcyyp.Finish)
					{
						int unused = inflater.Codec.pyvfh();
						compressedRead -= unused;
						archive.kpnjw.qhixc(inflater.WorkBuffer, compressedCounter.ymdxt - unused, unused);
					}
					// Only values the header left unknown are replaced from the xsvhc.
					if (entry.pjeva)
					{
						xsvhc descriptor = new xsvhc(archive.kpnjw, entry.yukee);
						if (!entry.vystt)
						{
							expectedCompressed = descriptor.jbwrp;
						}
						if (!entry.shukm)
						{
							expectedUncompressed = descriptor.xgsxp;
						}
						if (!entry.kdpbk)
						{
							expectedCrc = descriptor.vcjni;
						}
					}
					if (checksum != null && checksum.Value != expectedCrc)
					{
						throw new ohgxq("CRC-32 check failed.", sycyk.CrcCheckFailed, entry.ppipm, fileName);
					}
					if (compressedRead != expectedCompressed)
					{
						throw sitxm.aszju("Compressed data doesn't end properly or stored compressed length is invalid.", null, entry, fileName);
					}
					if (uncompressedRead != expectedUncompressed)
					{
						throw sitxm.aszju("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, entry, fileName);
					}
					finished = true;
				}
				return result;
			}
			catch (wcixk innerException)
			{
				throw sitxm.aszju("Compressed data is corrupted.", innerException, entry, fileName);
			}
			catch (System.Security.Cryptography.CryptographicException innerException2)
			{
				throw sitxm.aszju("Specified password is incorrect or encrypted data is corrupted.", innerException2, entry, fileName);
			}
		}
	}
	internal class kvmcz : uqtod
	{
		private readonly System.Action onClose;

		public kvmcz(Stream inner, System.Action callback)
			: base(inner, false)
		{
			onClose = callback;
		}

		/// <summary>
		/// The callback runs in finally, so it still runs when closing the inner stream throws.
		/// </summary>
		protected override void xodxv()
		{
			try
			{
				base.xodxv();
			}
			finally
			{
				onClose?.Invoke();
			}
		}
	}
}
