/*
 * Opens or creates the archive's header structures and keeps them in step with later changes. The
 * constructor reads the end-of-central-directory record. For an existing archive it then walks the
 * central directory file headers, registers each with Helper and checks the count against the
 * record's total. Add, create-directory, delete and move all change the header set through Helper
 * and then call SaveNeededHeaders with a caller-chosen mode. Delete and Move can leave a pending
 * compaction in _shrinkMode, which Shrink carries out later. A file is added in two steps:
 * BeginAddFile creates a header, and FinishAddFile saves and registers it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using Rebex;
using Rebex.IO;

namespace Rebex.IO.Compression
{
	// Responsible for manipulation with Zip archive header structures (i.a. logic of adding and removing. Also responsible for dealing with "holes")

	internal class CentralDirectory
	{
		/// <summary>
		/// Owning archive; gives the stream, options, logging and the write-disable switch.
		/// </summary>
		public readonly ZipArchive Zip;

		/// <summary>
		/// Parsed end-of-central-directory record, which holds the start, end and entry-count
		/// values the constructor relies on; set to null by Free.
		/// </summary>
		public EndOfCentralDirectory EndOfCentralDir;

		/// <summary>
		/// Holds the header collection and does the actual add, remove, save and compaction work;
		/// set to null by Free.
		/// </summary>
		public ZipHeaderHelper Helper;

		/// <summary>
		/// Set to Perform by Delete or Move when item data or a local header must be compacted;
		/// Shrink resets it to None before compacting.
		/// </summary>
		private ShrinkMode _shrinkMode;

		public LittleEndianStream InnerStream
		{
			get
			{
				return Zip.InnerStream;
			}
		}

		public ShrinkMode Shrinking
		{
			get
			{
				return _shrinkMode;
			}
		}

		public CentralDirectory(ZipArchive zip, bool createNew)
		{
			Zip = zip;
			Helper = new ZipHeaderHelper(this);

			EndOfCentralDir = new EndOfCentralDirectory(this, createNew);
			// Content the record marks as non-ZIP makes the archive non-writable before any
			// entries are read.
			if (EndOfCentralDir.NonZipContent)
				Zip.DisableWrite();

			Zip.Log(LogLevel.Verbose, "EOCD read (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).",
				EndOfCentralDir.ArchiveStartPosition, EndOfCentralDir.StartPosition,
				EndOfCentralDir.ArchiveEndPosition, InnerStream.Length);

			if (false == createNew)
			{
				int entryCount = 0;

				// Stays constant during the loop, so every header constructor receives the central
				// directory end position.
				long computedStart = EndOfCentralDir.CentralDirEndPosition;

				InnerStream.Seek(EndOfCentralDir.CentralDirStartPosition, SeekOrigin.Begin);
				// 46 bytes is the fixed size of a ZIP central file header, so the loop stops when
				// a full header can no longer fit or a signature does not match.
				while (InnerStream.Position + 46 <= EndOfCentralDir.CentralDirEndPosition)
				{
					if (InnerStream.ReadUInt32() != ZipConst.CentralHeaderSignature)
						break;

					CentralDirectoryFileHeader item = new CentralDirectoryFileHeader(this, computedStart);
					Helper.Add(item);
					entryCount++;

					if (Zip.ShouldLog(LogLevel.Debug))
					{
						Zip.Log(LogLevel.Debug, " - item read: [{0}] {1}", item.Type, Zip.GetLoggingPath(item.RawPath));
						if (Zip.ShouldLog(LogLevel.Verbose))
							Zip.Log(LogLevel.Verbose, " * {0}", item.GetLogLine());
					}

					// log extra field if exists
					if (item.ExtraField != null && item.ExtraField.Length > 0)
						Zip.Log(LogLevel.Verbose, " * extra fields:", item.ExtraField.GetData(), 0, (int)item.ExtraField.Length);
					else
						Zip.Log(LogLevel.Verbose, " * no extra fields.");
				}

				Zip.Log(LogLevel.Debug, "{0} items read in total.", entryCount);

				// A short or long read, such as 3 headers found against a total of 4, is treated
				// as corruption; CheckVersionNeeded runs before the generic exception is raised.
				if (entryCount != EndOfCentralDir.CentralDirEntriesTotal)
				{
					EndOfCentralDir.CheckVersionNeeded();
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.", ArchiveProblemType.CorruptedArchive));
				}
			}

			// Data before the first entry shows up as a non-zero central directory start in an
			// empty archive, or as a non-zero first local header offset; either case triggers the
			// signature check below.
			if (false == Zip.IsReadOnly && false == createNew)
			{
				if (EndOfCentralDir.CentralDirEntriesTotal == 0)
				{
					if (EndOfCentralDir.CentralDirStartPosition != 0)
					{
						DisableWriteIfNonPkZipData();
					}
				}
				else
				{
					if (Helper[0].LocalHeaderOffset != 0)
					{
						DisableWriteIfNonPkZipData();
					}
				}
			}

			// Runs for new and existing archives alike, after every header from the initial read
			// has been added.
			Helper.InitialReadFinished();
		}

		/// <summary>
		/// An empty stream is left writable; otherwise writing is disabled unless the stream's
		/// first four bytes are a local header signature.
		/// </summary>
		private void DisableWriteIfNonPkZipData()
		{
			// empty archive => skip reading
			if (InnerStream.Length == 0)
				return;

			// items are prepended => read local header signature
			InnerStream.Seek(0, SeekOrigin.Begin);
			if (ZipConst.LocalHeaderSignature != InnerStream.ReadUInt32())
			{
				Zip.DisableWrite();
			}
		}

		public CentralDirectoryFileHeader CreateVirtualDirectoryHeader(string rawPath, DateTimeHolder dates)
		{
			return CentralDirectoryFileHeader.CreateVirtualDirectory(this, rawPath, dates);
		}

		public ZipItem CreateDirectory(string archiveDirectoryItemPath, DateTimeHolder dates, HeaderSaveModes saveMode)
		{
			CentralDirectoryFileHeader header = CentralDirectoryFileHeader.CreateDirectory(this, archiveDirectoryItemPath, dates);
			ZipItem item = Helper.Add(header);
			Helper.SaveNeededHeaders(saveMode);
			return item;
		}

		/// <summary>
		/// With SaveImmediately, pending compaction runs first without saving headers, so the new
		/// file's data can start in the freed space. The returned header is not registered yet and
		/// must be passed to FinishAddFile.
		/// </summary>
		public CentralDirectoryFileHeader BeginAddFile(string archiveItemPath, Zip64ModeInternal createZip64, DateTimeHolder dates, CompressionMethod method, FileHeaderFlags flags, SpecificationVersion versionNeeded, FileAttributes attributes)
		{
			if (Zip.SaveImmediately)
			{
				// actual file data will start at this position, so compact now to allow full space use
				Shrink(ArchiveOperation.Add, HeaderSaveModes.None);
			}

			return CentralDirectoryFileHeader.CreateFile(this, archiveItemPath, createZip64, method, dates, flags, versionNeeded, attributes);
		}

		public ZipItem FinishAddFile(CentralDirectoryFileHeader header, HeaderSaveModes saveMode)
		{
			// save true crc, compressed size, uncompressed size
			header.LocalHeader.SaveDataDescriptor();
			// The local header is written only after the data descriptor values are set, so it
			// carries the final CRC and sizes.
			header.LocalHeader.Save();

			ZipItem item = Helper.Add(header);

			Helper.SaveNeededHeaders(saveMode);

			// Released only after the headers are saved, using the central directory start
			// position as it stands at that point.
			header.ReleaseLocalFileHeader(EndOfCentralDir.CentralDirStartPosition);

			return item;
		}

		/// <summary>
		/// Refuses a deleted item or a non-empty directory and silently ignores the root.
		/// Afterwards, if the parent is left empty and is only virtual, the parent is made real so
		/// it remains in the archive.
		/// </summary>
		public void Delete(CentralDirectoryFileHeader header, HeaderSaveModes saveMode)
		{
			if (header.IsDeleted)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);

			if (header.Type == ArchiveItemType.Directory && ((header.Node as ZipItemTree.DirectoryNode).ChildCount > 0))
				throw new ZipException(StringUtil.Format("Directory ('{0}') is not empty.", header.UserPath), ArchiveProblemType.CannotDeleteNotEmptyDirectory, header.UserPath, null);

			// root directory can't be deleted
			if (header.IsRootDirectory)
				return;

			ZipItemTree.DirectoryNode parent = header.Node.Parent;

			if (Helper.Remove(header))
			{
				_shrinkMode = ShrinkMode.Perform;
			}

			// make sure that we don't delete the last fake directory
			// so last virtual directory needs to be retained as fake (if real version is added previously, it will be not deleted)
			if (parent.ChildCount == 0 && false == parent.Item.IsRootDirectory && false == parent.Item.FileHeader.IsReal)
			{
				parent.Item.FileHeader.MakeVirtualDirectoryReal();
			}

			Helper.SaveNeededHeaders(saveMode);
		}

		public void Move(ZipItem item, string newNormalizedPath)
		{
			if (item.IsDeleted)
				throw new ZipException("Cannot perform move or rename operation. Item is already deleted.", ArchiveProblemType.InternalError);

			if (item.IsRootDirectory)
				throw new ZipException("Cannot perform move or rename operation. Item is a root directory.", ArchiveProblemType.InternalError);

			// Moving an item onto its own path is allowed; only a different item at the target
			// path is rejected.
			if (Helper.GetItem(newNormalizedPath) != null && Helper.GetItem(newNormalizedPath) != item)
				throw new ZipException("Cannot move or rename an item because another item with the same new name already exists.", ArchiveProblemType.FileExists);

			// Lengths are checked for the whole subtree before anything changes, so a too-long
			// path throws while the tree is still intact.
			CheckPathLength(item.FileHeader, item.FileHeader.NormalizedPath, newNormalizedPath);

			CentralDirectoryFileHeader header = item.FileHeader;
			ZipItemTree.DirectoryNode parent = header.Node.Parent;

			Helper.RemoveSubTree(header);

			if (RenameRecursive(header, header.NormalizedPath, newNormalizedPath))
			{
				_shrinkMode = ShrinkMode.Perform;
			}

			Helper.AddSubTree(header);

			if (parent.ChildCount == 0 && false == parent.Item.FileHeader.IsReal)
			{
				parent.Item.FileHeader.MakeVirtualDirectoryReal();
			}

			if (Zip.SaveImmediately)
			{
				Helper.SaveNeededHeaders(HeaderSaveModes.Both);
			}
		}

		/// <summary>
		/// Rebuilds each path by swapping the prefix; for example, old "a/b", new "x" and header
		/// "a/b/c.txt" give "x/c.txt". Throws if the encoded byte count exceeds 65535, the limit of
		/// ZIP's 16-bit name length field, and then repeats the check for every child.
		/// </summary>
		private void CheckPathLength(CentralDirectoryFileHeader header, string oldPathBeginning, string newPathBeginning)
		{
			string newPath = newPathBeginning;
			if (header.NormalizedPath.Length > oldPathBeginning.Length)
			{
				newPath = newPath + header.NormalizedPath.Substring(oldPathBeginning.Length);
			}

			if (header.Encoding.GetByteCount(newPath) > ushort.MaxValue)
			{
				throw FileUtil.CreatePathTooLongException("New path is too long ('{0}').", newPath);
			}

			var dir = header.Node as ZipItemTree.DirectoryNode;
			if (dir != null)
			{
				for (int i = 0; i < dir.ChildCount; i++)
				{
					CheckPathLength(dir[i].Item.FileHeader, oldPathBeginning, newPathBeginning);
				}
			}
		}

		/// <summary>
		/// Rewrites RawPath for the header and its descendants and returns true when any real
		/// header's raw path length changes. For example, renaming "a" to "abc" changes the length
		/// from 1 to 3, which forces compaction; virtual headers start from length 0 and never set
		/// the result.
		/// </summary>
		private bool RenameRecursive(CentralDirectoryFileHeader header, string oldPathBeginning, string newPathBeginning)
		{
			bool shrink = false;

			ushort origLength = (header.IsReal ? header.LocalHeader.RawPathLength : (ushort)0);

			if (header.NormalizedPath.Length == oldPathBeginning.Length)
			{
				header.RawPath = newPathBeginning;
			}
			else
			{
				header.RawPath = newPathBeginning + header.NormalizedPath.Substring(oldPathBeginning.Length);
			}

			// if path changed from empty to non-empty or the opposite occured, shrink is needed (local header has to be rewritten)
			if (header.IsReal && origLength != header.RawPathLength)
				shrink = true;


			ZipItemTree.DirectoryNode dir = header.Node as ZipItemTree.DirectoryNode;
			if (dir != null)
			{
				for (int i = 0; i < dir.ChildCount; i++)
				{
					if (RenameRecursive(dir[i].Item.FileHeader, oldPathBeginning, newPathBeginning))
						shrink = true;
				}
			}

			return shrink;
		}

		/// <summary>
		/// Headers are saved in the requested mode even when no compaction was pending.
		/// </summary>
		public void Shrink(ArchiveOperation operation, HeaderSaveModes saveMode)
		{
			if (_shrinkMode != ShrinkMode.None)
			{
				_shrinkMode = ShrinkMode.None;
				Helper.Shrink(operation);
			}

			Helper.SaveNeededHeaders(saveMode);
		}

		/// <summary>
		/// Valid only in deferred-save mode. Any header change triggers a full save; otherwise only
		/// the archive comment is written, and only when it is flagged for flushing.
		/// </summary>
		public void SaveChangedHeaders()
		{
			if (Zip.SaveImmediately)
				throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);

			if (Helper.Changed)
			{
				Helper.SaveNeededHeaders(HeaderSaveModes.Both);
			}
			else if (EndOfCentralDir.FlushComment)
			{
				EndOfCentralDir.SaveComment(true);
			}
		}

		/// <summary>
		/// After this call, any member that uses Helper or EndOfCentralDir will dereference null.
		/// </summary>
		public void Free()
		{
			// free central directory helpers
			this.Helper = null;
			this.EndOfCentralDir = null;
		}
	}   //class
} //namespace
