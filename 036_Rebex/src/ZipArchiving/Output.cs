/*
 * Reads and writes the trailing structures of a ZIP archive and connects them to the entry catalog
 * that edits it. ArchiveContainer first builds an EndOfCentralDirectory. That object finds the
 * classic end record near the stream end, follows it to a ZIP64 locator and record when a field is
 * saturated, and works out where the archive starts. The container then walks the central
 * directory from that start and registers one ZipItem2 per header. Later add, rename and delete
 * calls change the catalog and ask it to save. The end record is written after the central
 * directory, and its comment can also be rewritten on its own.
 */
using System;
using System.IO;
using Rebex.IO.Compression;

namespace ZipArchiving
{
	/// <summary>
	/// Owns the catalog and end record of one ZipArchive and checks delete and rename requests
	/// before passing them to the catalog.
	/// </summary>
	internal sealed class ArchiveContainer
	{
		// - parent object -----------------------------------------------
		public readonly ZipArchive Archive;
		//---------------------------------------------------------
		public EndOfCentralDirectory EndRecord;
		/// <summary>
		/// Set to null, together with EndRecord, by ReleaseResources.
		/// </summary>
		public EntryCatalog Entries;
		/// <summary>
		/// Starts at the default Level. BeginOperation sets Modified, and a delete or rename that
		/// reports a change sets Defragmented. Any value other than Modified makes the next
		/// BeginOperation run ProcessItems again.
		/// </summary>
		private Level state;
		// -------------------------------------------------------------
		public ArchiveStream Stream { get { return Archive.BaseStream; } }
		public Level State { get { return state; } }
		// -------------------------------------------------------------
		public ArchiveContainer(ZipArchive zip, bool createNew)
		{
			Archive = zip;
			Entries = new EntryCatalog(this);
			// The end record must be read before the directory walk below, because it supplies
			// DirectoryStart and DirectoryEnd.
			EndRecord = new EndOfCentralDirectory(this, createNew);
			// Data before or after the archive, found while reading the end record, switch the
			// archive to a stream type with a separate archive start.
			if (EndRecord.HasTrailingData)
			{
				Archive.SetStreamTypeArchiveStart();
			}
			// process archive
			if (!createNew)
			{
				int FoundFiles = 0;
				// Each loop pass needs at least 46 bytes, the fixed size of a central-directory
				// header, before the directory end, plus a matching signature. ZipItem2 reads the
				// rest of the entry, bounded by CentralDirectoryEnd, and leaves the stream at the
				// next header.
				long CentralDirectoryEnd = EndRecord.DirectoryEnd;
				// prepare the stream
				Stream.Seek(EndRecord.DirectoryStart, SeekOrigin.Begin);
				// read items
				while ((Stream.Position + 46 <= EndRecord.DirectoryEnd) &&
					(Stream.ReadU32() == 0x02014B50u))
				{
					Entries.RegisterItem(new ZipItem2(this, CentralDirectoryEnd));
					FoundFiles++;
				}
				// check that count of files match
				if (FoundFiles != EndRecord.EntryCount)
				{
					// For example, an end record declaring 3 entries fails here when only 2
					// headers are found. Because of the 46-byte guard, a truncated last header
					// also counts as missing.
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException(
							"Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.",
							ArchiveProblemType.CorruptedArchive));
				}
			}
			// if archive was not empty, check that there isn't local data before the first file.
			if (!Archive.IsReadOnly && !createNew)
			{
				// Only writable archives opened from an existing stream look for leading data.
				// With no entries, a directory that doesn't start at offset 0 implies bytes before
				// it. Otherwise the sign is a nonzero local header offset in the first entry.
				if (EndRecord.EntryCount == 0)
				{
					if (EndRecord.DirectoryStart != 0)
						CheckFileStart();
				}
				else if (Entries[0].LocalHeaderOffset2 != 0)
				{
					CheckFileStart();
				}
			}
			// reset state
			Entries.CompleteInitialRead();
		}
		// methods .............................................
		private void CheckFileStart()
		{
			// An empty stream has nothing to check. Otherwise the archive is treated as starting
			// later in the stream when its first four bytes are not a local file header signature.
			if (Stream.Length == 0) return;
			// check the local file header signature
			Stream.Seek(0, SeekOrigin.Begin);
			if (0x04034B50u != Stream.ReadU32())
				Archive.SetStreamTypeArchiveStart();
		}
		/// <summary>
		/// Only builds the directory item. Unlike AddItem, it neither registers the item nor saves.
		/// </summary>
		public ZipItem2 CreateItem(string path, ItemOptions options)
		{
			return ZipItem2.CreateDirectoryInfo(this, path, options);
		}
		public ZipItem AddItem(string path, ItemOptions options, Stage stage)
		{
			// Returns whatever RegisterItem gives back for the new directory, after the catalog is
			// saved at the given stage.
			ZipItem2 item = ZipItem2.CreateAndAddDirectory(this, path, options);
			ZipItem result = Entries.RegisterItem(item);
			Entries.SaveChanges(stage);
			return result;
		}

