using System;
using System.IO;
using System.Text;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents an item in the Zip archive.
	/// </summary>
	internal class NMW : QRW, IComparable<NMW>
	{
		public const uint C = 0x02014b50;
		public const uint L = 46;
		public const uint U = 0x8000;

		AMW versionMadeBy, versionNeeded;
		FMW hostSystem;
		MMW flags;

		// compression method
		CompressionMethod compressionMethod;

		uint dosDateTime; // modification date/time (in DOS format)
		uint crc; // crc-32
		long compressedSize; // compressed size
		long uncompressedSize; // uncompressed size
		ushort pathLength; // relative path length
		ushort extraLength; // extra field length
		ushort commentLength; // comment length
		uint diskNumber; // disk number containing this entry
		ushort internalAttributes; // internal file attributes
		uint externalAttributes; // external file attributes
		long localHeaderOffset; // local header relative offset
		UMW extraField; // extra field
		public SMW.OMW MH; // update action

		ZRW archive; // reference to zip archive containing this entry

		// zip archived item information
		long headerPosition;
		bool dirty;
		bool deleted; // item is deleted
		bool present; // file/dir is present in the archive
		bool root; // item is root (zip path root)
		ArchiveItemType itemType;
		string linkTarget; // Link target
		DateTime modified;
		string path; // zip path
		byte[] pathBytes; // zip path (binary)
		string filePath; // normalized zip path
		string systemPath; // system path
		string directoryPath; // directory system path
		string fileName; // file name
		string comment; // comment
		byte[] commentBytes; // comment (binary)

		long dataPosition;
		XMW data;

		EncryptionAlgorithm encryption;

		NMW(ZRW parent, string itemPath, bool isDirectory, RUW times) {
			archive = parent;

			if (isDirectory) {
				itemType = ArchiveItemType.Directory;
				this.path = itemPath + '/';
			} else {
				itemType = ArchiveItemType.File;
				this.path = itemPath;
			}

			// check zip path length
			var byteCount = KC.GetByteCount(this.path);
			if (byteCount > 65535) throw Rebex.IO.SG.VH("Path is too long ({0}).", byteCount);

			// set modification date/time
			modified = times.C;

			// build extra field
			extraField = new UMW(this);
			comment = string.Empty;

			if (times.L != null || times.U != null) {
				extraField.NH();
				extraField.CH.FC = times.L;
				extraField.CH.AC = times.U;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NMW"/> class from
		/// the current position in the central directory.
		/// </summary>
		/// <param name="parent">Parent archive.</param>
		/// <param name="end">End of zip central directory.</param>
		public NMW(ZRW parent, long end) {
			var reader = parent.N;

			// store properties
			archive = parent;
			present = true;

			// header position
			headerPosition = reader.Position - 4;

			// read header fields
			versionMadeBy = (AMW)reader.ReadByte();
			hostSystem = (FMW)reader.ReadByte();
			versionNeeded = (AMW)reader.YF();
			flags = (MMW)reader.YF();
			compressionMethod = (CompressionMethod)reader.YF();
			dosDateTime = reader.QF();
			MUW.M(dosDateTime, out modified);
			crc = reader.QF();
			compressedSize = reader.QF();
			uncompressedSize = reader.QF();
			pathLength = reader.YF();
			extraLength = reader.YF();
			commentLength = reader.YF();
			diskNumber = reader.YF();
			internalAttributes = reader.YF();
			externalAttributes = reader.QF();
			localHeaderOffset = reader.QF();

			// Each variable-length part is checked against the end of the central directory before
			// it is read. A corrupted length therefore throws instead of reading into whatever
			// follows.
			if (reader.Position + pathLength > end) throw new ZipException("Invalid or corrupted ZIP archive.",
				new ZipException("File name length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
			path = reader.VA(out pathBytes, pathLength, KC);

			if (reader.Position + extraLength > end) throw new ZipException("Invalid or corrupted ZIP archive.",
				new ZipException("Extra field length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
			extraField = new UMW(this, reader, extraLength);

			// Values in the Zip64 record override the 32-bit header fields, which hold only a
			// 0xFFFFFFFF marker when the real value does not fit.
			if (extraField.GH != null) {
				if (extraField.GH.QH != null)
					compressedSize = extraField.GH.QH.Value;
				if (extraField.GH.YH != null)
					uncompressedSize = extraField.GH.YH.Value;
				if (extraField.GH.DH != null)
					localHeaderOffset = extraField.GH.DH.Value;
				if (extraField.GH.PC != null)
					diskNumber = extraField.GH.PC.Value;
			}

			// A modification time in the extended timestamp record takes precedence over the
			// coarser DOS date/time.
			if (extraField.CH != null && extraField.CH.MC != null)
				modified = extraField.CH.MC.Value;

			if (extraField.HH != null)
				encryption = extraField.HH.OC;
			else if (extraField.WH != null)
				encryption = extraField.WH.Algorithm;
			else if ((flags & MMW.Encrypted) == MMW.Encrypted)
				encryption = EncryptionAlgorithm.Zip20;

			// uncompressed data needs to be the same size as compressed
			if (compressionMethod == CompressionMethod.NoCompression && !WG && compressedSize != uncompressedSize)
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive));

			if (reader.Position + commentLength > end) throw new ZipException("Invalid or corrupted ZIP archive.",
				new ZipException("Comment length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
			comment = reader.VA(out commentBytes, commentLength, KC);

			// multi-disk archives not supported
			if (diskNumber > 0) throw new ZipException("Multidisk archives are not supported.", Rebex.IO.Compression.ArchiveProblemType.UnsupportedFeature);
		}

		internal XMW EC {
			get {
				if (data == null) {
					data = new XMW(this);
					data.PW(dataPosition);
				}
				return data;
			}
			set {
				data = value;
			}
		}

		public void YC(long position) {
			dataPosition = position;
		}

		internal void QC(long position) {
			dataPosition = position;
			if (data != null) {
				data.DL();
				data = null;
			}
		}

		public UMW DC {
			get { return extraField; }
		}

		/// <summary>
		/// Parent <see cref="Rebex.IO.Compression.ZRW"/> archive. Cannot
		/// be modified.
		/// </summary>
		public ZRW PG {
			get { return archive; }
		}

		/// <summary>
		/// Encoding used for this item. Cannot be modified.
		/// </summary>
		public System.Text.Encoding KC {
			get {
				if ((flags & MMW.Utf8) != MMW.Utf8)
					return ZipArchiveOptions.C;
				return System.Text.Encoding.UTF8;
			}
		}

		/// <summary>
		/// Size of the item header (zip path + extra + comment). 
		/// Cannot be modified.
		/// </summary>
		public uint HG {
			// The fixed 46-byte part plus the three variable parts. For example, a 10-byte path,
			// no extra field and a 5-byte comment give 61.
			get { return L + pathLength + extraLength + commentLength; }
		}

		/// <summary>
		/// Size of a compressed item (actual archived size).
		/// </summary>
		public long FC {
			get { return compressedSize; }
		}

		/// <summary>
		/// Size of an archived item.
		/// </summary>
		public long AC {
			get { return uncompressedSize; }
		}

		/// <summary>
		/// Real offset of the local header of this item.
		/// </summary>
		public long NC {
			get { return localHeaderOffset; }
		}

		bool HasZip64Extra {
			get { return extraField != null && extraField.GH != null; }
		}

		uint StoredCompressedSize {
			// When the Zip64 record carries the size, the 32-bit field is written as the
			// 0xFFFFFFFF marker. Otherwise the value is cast down, so it must be below
			// uint.MaxValue; PL adds the record before that limit is reached.
			get { return ((!HasZip64Extra || extraField.GH.QH == null) ? (uint)this.compressedSize : uint.MaxValue); }
		}

		uint StoredUncompressedSize {
			get { return ((!HasZip64Extra || this.extraField.GH.YH == null) ? (uint)this.uncompressedSize : uint.MaxValue); }
		}

		uint StoredHeaderOffset {
			get { return ((!HasZip64Extra || this.extraField.GH.DH == null) ? (uint)this.localHeaderOffset : uint.MaxValue); }
		}

		/// <summary>
		/// Does the Zip item require an encryption key?
		/// </summary>
		public bool WG {
			get { return ((flags & MMW.Encrypted) == MMW.Encrypted) || this.extraField != null && this.extraField.HH != null; }
		}

		/// <summary>
		/// Gets the encryption algorithm of the Zip item.
		/// </summary>
		public EncryptionAlgorithm UG {
			get { return encryption; }
		}

		/// <summary>
		/// Gets CRC of the encryption key.
		/// </summary>
		public ushort RG {
			get {
				if (!WG)
					throw new ZipException("Cannot perform operation. File is not encrypted.", ArchiveProblemType.InternalError);
				return extraField.HH.KC;
			}
		}

		/// <summary>
		/// Specifies whether a Zip64 extension record is used for this item.
		/// </summary>
		public bool MG {
			get { return (flags & MMW.Zip64) == MMW.Zip64; }
		}

		/// <summary>
		/// Gets flags of the Zip item.
		/// </summary>
		public MMW FG {
			get { return flags; }
		}

		/// <summary>
		/// Gets a <see cref="CompressionMethod"/> used to archive the item. This is the original
		/// value in the ZIP file.
		/// </summary>
		/// <value>The compression method.</value>
		public CompressionMethod AG {
			get { return compressionMethod; }
		}

		/// <summary>
		/// Gets the compression method of the Zip item on which actual decoding of the item is based on.
		/// </summary>
		public CompressionMethod NG {
			get {
				if (WG && extraField.HH != null)
					return extraField.HH.JC;
				return compressionMethod;
			}
		}

		/// <summary>
		/// Gets the modification time and date of the Zip item (in DOS format).
		/// </summary>
		public uint XG {
			get { return dosDateTime; }
		}

		/// <summary>
		/// Gets various attributes of the Zip item. Exact values are platform
		/// dependent (but including MS-DOS attributes).
		/// </summary>
		public uint KG {
			get { return externalAttributes; }
		}

		public uint OG {
			get { return crc; }
		}

		/// <summary>
		/// Gets the length in bytes of the Zip item path.
		/// </summary>
		public ushort JG {
			get { return pathLength; }
		}

		/// <summary>
		/// Gets "Version needed to extract" of the item.
		/// </summary>
		public AMW BG {
			get { return versionNeeded; }
		}

		void RaiseVersionNeeded(AMW version) {
			if (version > versionNeeded)
				versionNeeded = version;
		}

		/// <summary>
		/// Is this item present in the Zip archive?
		/// </summary>
		public bool IG {
			get { return present; }
		}

		/// <summary>
		/// Is this item a loaded-in root item?
		/// </summary>
		public bool ZG {
			get { return root; }
		}

		/// <summary>
		/// Is the item dirty/stale (meaning must be written back to the archive)?
		/// </summary>
		public bool TG {
			get { return dirty; }
		}

		/// <summary>
		/// Offset in the archive where the header of this item starts.
		/// </summary>
		public long EG {
			get { return headerPosition; }
		}

		/// <summary>
		/// Is the item deleted?
		/// </summary>
		public bool YG {
			get { return deleted; }
		}

		/// <summary>
		/// Marks this item as deleted.
		/// </summary>
		public void QG() {
			if (deleted)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			deleted = true;
			present = false;
		}

		/// <summary>
		/// Gets the link target of the item.
		/// </summary>
		public string DG {
			get { return linkTarget; }
		}

		public void PV(ZipItem item) {
			// verify
			if (item.JH != this)
				throw new ZipException("Cannot perform operation. Item is not valid.", ArchiveProblemType.InternalError);
			if (!item.IsLink)
				return;

			// use the target name from unicode extra field, if present
			if (extraField.VH != null && extraField.VH.SC != null) {
				linkTarget = extraField.VH.SC;
				return;
			}

			// link targets larger than 32 kB are not read
			if (AC > U)
				return;

			// use the link target read directly from the archive
			linkTarget = archive.C.ML(item);
		}

		/// <summary>
		/// Gets type of the Zip item.
		/// </summary>
		public ArchiveItemType HV {
			get {
				// An itemType of zero means the type is not yet known. The first result is cached
				// in itemType, so later changes to permissions or sizes do not reclassify the
				// item.
				if (itemType == 0) {
					// by permissions
					var permissions = this.GV;
					if (permissions != null) {
						if (OUW.C(permissions))
							return itemType = ArchiveItemType.File;
						else if (OUW.L(permissions))
							return itemType = ArchiveItemType.Directory;
						else if (OUW.U(permissions))
							return itemType = ArchiveItemType.Link;
						else
							return itemType = ArchiveItemType.SpecificFile;
					}

					// by zip version needed to extract
					switch (versionNeeded) {
						case AMW.C:
						case AMW.U:
							// A stored entry with zero sizes and zero CRC is taken as a directory
							// only if its path ends with a slash. A trailing backslash also counts
							// when the archive option allows it.
							if ((compressedSize == 0) && (uncompressedSize == 0) && (crc == 0) &&
								(compressionMethod == CompressionMethod.NoCompression)) {
								// might be directory
								if (path.EndsWith("/", StringComparison.Ordinal) || ((archive.C.Options.XH) && path.EndsWith("\\", StringComparison.Ordinal)))
									return itemType = ArchiveItemType.Directory;
							}
							return itemType = ArchiveItemType.File;
						case AMW.L:
						case AMW.J:
						case AMW.I:
							return itemType = ArchiveItemType.SpecificFile;
						default:
							// Unrecognised versions above 63 are treated as special files, and
							// lower ones as plain files.
							if ((ushort)versionNeeded > 63)
								return itemType = ArchiveItemType.SpecificFile;
							return itemType = ArchiveItemType.File;
					}
				}

				return itemType;
			}
		}

		/// <summary>
		/// Gets file attributes of the Zip item (.NET-compatible values). 
		/// Just a cast of the <b>NativeAttributes</b> to FileAttributes.
		/// </summary>
		public FileAttributes CV {
			get {
				// External attributes are only passed through as .NET attributes for host system
				// C; items from any other host report no attributes.
				if (hostSystem != FMW.C) return 0;
				return (FileAttributes)externalAttributes;
			}
		}

		/// <summary>
		/// Gets file attributes of the Zip item in Unix format.
		/// </summary>
		public int? GV {
			get {
				// by unix extra field
				if (this.extraField.VH != null && this.extraField.VH.Permissions != 0) {
					return (int)this.extraField.VH.Permissions;
				}

				// by zip attributes
				if (hostSystem == FMW.M && externalAttributes != 0)
					return (int)(externalAttributes >> 16) & 0xffff;

				// unknown
				return null;
			}
		}

		/// <summary>
		/// Gets the size of a sparse file if available. Otherwise will be
		/// a <b>null</b> reference.
		/// </summary>
		public long? VV {
			get {
				if (this.extraField.VH != null)
					return this.extraField.VH.BC;

				return null;
			}
		}

		/// <summary>
		/// Gets the Unix user ID (UID) of the entry.
		/// </summary>
		public virtual long? OC {
			get {
				if (this.extraField.VH != null) {
					return this.extraField.VH.Uid;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the Unix group ID (GID) of the entry.
		/// </summary>
		public virtual long? JC {
			get {
				if (this.extraField.VH != null) {
					return this.extraField.VH.Gid;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets/sets the item's modification time (may be <b>DateTime.MinValue</b>
		/// if undefined).
		/// </summary>
		public DateTime LV {
			get {
				if (this.extraField.CH != null && this.extraField.CH.MC != null)
					return this.extraField.CH.MC.Value;

				if (modified == MUW.C)
					return DateTime.MinValue;
				return modified;
			}
			set {
				if (modified == value)
					return;

				// The extra field is updated even for an item not yet in the archive. Only present
				// items also rewrite the DOS time, the item data and the header.
				modified = value;

				if (this.extraField.CH == null)
					this.extraField.NH();
				this.extraField.CH.MC = value;
				if (!IG) 
					return;

				dosDateTime = MUW.U(value);
				EC.EL(value, XG);
				SaveExtraField();
			}
		}

		/// <summary>
		/// Gets/sets the item's creation time (may be <b>null</b> if undefined).
		/// </summary>
		public DateTime? WV {
			get {
				if (extraField.CH != null)
					return extraField.CH.FC;
				return null;
			}
			set {
				if (extraField.CH == null)
					extraField.NH();
				// Comparing nullable values means that setting null when already null is a no-op.
				if (extraField.CH.FC == value)
					return;
				extraField.CH.FC = value;
				if (!IG) 
					return;

				EC.YL(value);
				SaveExtraField();
			}
		}

		/// <summary>
		/// Gets/sets the item last access time (may be <b>null</b> if undefined).
		/// </summary>
		public DateTime? UV {
			get {
				if (this.extraField.CH != null)
					return this.extraField.CH.AC;
				return null;
			}
			set {
				if (this.extraField.CH == null)
					this.extraField.NH();
				if (this.extraField.CH.AC == value)
					return;
				this.extraField.CH.AC = value;
				if (!IG) 
					return;

				this.EC.QL(value);
				this.SaveExtraField();
			}
		}

		//
		// item paths
		//

		/// <summary>
		/// Gets/sets the zip item path/name (relative to the zip archive path). The path is stored 
		/// with a forward slash ("/") used for directory separation.
		/// </summary>
		public string RV {
			get { return path; }
			set {
				// object type
				if (HV == ArchiveItemType.Directory) value = value + '/';

				// Length fields are ushort, so the encoded path must fit in 65,535 bytes.
				var length = KC.GetByteCount(value);
				if (length > 65535)
					throw new ZipException("Absolute path within the ZIP archive is too long.", ArchiveProblemType.InvalidPath);

				// set
				path = value;
				// Clear every cached form derived from the path so the lazy getters rebuild them
				// from the new value.
				pathBytes = null;
				filePath = null;
				systemPath = null;
				directoryPath = null;
				fileName = null;
				if (!IG)
					return;

				// save
				EC.TL(value, (ushort)length);
				uint oldSize = 0;
				// oldSize is taken from HG before pathLength is updated, because HG is computed
				// from the current lengths.
				bool sizeChanged = pathLength != length;
				if (sizeChanged) {
					oldSize = HG;
					pathLength = (ushort)length;
				}
				SaveHeader(sizeChanged, oldSize);
			}
		}

		/// <summary>
		/// Gets the binary value of the zip item path/name. The path is stored 
		/// with a forward slash ("/") used for directory separation.
		/// </summary>
		public byte[] MV {
			get {
				if (pathBytes == null)
					pathBytes = KC.GetBytes(path);
				return pathBytes;
			}
		}

		/// <summary>
		/// Gets the normalized zip item path/name (relative to the zip archive path).
		/// </summary>
		public string FV {
			get {
				if (filePath == null) {
					filePath = AUW.N(PG.C.Options, path, false);

					// When the archive option is set, a path that normalizes to nothing gets "_"
					// so the item still has a usable name.
					if (filePath.Length == 0 && archive.C.Options.NH)
						filePath = "_";
				}

				return filePath;
			}
		}

		/// <summary>
		/// Gets the system path of the item.
		/// </summary>
		public string AV {
			get {
				if (systemPath == null) {
					if (TB.FH == '/')
						systemPath = FV;
					else
						systemPath = FV.Replace('/', TB.FH);

					// System paths always start with the platform separator, except when empty.
					if (systemPath.Length > 0) {
						if (systemPath[0] != TB.FH)
							systemPath = TB.FH + systemPath;
					}
				}
				return systemPath;
			}
		}

		/// <summary>
		/// Gets the directory path of the item (without a file name).
		/// </summary>
		public string NV {
			get {
				if (directoryPath == null)
					directoryPath = AUW.M(PG.C.Options, FV);
				return directoryPath;
			}
		}

		/// <summary>
		/// Gets the file name of the item (without its path).
		/// </summary>
		public string XV {
			get {
				if (fileName == null)
					fileName = AUW.I(FV);
				return fileName;
			}
		}

		/// <summary>
		/// Gets/sets comment assigned to the archive item. Cannot exceed 65,535 bytes.
		/// </summary>
		public string KV {
			get { return comment; }
			set {
				// empty comment
				if (value == null)
					value = string.Empty;
				// A null comment is stored as empty, so setting null over an empty comment changes
				// nothing.
				if (comment == value)
					return;

				// set
				var byteCount = KC.GetByteCount(value);
				if (byteCount > 65535)
					throw new System.ArgumentException("Comment is too long.", "value");
				comment = value;
				commentBytes = null;
				if (!IG) 
					return;

				// save
				uint oldSize = 0;
				// oldSize must be read before commentLength changes, for the same reason as in the
				// path setter.
				bool sizeChanged = commentLength != byteCount;
				if (sizeChanged) {
					oldSize = HG;
					commentLength = (ushort)byteCount;
				}
				SaveHeader(sizeChanged, oldSize);
			}
		}

		/// <summary>
		/// Gets the binary value of the zip item comment.
		/// </summary>
		public byte[] OV {
			get {
				if (commentBytes == null)
					commentBytes = KC.GetBytes(comment);
				return commentBytes;
			}
		}

		/// <summary>
		/// Writes header changes back to the archive. In the immediate mode, a size change shifts
		/// every following header, so the whole central directory is queued for rewriting; an
		/// unchanged size lets this header be overwritten in place. Otherwise the change is only
		/// queued and the item is marked dirty.
		/// </summary>
		void SaveHeader(bool sizeChanged, uint oldSize) {
			// header content modified
			if (archive.C.UC) {
				if (sizeChanged) {
					// header size has been changed - central directory needs to be re-written
					archive.U.OH(this, sizeChanged, oldSize);
					archive.U.DH(IRW.L);
				} else {
					// re-write local header only
					CL();
				}
				EC.CL();
			} else {
				// re-write central directory later
				archive.U.OH(this, sizeChanged, oldSize);
				dirty = true;
			}
		}

		void SaveExtraField() {
			uint oldSize = 0;
			// Only a change in the extra field length forces the central directory to be
			// rewritten.
			bool sizeChanged = extraLength != extraField.UH;
			if (sizeChanged) {
				oldSize = HG;
				extraLength = extraField.UH;
			}
			SaveHeader(sizeChanged, oldSize);
		}

		/// <summary>
		/// Creates a directory item with the specified path.
		/// </summary>
		public static NMW SV(ZRW parent, string itemPath, RUW times) {
			return new NMW(parent, itemPath, true, times);
		}

		internal static NMW ZV(ZRW parent) {
			var item = SV(parent, string.Empty, new RUW());

			// The root's path forms are preset so that the lazy getters never derive them from its
			// "/" path.
			item.filePath = item.directoryPath = string.Empty;
			item.fileName = item.systemPath = TB.FH.ToString();
			item.root = true;

			return item;
		}

		/// <summary>
		/// Creates a virtual Zip directory item with a specified file name.
		/// </summary>
		public static NMW TV(ZRW parent, string itemPath, RUW times) {
			itemPath = AUW.N(parent.C.Options, itemPath, false);

			var item = new NMW(parent, itemPath, true, times);
			item.QV();

			return item;
		}

		/// <summary>
		/// Creates a virtual Zip file item with a specified file name.
		/// </summary>
		public static NMW EV(ZRW parent, string itemPath, ZMW zip64Mode, CompressionMethod method, RUW times, MMW itemFlags, AMW version, FileAttributes attributes) {
			itemPath = AUW.N(parent.C.Options, itemPath, false);
			
			var item = new NMW(parent, itemPath, false, times);
			item.DV(zip64Mode, method, itemFlags, version, attributes);

			return item;
		}

		/// <summary>
		/// Gets a value indicating whether the item can be extracted by the platform.
		/// </summary>
		public bool YV(bool allowLinks) {
			switch (HV) {
				case ArchiveItemType.File:
					// check compression method
					if (!ZipArchive.KG(NG)) return false;

					// encryption?
					if (WG) {
						// algorithm support
						if (!Rebex.IO.Compression.ZipArchive.NG(UG))
							return false;

						// check flags
						if (extraField != null) {
							if (extraField.HH == null) {
								if (extraField.WH != null)
									return Rebex.IO.Compression.ZipArchive.XG(extraField.WH.Flags);
							}
						}
					}

					return true;

				case ArchiveItemType.Link:
					if (!allowLinks)
						return false;

					// normal file processing
					goto case ArchiveItemType.File;

				case ArchiveItemType.Directory:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Creates a blank directory.
		/// </summary>
		public void QV() {
			if (HV != ArchiveItemType.Directory)
				throw new ZipException("Cannot perform operation. Item is not a directory.", ArchiveProblemType.InternalError);
			// A directory has no data, so it is always stored uncompressed with the automatic
			// Zip64 mode.
			DV(ZMW.C, CompressionMethod.NoCompression, 0, AMW.U, FileAttributes.Directory);
		}

		/// <summary>
		/// Creates a blank file item.
		/// </summary>
		/// <param name="zip64Mode">Zip64 usage mode</param>
		/// <param name="method">Compression method</param>
		/// <param name="itemFlags">Flags</param>
		/// <param name="version">Version required to extract</param>
		/// <param name="attributes">Native attributes</param>
		public void DV(ZMW zip64Mode, CompressionMethod method, MMW itemFlags, AMW version, FileAttributes attributes) {
			// Only a virtual item that is neither deleted nor the root can be turned into a real
			// entry.
			if (YG)
				throw new ZipException("Cannot perform operation. Item is deleted.", ArchiveProblemType.InternalError);
			if (ZG)
				throw new ZipException("Cannot perform operation. Item is root.", ArchiveProblemType.InternalError);
			if (IG)
				throw new ZipException("Cannot perform operation. Item is not virtual.", ArchiveProblemType.InternalError);

			// add default date/time if does not exist
			if (extraField.CH == null)
				extraField.NH();
			if (extraField.CH.MC == null)
				extraField.CH.MC = modified;

			// add zip64 extension, if needed
			bool useZip64 = false;
			// Mode L forbids Zip64, U always adds the record, and C adds it only once the archive
			// reaches 0xFFFFFFFF bytes. M does the same as C but also asks the item data to use
			// Zip64.
			switch (zip64Mode) {
				case ZMW.L:
					if (this.archive.L.TH >= 0xFFFFFFFF)
						throw new ZipException("Unable to add file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
					break;
				case ZMW.U:
					extraField.XH();
					// Zero sizes reserve the Zip64 slots; PL fills in the real values later.
					extraField.GH.QH = 0;
					extraField.GH.YH = 0;
					RaiseVersionNeeded(AMW.B);
					if (this.archive.L.TH >= 0xFFFFFFFF)
						extraField.GH.DH = this.archive.L.TH;
					break;
				case ZMW.C:
					if (this.archive.L.TH >= 0xFFFFFFFF)
						goto case ZMW.U;
					break;
				case ZMW.M:
					if (this.archive.L.TH >= 0xFFFFFFFF)
						goto case ZMW.U;
					useZip64 = true;
					break;
				default:
					throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
			}

			// set header properties
			this.versionMadeBy = AMW.B;
			this.hostSystem = FMW.C;
			RaiseVersionNeeded(version);
			// The UTF-8 flag is always set, so KC returns UTF-8. This must happen before the byte
			// counts below, which depend on KC.
			flags = itemFlags | MMW.Utf8;
			compressionMethod = method;

			dosDateTime = MUW.U(modified);

			int byteCount = KC.GetByteCount(path);
			if (byteCount > 65535)
				throw Rebex.IO.SG.VH("Path is too long ({0}).", byteCount);

			pathLength = (ushort)byteCount;
			extraLength = extraField.UH;
			commentLength = (ushort)KC.GetByteCount(comment);
			externalAttributes = (uint)attributes;

			// set local header pos
			localHeaderOffset = archive.L.TH;

			// create item data
			EC = new XMW(this);
			EC.HW(useZip64);

			present = true;
			dirty = true;

			// A directory has no data to write, so its item data is finished at once.
			if (HV == ArchiveItemType.Directory) {
				EC.CL();

				// notify buffer
				if (MH != null)
					archive.U.FH(this);
			}
		}

		/// <summary>
		/// Sets sizes of the compressed&amp;uncompressed files and CRC of uncompressed file. Updates headers
		/// if necessary.
		/// </summary>
		public void PL(ZMW zip64Mode, uint crc32, long compressed, long uncompressed) {
			crc = crc32;
			compressedSize = compressed;
			uncompressedSize = uncompressed;

			if (extraField.GH != null) {
				extraField.GH.QH = compressed;
				extraField.GH.YH = uncompressed;
			} else if (compressed >= uint.MaxValue || uncompressed >= uint.MaxValue) {
				if (zip64Mode == ZMW.L)
					throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);

				extraField.XH();
				extraField.GH.QH = compressed;
				extraField.GH.YH = uncompressed;
				// Adding the record changes the extra length; WriteHeader throws if extraLength
				// and the extra field disagree.
				extraLength = extraField.UH;

				RaiseVersionNeeded(AMW.B);
			}
			EC.CW();
		}

		/// <summary>
		/// Sets compression method and encryption algorithm for this item. Updates headers if necessary.
		/// </summary>
		public void HL(EncryptionAlgorithm algorithm, int keySize, CompressionMethod actualMethod, CompressionMethod storedMethod) {
			// For Zip20 the extended flag is set in addition to the common encrypted flag.
			if (algorithm == EncryptionAlgorithm.Zip20)
				flags |= MMW.EncryptionExtended;
			flags |= MMW.Encrypted;
			// The stored method is the one written in the header. NG reports the method actually
			// used for decoding from the encryption record.
			compressionMethod = storedMethod;
			if (encryption != algorithm)
				encryption = algorithm;

			extraField.BH(algorithm, keySize, actualMethod);
			extraLength = extraField.UH;
			EC.HL(extraField);
		}

		/// <summary>
		/// Moves the position of the <b>Stream</b> to the start position of this item
		/// and writes all header data.
		/// </summary>
		public void CL() {
			archive.N.Seek(headerPosition, SeekOrigin.Begin);
			WriteHeader();
		}

		/// <summary>
		/// Stores the current position of the <b>Stream</b> as the start position of this item
		/// and writes all header data.
		/// </summary>
		public void GL() {
			headerPosition = archive.N.Position;
			WriteHeader();
		}

		/// <summary>
		/// Writes all header data.
		/// </summary>
		void WriteHeader() {
			// item must be part of archive
			if (!this.IG)
				throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);

			// verify
			if (pathLength != MV.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
			if (extraLength != extraField.UH)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			if (commentLength != OV.Length)
				throw new ZipException("Cannot perform operation. Unexpected comment length.", ArchiveProblemType.InternalError);

			var writer = archive.N;
			writer.HA(C);

			writer.WriteByte((byte)versionMadeBy);
			writer.WriteByte((byte)hostSystem);
			writer.PA((ushort)versionNeeded);
			writer.PA((ushort)flags);
			writer.PA((ushort)compressionMethod);
			writer.HA(dosDateTime);
			writer.HA(crc);
			writer.HA(StoredCompressedSize);
			writer.HA(StoredUncompressedSize);
			writer.PA(pathLength);
			writer.PA(extraLength);
			writer.PA(commentLength);
			writer.PA((ushort)diskNumber);
			writer.PA(internalAttributes);
			writer.HA(externalAttributes);
			writer.HA(StoredHeaderOffset);

			writer.Write(MV, 0, pathLength);
			if (extraLength > 0)
				extraField.MH(writer);
			if (commentLength > 0)
				writer.Write(OV, 0, commentLength);

			// dirty is cleared only after every field has been written; an exception earlier
			// leaves the item dirty.
			dirty = false;
		}

		/// <summary>
		/// Sets the offset of the local header of this item.
		/// </summary>
		/// <returns>Whether the Zip64 offset record was added or removed by this call.</returns>
		public bool LL(long offset) {
			// The given offset is relative. The item data receives the absolute position, base
			// archive.L.UH plus offset.
			EC.RC = archive.L.UH + offset;
			localHeaderOffset = offset;

			// store the offset in the Zip64 extension if needed
			if (offset >= uint.MaxValue) {
				if (extraField.GH == null) {
					extraField.XH();
					RaiseVersionNeeded(AMW.B);
				}
				bool changed = extraField.GH.DH == null;
				extraField.GH.DH = offset;
				extraLength = extraField.UH;
				return changed;
			} else {
				if (extraField.GH == null)
					return false;
				bool changed = extraField.GH.DH != null;
				extraField.GH.DH = null;
				extraLength = extraField.UH;
				return changed;
			}
		}

		/// <summary>
		/// Synchronizes the header flags with the item data.
		/// </summary>
		/// <returns><b>True</b> if the item data or header has changed.</returns>
		public bool WL() {
			bool changed = EC.WL();
			if ((EC.FG & MMW.EncryptionExtended) != MMW.EncryptionExtended) {
				if ((flags & MMW.EncryptionExtended) == MMW.EncryptionExtended) {
					// The bit is known to be set here, so XOR clears it.
					flags ^= MMW.EncryptionExtended;
					dirty = true;
				}
			}

			return changed || dirty;
		}

		/// <summary>
		/// Resets the stream of the item to the location where the stream will start reading.
		/// </summary>
		public void UL() {
			archive.N.Seek(EC.KL, SeekOrigin.Begin);
		}

		/// <summary>
		/// Items sort by local header offset, so sorted order matches their order in the archive. A
		/// null other throws.
		/// </summary>
		public int CompareTo(NMW other) {
			return NC.CompareTo(other.NC);
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the zip item - 
		/// returns the zip path of the item.
		/// </summary>
		public override string ToString() {
			return this.path;
		}

		bool QRW.MC { get { return true; } }
		/// <summary>
		/// The interface sees the 32-bit values as written, including the 0xFFFFFFFF markers.
		/// </summary>
		uint QRW.FC { get { return StoredCompressedSize; } }
		uint QRW.AC { get { return StoredUncompressedSize; } }
		uint QRW.NC { get { return StoredHeaderOffset; } }
		ushort QRW.XC { get { return (ushort)diskNumber; } }
	}
}