		public ZipItem2 CreateEntry(string path, ConnectionMode mode, ItemOptions options, CompressionMethod method, GeneralFlags flags, VersionNeeded version, FileAttributes attributes)
		{
			// In auto-save mode the archive is put into the modified state, and saved at
			// Stage.None, before the new item exists. Without auto-save the catalog is untouched
			// here.
			if (Archive.IsAutoSave)
				BeginOperation(ArchiveOperation.Add, Stage.None);
			return ZipItem2.CreateNewItem(this, path, mode, method, options, flags, version, attributes);
		}

		public void AddExistingItem(ZipItem2 item, Stage stage)
		{
			// The item's data are flushed and completed before it enters the catalog, so the save
			// that follows sees a finished item.
			item.FlushData();
			item.CompleteData();
			Entries.RegisterItem(item);
			Entries.SaveChanges(stage);
		}
		public void DeleteItem(ZipItem2 item, Stage stage)
		{
			if (item.IsDeleted)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			// A directory must be emptied first. Its observer is a DirectoryNode, which is read
			// for the child count.
			if (item.ItemType == ArchiveItemType.Directory && ((ItemTree.DirectoryNode)item.itemObserver).ChildCount > 0)
				throw new ZipException(
					string.Format(ZipArchive.Culture, "Directory ('{0}') is not empty.", item.SystemPath),
					ArchiveProblemType.CannotDeleteNotEmptyDirectory, item.SystemPath, (string)null);
			// The root item passes the checks but is never removed. Returning here also skips the
			// save.
			if (item.IsRootItem)
				return;
			// The parent is captured before the delete so that it can be checked for emptiness
			// afterwards.
			ItemTree.DirectoryNode folder = item.itemObserver.Parent;
			if (Entries.DeleteItem(item))
				state = Level.Defragmented;
			// When a non-root parent that already existed in the archive loses its last child,
			// AddAsDirectory is called on that parent.
			if (folder.ChildCount == 0 && !folder.Item.IsRootDirectory && !folder.Item.Item.IsNewItem)
				folder.Item.Item.AddAsDirectory();
			// reset state
			Entries.SaveChanges(stage);
		}
		/// <summary>
		/// All checks and the path-length validation run before anything changes, so a failure
		/// leaves names and index intact. Without auto-save the change stays unsaved in the catalog
		/// until FinalizeChanges.
		/// </summary>
		public void RenameItem(ZipItem item, string newFileName)
		{
			if (item.IsDeleted)
				throw new ZipException("Cannot perform move or rename operation. Item is already deleted.", ArchiveProblemType.InternalError);
			if (item.IsRootDirectory)
				throw new ZipException("Cannot perform move or rename operation. Item is a root directory.", ArchiveProblemType.InternalError);
			// An existing item under the new name is accepted only when it is the item itself, as
			// in a rename to its current name.
			if ((object)Entries.FindItem(newFileName) != null && (object)Entries.FindItem(newFileName) != item)
				throw new ZipException("Cannot move or rename an item because another item with the same new name already exists.", ArchiveProblemType.FileExists);
			// check total path length
			UpdateNamePath(item.Item, item.Item.SanitizedPath, newFileName);
			// rename item
			ZipItem2 rename = item.Item;
			ItemTree.DirectoryNode folder = rename.itemObserver.Parent;
			// The item is taken out of the index before its own path and its subitems' paths
			// change, and put back afterwards.
			Entries.RemoveFromIndex(rename);

			// A true result, meaning some new item's name length no longer equals its earlier
			// DataVersion, marks the archive Defragmented.
			if (MoveSubitemFullNameAndSetVersionToRenamed(rename, rename.SanitizedPath, newFileName))
				state = Level.Defragmented;
			Entries.AddToIndex(rename);
			// Unlike DeleteItem, this doesn't exclude a root parent. A non-new parent left empty
			// by the move gets AddAsDirectory.
			if (folder.ChildCount == 0 &&
				!folder.Item.Item.IsNewItem)
			{
				folder.Item.Item.AddAsDirectory();
			}
			// it's necessary to save changes
			if (Archive.IsAutoSave)
				Entries.SaveChanges(Stage.Moved);
		}
		/// <summary>
		/// Validates without changing anything. For the item and every descendant it checks that
		/// the new path fits in 65535 encoded bytes, the ZIP name-length limit. The new path is
		/// newFileName plus whatever followed the old prefix: renaming "a/" to "c/d/" turns
		/// "a/b.txt" into "c/d/b.txt".
		/// </summary>
		private void UpdateNamePath(ZipItem2 item, string oldName, string newFileName)
		{
			string oldNameFullPath = newFileName;
			if (item.SanitizedPath.Length > oldName.Length)
			{
				oldNameFullPath += item.SanitizedPath.Substring(oldName.Length);
			}

			// check total path length
			if (item.TextEncoding.GetByteCount(oldNameFullPath) > 65535)
				throw new PathTooLongException(String.Format(ZipArchive.Culture, "New path is too long ('{0}').", oldNameFullPath));

			ItemTree.DirectoryNode folder = item.itemObserver as ItemTree.DirectoryNode;
			if (folder != null)
			{
				// rename subitems
				for (int i = 0; i < folder.ChildCount; i++)
				{
					UpdateNamePath(folder[i].Item.Item, oldName, newFileName);
				}
			}
		}
		/// <summary>
		/// Applies the same prefix replacement for real, recursing through the directory tree.
		/// Returns true if any item in the subtree is new and its FileNameLength after the rename
		/// differs from its DataVersion before it.
		/// </summary>
		private bool MoveSubitemFullNameAndSetVersionToRenamed(ZipItem2 item, string oldName, string newFileName)
		{
			bool converted = false;
			// Existing items take 0 here and never set converted.
			ushort oldVersion = item.IsNewItem ? item.DataVersion : (ushort)0;

			if (item.SanitizedPath.Length == oldName.Length)
			{
				item.Path = newFileName;
			}
			else
			{
				item.Path = newFileName + item.SanitizedPath.Substring(oldName.Length);
			}

			if (item.IsNewItem && oldVersion != item.FileNameLength)
				converted = true;

			ItemTree.DirectoryNode folder = item.itemObserver as ItemTree.DirectoryNode;
			if (folder != null)
			{
				// rename subitems
				for (int i = 0; i < folder.ChildCount; i++)
				{
					if (MoveSubitemFullNameAndSetVersionToRenamed(folder[i].Item.Item, oldName, newFileName))
						converted = true;
				}
			}
			return converted;
		}
		/// <summary>
		/// Only the first call after leaving the Modified state runs ProcessItems. Every call saves
		/// at the given stage.
		/// </summary>
		public void BeginOperation(ArchiveOperation operation, Stage stage)
		{
			if (state != Level.Modified)
			{
				state = Level.Modified;
				Entries.ProcessItems(operation);
			}
			Entries.SaveChanges(stage);
		}

		/// <summary>
		/// Saves the archive to its current location without clearing.
		/// </summary>
		public void FinalizeChanges()
		{
			// Only for archives without auto-save, where changes accumulate. A dirty catalog is
			// saved in full at Stage.Moved. If only the comment changed, just the comment is
			// rewritten in place and the stream is cut after it.
			if (Archive.IsAutoSave)
				throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);

			// save modifications if unsaved
			if (Entries.IsDirty)
				Entries.SaveChanges(Stage.Moved);
			else if (EndRecord.CommentChanged)
				EndRecord.RewriteComment(true);
		}
		/// <summary>
		/// Any later member that uses Entries or EndRecord on this container will find null.
		/// </summary>
		public void ReleaseResources()
		{
			Entries = null;
			EndRecord = null;
		}
	}

	/// <summary>
	/// ZIP64 end-of-central-directory record, holding 64-bit entry counts, directory size and
	/// offset, and any extensible data. It is built either from the classic end record's values or
	/// from the stream.
	/// </summary>
	internal sealed class Zip64EndRecord
	{
		private const uint Signature = 0x06064B50;
		public const long FixedRecordSize = 56; // default length of the structure
		// ------------------------------------------------
		private readonly EndOfCentralDirectory Zip;
		/// <summary>
		/// Full length in the stream, including the 4-byte signature and the 8-byte size field. The
		/// stored recordSize is this minus 12, so the default 56 is stored as 44.
		/// </summary>
		public readonly long RecordLength;
		// size of the record as stored in the stream
		private long recordSize;
		// description
		private VersionNeeded versionMadeBy;
		private Method hostSystem;
		private VersionNeeded versionNeeded;
		private uint diskNumber;
		private uint directoryDisk;
		public long EntriesOnDisk;     // "number of the central directory entries on this disk"
		public long TotalEntries;      // "total number of entries in the central directory"
		public long DirectorySize;     // "size of the central directory"
		public long DirectoryOffset;   // "offset of start of central directory, relative to start of archive"
		// extended data
		private byte[] extensible_data_sector;
		// ------------------------------------------------
		public Zip64EndRecord(EndOfCentralDirectory owner)
		{
			// A new record has no extensible data. The End64 property overwrites the copied counts
			// with current ones on each access.
			Zip = owner;
			RecordLength = FixedRecordSize;
			recordSize = FixedRecordSize - 12;
			versionMadeBy = VersionNeeded.Version45Alt;
			versionNeeded = VersionNeeded.Version45Alt;
			EntriesOnDisk = owner.EntriesOnDisk;
			TotalEntries = owner.EntryCount;
			DirectorySize = owner.DirectorySize;
			DirectoryOffset = owner.DirectoryOffset;
			extensible_data_sector = new byte[0];
		}
		/// <summary>
		/// offsetPosition comes from the locator and endPosition is the locator's own position, so
		/// the record must lie between them.
		/// </summary>
		public Zip64EndRecord(EndOfCentralDirectory owner, long offsetPosition, long endPosition)
		{
			Zip = owner;
			Zip.Stream.Seek(offsetPosition, SeekOrigin.Begin);

			long position = offsetPosition;
			// This is the latest start at which a fixed 56-byte record still fits before the
			// locator. For example, a locator at 1056 gives 1000.
			long maxPosition = endPosition - FixedRecordSize;

			if (offsetPosition > maxPosition)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Offset in ZIP64 end-of-central-directory record refers to illegal position.",
						ArchiveProblemType.CorruptedArchive));
			// When the locator's offset doesn't hold the signature, RSearchForU32 looks for it
			// between offsetPosition and maxPosition. A negative result means there is no record.
			if (Signature != Zip.Stream.ReadU32())
			{
				position = Zip.Stream.RSearchForU32(Signature, maxPosition, maxPosition - offsetPosition);
				if (position < 0)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException(
							"ZIP archive doesn't contain ZIP64 end-of-central-directory record.",
							ArchiveProblemType.CorruptedArchive));
			}

			// length of the record
			recordSize = Zip.Stream.ReadI64();
			// The stored size must at least cover the 44 bytes of fixed fields after the size
			// field.
			if (recordSize < FixedRecordSize - 12)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Size in ZIP64 end-of-central-directory record is invalid.",
						ArchiveProblemType.CorruptedArchive));

			// process the description attributes
			versionMadeBy = (VersionNeeded)Zip.Stream.ReadByte();
			hostSystem = (Method)Zip.Stream.ReadByte();
			versionNeeded = (VersionNeeded)Zip.Stream.ReadU16();
			diskNumber = Zip.Stream.ReadU32();
			directoryDisk = Zip.Stream.ReadU32();
			EntriesOnDisk = Zip.Stream.ReadI64();
			TotalEntries = Zip.Stream.ReadI64();
			DirectorySize = Zip.Stream.ReadI64();
			DirectoryOffset = Zip.Stream.ReadI64();

			// This end uses the stored size as if the 12 header bytes were included. The checks
			// below decide how to read it.
			long lastPosition = position + recordSize;
			if (lastPosition > endPosition)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Size in ZIP64 end-of-central-directory record refers beyond the valid position range.",
						ArchiveProblemType.CorruptedArchive));

			// The stored size excludes the 12 bytes of signature and size field. If the record
			// ends at the locator without those 12 bytes, or with them at a size of 44, there is
			// no extensible data and the fixed length is used.
			if (lastPosition == endPosition ||
				(lastPosition + 12 == endPosition && recordSize == FixedRecordSize - 12))
			{
				extensible_data_sector = new byte[0];
				RecordLength = FixedRecordSize;
				return;
			}
			else if (lastPosition + 12 <= endPosition)
			{
				// Adding the 12 bytes that the stored size excludes still stays within the locator
				// here. For example, position 1000, size 60 and locator 1072 give an end of 1072,
				// a RecordLength of 72 and 16 extensible bytes.
				lastPosition = lastPosition + 12;
			}

			// read extensible data sector
			RecordLength = lastPosition - position;

			// Extensible data longer than 8388608 bytes is refused before any buffer is allocated.
			if (RecordLength - FixedRecordSize > 8388608)
				throw new ZipException("ZIP64 end-of-central-directory record is too long.", ArchiveProblemType.UnsupportedFeature);

			// The size is recomputed from the measured span, so Write stores a value that matches
			// the bytes kept.
			recordSize = RecordLength - 12;
			extensible_data_sector = new byte[RecordLength - FixedRecordSize];
			Zip.Stream.Read(extensible_data_sector, 0, extensible_data_sector.Length);
		}
		/// <summary>
		/// The stream must already be at locator.RecordOffset, which End64Locator sets to
		/// DirectoryEnd. The record therefore follows the central directory directly, and the
		/// locator is written right after it.
		/// </summary>
		public void Write(Zip64EndLocator locator)
		{
			if (Zip.Stream.Position != locator.RecordOffset)
				throw new ZipException(
					"Cannot perform operation. Position within the stream is invalid.",
					ArchiveProblemType.InternalError);

			// signature
			Zip.Stream.WriteU32(Signature);
			// size
			Zip.Stream.WriteI64(recordSize);
			// description
			Zip.Stream.WriteByte((byte)versionMadeBy);
			Zip.Stream.WriteByte((byte)hostSystem);
			Zip.Stream.WriteU16((byte)versionNeeded);
			// current disk number
			Zip.Stream.WriteU32(diskNumber);
			// central directory disk number
			Zip.Stream.WriteU32(directoryDisk);
			// central directory disk entries count
			Zip.Stream.WriteI64(EntriesOnDisk);
			// central directory entries count
			Zip.Stream.WriteI64(TotalEntries);
			// central directory size
			Zip.Stream.WriteI64(DirectorySize);
			// offset of the central directory start 
			Zip.Stream.WriteI64(DirectoryOffset);
			// write extensible data sector
			if (extensible_data_sector.Length > 0)
				Zip.Stream.Write(extensible_data_sector, 0, extensible_data_sector.Length);

			if (TotalEntries > Int32.MaxValue)
				throw new ZipException("Too many entries in the ZIP archive.",
					ArchiveProblemType.UnsupportedFeature);

			// save the locator
			locator.Write();
		}
	}

	/// <summary>
	/// A fixed 20-byte structure just before the classic end record that gives the ZIP64 record's
	/// offset. Only single-disk values are accepted.
	/// </summary>
	internal sealed class Zip64EndLocator
	{
		private const uint Signature = 0x07064B50;
		public const long LocatorSize = 20;
		// ------------------------------------------------
		private uint recordDisk;      // "disk number with the start of the ZIP64 end-of-central-directory record"
		public long RecordOffset;     // "offset of the ZIP64 end-of-central-directory record"
		private uint totalDisks;      // "total number of disks"
		private readonly EndOfCentralDirectory Zip;
		// ------------------------------------------------
		public Zip64EndLocator(EndOfCentralDirectory owner)
		{
			Zip = owner;
			// A new locator describes a single-disk archive: disk 0 of 1 in total.
			totalDisks = 1;
		}
		public Zip64EndLocator(EndOfCentralDirectory owner, long position)
		{
			Zip = owner;
			Zip.Stream.Seek(position, SeekOrigin.Begin);
			if (Signature != Zip.Stream.ReadU32())
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Cannot find ZIP64 end-of-central-directory record.",
						ArchiveProblemType.CorruptedArchive));
			recordDisk = Zip.Stream.ReadU32();
			RecordOffset = Zip.Stream.ReadI64();
			totalDisks = Zip.Stream.ReadU32();
			// Any ZIP64 record on another disk, or any disk count other than 1, is rejected.
			if (recordDisk > 0 || totalDisks != 1)
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
		}
		public void Write()
		{
			Zip.Stream.WriteU32(Signature);
			Zip.Stream.WriteU32(recordDisk);
			Zip.Stream.WriteI64(RecordOffset);
			Zip.Stream.WriteU32(totalDisks);
		}
	}

	/// <summary>
	/// Classic end-of-central-directory record. It saturates oversized values into its 16- and
	/// 32-bit fields and delegates the real values to the ZIP64 structures when isZip64 holds.
	/// </summary>
	internal sealed class EndOfCentralDirectory
	{
		private const uint Signature = 0x06054B50;
		private const uint defaultLength = 22;
		private const uint maxLength = 65535;
		// *** zip archive members start ********************
		private readonly ArchiveContainer Zip;
		// description on this disk
		private ushort volumeNumber; // this volume number
		private ushort volumesCount; // number of the central directory volume
		private long entriesOnDisk;
		private long entryCount;
		private long centralDirectoryLength;
		private long centralDirectoryPosition;
		// comment
		private ushort commentLength; // length of the following comment string

		private string comment;
		private byte[] commentBytes;
		// extended data
		private Zip64EndRecord endZip64;
		private Zip64EndLocator endZip64Locator;
		/// <summary>
		/// Position of the classic record's signature. RewriteComment seeks relative to it, so
		/// every WriteEndRecord updates it.
		/// </summary>
		private long endPosition;
		// true -> the comment changed and wasn't written yet
		private bool commentChanged;
		// true -> extra data were found before or after the archive
		private bool trailingData;
		/// <summary>
		/// Stream offset of the archive's logical start, where stored directory offsets begin. Only
		/// the read path sets it, so new archives start at 0.
		/// </summary>
		public readonly long archiveStart;
		// *** zip archive members end **********************
		// internal properties

		internal bool HasTrailingData { get { return trailingData; } }

		internal ArchiveStream Stream { get { return Zip.Stream; } }

		private bool isZip64
		{
			// Reached at a saturated value. For example, 65535 entries already require ZIP64,
			// because the 16-bit field then holds its 0xFFFF marker.
			get { return centralDirectoryLength >= UInt32.MaxValue || centralDirectoryPosition >= UInt32.MaxValue || entryCount >= UInt16.MaxValue; }
		}

		private Zip64EndRecord End64
		{
			get
			{
				// Counts are copied in on every access, so a write always uses the current values.
				if (endZip64 == null)
					endZip64 = new Zip64EndRecord(this);
				endZip64.EntriesOnDisk = entriesOnDisk;
				endZip64.TotalEntries = entryCount;
				endZip64.DirectorySize = centralDirectoryLength;
				endZip64.DirectoryOffset = centralDirectoryPosition;
				return endZip64;
			}
		}

		private Zip64EndLocator End64Locator
		{
			get
			{
				if (endZip64Locator == null)
					endZip64Locator = new Zip64EndLocator(this);
				// The ZIP64 record is placed directly after the central directory.
				endZip64Locator.RecordOffset = DirectoryEnd;
				return endZip64Locator;
			}
		}

		// public properties
		public long EntriesOnDisk
		{
			get { return entriesOnDisk; }
		}

		public ushort ShortEntriesOnDisk
		{
			get { return entryCount < 0xFFFF ? (ushort)entriesOnDisk : (ushort)0xFFFF; }
		}

		public long EntryCount
		{
			get { return entryCount; }
		}

		public ushort ShortEntryCount
		{
			// Values of 0xFFFF or more are written as 0xFFFF, so 70000 entries appear as 0xFFFF
			// and readers use the ZIP64 count.
			get { return entryCount < 0xFFFF ? (ushort)entryCount : (ushort)0xFFFF; }
		}

		/// <summary>
		/// Adds value, which may be negative, to both entry counts, so they stay equal as the read
		/// path requires.
		/// </summary>
		public void ShiftOffsets(long value)
		{
			entriesOnDisk += value;
			entryCount += value;
		}

		public long DirectorySize
		{
			get { return centralDirectoryLength; }
			set { centralDirectoryLength = value; }
		}

		public uint ShortDirectorySize
		{
			get
			{
				return centralDirectoryLength < 0xFFFFFFFF ? (uint)centralDirectoryLength : 0xFFFFFFFF;
			}
		}

		public long DirectoryOffset
		{
			get { return centralDirectoryPosition; }
			set { centralDirectoryPosition = value; }
		}

		public uint DirectoryOffsetField
		{
			get
			{
				// The same saturation applies to 32-bit fields. An offset of 5000000000 is written
				// as 0xFFFFFFFF, isZip64 holds, and the real value goes into the ZIP64 record.
				return centralDirectoryPosition < 0xFFFFFFFF ? (uint)centralDirectoryPosition : 0xFFFFFFFF;
			}
		}

		public long DirectoryStart
		{
			// Example: with 100 leading bytes and a stored offset of 900, the directory starts at
			// stream position 1000.
			get { return archiveStart + DirectoryOffset; }
		}

		public long DirectoryEnd
		{
			get { return DirectoryStart + DirectorySize; }
		}

		private long EndRecordPosition
		{
			get
			{
				// The classic record follows the directory directly. In ZIP64 mode the record and
				// the 20-byte locator come in between, so a directory end of 2000 with a 56-byte
				// record puts the end record at 2076.
				if (!isZip64) return DirectoryEnd;
				return DirectoryEnd + End64.RecordLength + Zip64EndLocator.LocatorSize;
			}
		}

		public long TotalLength
		{
			// Continuing the example, 2076 + 22 + a 10-byte comment gives 2108.
			get { return EndRecordPosition + defaultLength + commentLength; }
		}

		public bool CommentChanged { get { return commentChanged; } }

		public string Comment
		{
			get { return comment; }
			set
			{
				// Null is stored as empty, and an unchanged value returns before any write or
				// flag.
				if (value == null) value = string.Empty;
				if (comment == value) return;
				int len = ZipArchiveOptions.DefaultEncoding.GetByteCount(value);
				if (len > 65535)
					throw new ArgumentException("Comment is too long.", "value");
				comment = value;
				// The cached bytes are dropped so that CommentBytes re-encodes the new text on
				// next use.
				this.commentBytes = null;
				this.commentLength = (ushort)len;
				// Auto-save rewrites the comment at once and truncates after it. Otherwise
				// FinalizeChanges writes it later.
				if (Zip.Archive.IsAutoSave)
					RewriteComment(true);
				else
					commentChanged = true;
			}
		}

		private byte[] CommentBytes
		{
			get
			{
				if (this.commentBytes == null)
					this.commentBytes = ZipArchiveOptions.DefaultEncoding.GetBytes(comment);

				return this.commentBytes;
			}
		}

		// constructors
		public EndOfCentralDirectory(ArchiveContainer owner, bool createNew)
		{
			Zip = owner;
			if (createNew)
			{
				comment = string.Empty;
				// An auto-saved, writable new archive gets an empty end record at offset 0 at
				// once. With zero size and offset, EndRecordPosition is 0, so the position check
				// in WriteEndRecord passes.
				if (Zip.Archive.IsAutoSave && !Zip.Archive.IsReadOnly)
				{
					Stream.Seek(0, SeekOrigin.Begin);
					WriteEndRecord(true);
				}
			}
			else
			{
				// read the end of central directory header

				// first, check the size of the stream
				if (Stream.Length < defaultLength)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException(
							"ZIP archive is too short.",
							ArchiveProblemType.CorruptedArchive));

				// the record starts at least 22 bytes before the end of the stream
				// and is followed by a comment of at most 65535 bytes
				long position = Stream.RSearchForU32(Signature, Stream.Length - defaultLength, maxLength - defaultLength);

				if (position >= 0)
				{
					// found signature
					this.endPosition = position;
					// Reads continue straight after the found signature, in the fixed field order
					// of the record.
					this.volumeNumber = Stream.ReadU16();
					this.volumesCount = Stream.ReadU16();
					this.entriesOnDisk = Stream.ReadU16();
					this.entryCount = Stream.ReadU16();

					// The comparison uses the 16-bit values, before any ZIP64 values replace them.
					if (EntriesOnDisk != EntryCount)
						throw new ZipException(
							"Invalid or corrupted ZIP archive.",
							new ZipException(
								"This disk entries count and total entries count differ in the end-of-central-directory record.",
								ArchiveProblemType.CorruptedArchive));

					this.centralDirectoryLength = Stream.ReadU32();
					this.centralDirectoryPosition = Stream.ReadU32();
					this.commentLength = Stream.ReadU16();
					// The comment must fit in the bytes left after the fixed record.
					if (Stream.RemainingLength < commentLength)
						throw new ZipException(
							"Invalid or corrupted ZIP archive.",
							new ZipException(
								"ZIP comment length refers beyond the stream.",
								ArchiveProblemType.CorruptedArchive));

					// read
					this.comment = Stream.ReadString(out this.commentBytes, commentLength, ZipArchiveOptions.DefaultEncoding);

					// test for the end of the file
					// if not, extra data in the end of the file were found
					if (Stream.Position != Stream.Length)
					{
						trailingData = true;
					}

					// read the ZIP64 locator and record
					if (isZip64)
					{
						// Saturated fields mean the real values live in the ZIP64 record. Its
						// locator is expected immediately before the classic record, and the
						// record must end no later than the locator.
						long locatorPosition = position - Zip64EndLocator.LocatorSize;
						endZip64Locator = new Zip64EndLocator(this, locatorPosition);
						endZip64 = new Zip64EndRecord(this, endZip64Locator.RecordOffset, locatorPosition);

						entriesOnDisk = endZip64.EntriesOnDisk;
						entryCount = endZip64.TotalEntries;
						centralDirectoryLength = endZip64.DirectorySize;
						centralDirectoryPosition = endZip64.DirectoryOffset;
					}

					// compute the archive start position
					if (endZip64 == null)
						archiveStart = position - DirectorySize - DirectoryOffset;
					else
						archiveStart = position - Zip64EndLocator.LocatorSize -
							endZip64.RecordLength - DirectorySize - DirectoryOffset;

					// archiveStart comes from subtracting the structures in front of the end
					// record from its position. For example, an end record at 1100 with a 100-byte
					// directory at offset 900 gives 100, so data precede the archive. A negative
					// value means the stored sizes don't fit in the stream.
					if (archiveStart < 0)
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive start position refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
					if (archiveStart > 0)
					{
						trailingData = true;
					}

					// test for the multivolume 
					if (volumeNumber > 0 || this.volumesCount > 0)
						throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
				}
				else
				{
					// signature not found, this is not the end of central directory so this cannot be proper archive
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException(
							"ZIP archive doesn't contain central directory structure.",
							ArchiveProblemType.CorruptedArchive));
				}
			}
		}

		// methods .........................
		public void WriteEndRecord(bool finalized)
		{
			// save ZIP64 record and locator
			if (isZip64)
			{
				// Oversized values can't be stored without ZIP64, so this mode stops before
				// anything is written.
				if (Zip.Archive.Options.Zip64Mode == Zip64Mode.Never)
					throw new ZipException("Unable to save file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
				End64.Write(End64Locator);
			}

			// Callers must have written the central directory, and the ZIP64 pair if any, up to
			// exactly where this record belongs.
			if (Stream.Position != EndRecordPosition)
				throw new ZipException(
					"Cannot perform operation. Position within the stream is invalid.",
					ArchiveProblemType.InternalError);

			// endPosition is recorded so that later RewriteComment calls find this record.
			endPosition = EndRecordPosition;
			Stream.WriteU32(Signature);
			// current disk number
			Stream.WriteU16(volumeNumber);
			// central directory disk number
			Stream.WriteU16(volumesCount);
			// central directory disk entries count
			Stream.WriteU16(ShortEntriesOnDisk);
			// central directory entries count
			Stream.WriteU16(ShortEntryCount);
			// central directory size
			Stream.WriteU32(ShortDirectorySize);
			// offset of the central directory start 
			Stream.WriteU32(DirectoryOffsetField);
			// length of the globalComment field
			Stream.WriteU16(commentLength);
			// globalComment field
			if (commentLength > 0)
			{
				Stream.Write(CommentBytes, 0, commentLength);
			}

			// Truncation removes any bytes left from a longer earlier archive after the new end.
			if (finalized)
			{
				// define new end of the archive
				Stream.SetLength(Stream.Position);
				Stream.Flush();
			}

			commentChanged = false;
		}

		public void RewriteComment(bool finalized)
		{
			// endPosition + 20 is the comment-length field, the last two bytes of the 22-byte
			// fixed record. Only the length and the comment text are rewritten, and the rest of
			// the record stays as it is.
			Stream.Seek((endPosition + defaultLength - 2), SeekOrigin.Begin);

			Stream.WriteU16(commentLength);
			// globalComment field
			if (commentLength > 0)
				Stream.Write(CommentBytes, 0, commentLength);

			if (finalized)
			{
				// define new end of the archive
				Stream.SetLength(Stream.Position);
				Stream.Flush();
			}

			commentChanged = false;
		}
	}

}
