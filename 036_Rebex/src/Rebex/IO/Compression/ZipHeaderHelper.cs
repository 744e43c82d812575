/*
 * Tracks the real central directory headers of a ZIP archive in a list ordered by local header
 * offset, alongside a path tree and item collection that also hold virtual items. It keeps the
 * end-of-central-directory record in step with each add, change and remove. Edits are not written
 * at once: they lower two markers, the first index whose header needs an in-place save and the
 * first index from which all headers must be rewritten. SaveNeededHeaders later writes only that
 * range, followed by the end record. InitialReadFinished must run once, after every header has
 * been added from the file and before any save, while Shrink packs local headers and data
 * contiguously from offset zero to close gaps left by removals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Helper class for working with central directory headers.
	/// </summary>
	internal class ZipHeaderHelper : IOnProgress<ZipShrinkProgressEventArgs>
	{
		/// <summary>
		/// Gets central directory.
		/// </summary>
		public readonly CentralDirectory CentralDir;

		/// <summary>
		/// Gets root item.
		/// </summary>
		public readonly ZipItem Root;


		private readonly ZipItemTree _tree;
		private readonly ZipItemCollection _items;
		private readonly List<CentralDirectoryFileHeader> _headers;
		private bool _initialReadFinished;
		/// <summary>
		/// Sum of header lengths added before the initial read ends; it is used to correct the end
		/// record's directory size.
		/// </summary>
		private uint _initialCentralDirSize;
		private bool _changed;
		/// <summary>
		/// Set only by InitialReadFinished; the Changed setter clears it, so any later change
		/// counts as no longer initial.
		/// </summary>
		private bool _isInitialChange;
		/// <summary>
		/// Lowest index of a header whose bytes changed but not its length, so it can be saved in
		/// place without moving later headers.
		/// </summary>
		private int _saveFrom;
		/// <summary>
		/// Lowest index from which every header is rewritten in sequence, because a length or
		/// position changed; zero means the whole directory is rewritten.
		/// </summary>
		private int _writeFrom;

		/// <summary>
		/// Gets ZIP archive.
		/// </summary>
		public ZipArchive Zip
		{
			get { return this.CentralDir.Zip; }
		}

		/// <summary>
		/// Gets <see cref="CentralDirectoryFileHeader"/> by index.
		/// </summary>
		/// <param name="index">Index of item.</param>
		/// <returns>File header.</returns>
		public CentralDirectoryFileHeader this[int index]
		{
			get { return _headers[index]; }
		}

		/// <summary>
		/// Gets count of items.
		/// </summary>
		public int Count
		{
			get { return _headers.Count; }
		}

		/// <summary>
		/// Indicates whether some data changed since last save. (mostly added or moved files)
		/// </summary>
		public bool Changed
		{
			get { return _changed; }
			private set
			{
				_changed = value;
				_isInitialChange = false;
			}
		}

		/// <summary>
		/// Indicates whether <see cref="Changed"/> value is result of the initial read.
		/// </summary>
		public bool IsInitialChange
		{
			get { return _isInitialChange; }
		}

		/// <summary>
		/// Construct helper instance.
		/// </summary>
		/// <param name="owner">Central directory.</param>
		public ZipHeaderHelper(CentralDirectory owner)
		{
			this.CentralDir = owner;
			this.Root = new ZipItem(CentralDirectoryFileHeader.CreateRoot(owner));
			_headers = new List<CentralDirectoryFileHeader>();
			_items = ZipItemCollection.Create(owner.Zip.Options.CaseSensitive);
			_tree = new ZipItemTree(this);
			// MaxValue means no pending work; SetSaveFrom and SetWriteFrom only ever lower these
			// markers.
			_saveFrom = _writeFrom = int.MaxValue;
		}


		public ArchiveOperationResult Clear()
		{
			// Only non-directory entries are counted and summed into the result.
			var res = new ArchiveOperationResult();
			for (int i = 0; i < _headers.Count; i++)
			{
				if (_headers[i].Type != ArchiveItemType.Directory)
				{
					res.FilesAffected++;
					res.FilesCompressedLength += _headers[i].CompressedLength;
					res.FilesUncompressedLength += _headers[i].UncompressedLength;
				}
			}

			// Subtracting the current total brings the entry counts to zero through the end
			// record's own adjust method.
			CentralDir.EndOfCentralDir.AdjustEntriesCount(-CentralDir.EndOfCentralDir.CentralDirEntriesTotal);
			CentralDir.EndOfCentralDir.CentralDirStartOffset = 0;
			CentralDir.EndOfCentralDir.CentralDirSize = 0;

			_headers.Clear();
			_items.Clear();
			_tree.Clear();
			// The emptied directory starts at offset zero, so the whole directory and end record
			// are written anew.
			_writeFrom = 0;
			this.Changed = true;
			return res;
		}


		public void InitialReadFinished()
		{
			if (_initialReadFinished) throw new ZipException("Cannot perform operation. Initial read was already performed.", ArchiveProblemType.InternalError);
			_initialReadFinished = true;

			// A marker still at MaxValue is capped to Count, which means no headers need rewriting
			// yet.
			if (_writeFrom > _headers.Count) _writeFrom = _headers.Count;

			// read local headers
			int last = _headers.Count - 1;
			for (int i = 0; i < last; i++)
			{
				// Each local header is bounded by the start of the next one; for example, with
				// offsets 0 and 120, the first entry is read as ending at archive start plus 120.
				_headers[i].ReadLocalFileHeader(CentralDir.EndOfCentralDir.ArchiveStartPosition + _headers[i + 1].LocalHeaderOffset);
			}

			if (last >= 0)
			{
				// The last entry ends where the central directory begins.
				_headers[last].ReadLocalFileHeader(CentralDir.EndOfCentralDir.CentralDirStartPosition);
			}

			if (!Zip.IsReadOnly)
			{
				// verify central directory and directory end
				long cdstart = 0;
				if (last >= 0)
				{
					cdstart = _headers[last].LocalHeader.HeaderEndPositionWritten;
				}

				// The directory should start right after the last local entry and list one record
				// per header; if not, the end record is corrected and everything is rewritten.
				if ((CentralDir.EndOfCentralDir.CentralDirStartOffset != cdstart) || (CentralDir.EndOfCentralDir.CentralDirEntriesTotal != _headers.Count))
				{
					CentralDir.EndOfCentralDir.CentralDirStartOffset = cdstart;
					CentralDir.EndOfCentralDir.CentralDirSize = _initialCentralDirSize;
					CentralDir.EndOfCentralDir.AdjustEntriesCount(_headers.Count - CentralDir.EndOfCentralDir.CentralDirEntriesTotal);
					SetWriteFrom(0);
				}
				else if (CentralDir.EndOfCentralDir.CentralDirSize != _initialCentralDirSize)
				{
					CentralDir.EndOfCentralDir.CentralDirSize = _initialCentralDirSize;
					// Only the size was wrong: Count as marker writes no headers but still makes
					// the next save rewrite the end record.
					SetWriteFrom(_headers.Count);
				}
			}

			for (int i = 0; i < _items.Count; i++)
			{
				if (_items[i].IsLink) _items[i].FileHeader.SetLinkTarget(_items[i]);
			}

			// This must come after every SetWriteFrom above, because the Changed setter clears the
			// flag.
			_isInitialChange = Changed;
		}


		public ZipItem Add(CentralDirectoryFileHeader header)
		{
			// A null from the tree adds nothing; otherwise the item joins the collection and, only
			// if real, the header list.
			ZipItem newItem = _tree.Add(header);
			if (newItem != null)
			{
				_items.Add(newItem);
				if (newItem.FileHeader.IsReal) AddNewRealItem(newItem.FileHeader);
			}

			return newItem;
		}


		public void AddNewRealItem(CentralDirectoryFileHeader header)
		{
			if (!header.IsReal) throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);

			if (_initialReadFinished)
			{
				// After the initial read, a new entry's local header and data sit before the
				// central directory, so the directory start moves by their written length and all
				// headers are rewritten at the new place.
				this.CentralDir.EndOfCentralDir.CentralDirStartOffset += header.LocalHeader.TotalLengthWritten;
				this.CentralDir.EndOfCentralDir.CentralDirSize += header.HeaderLength;
				this.CentralDir.EndOfCentralDir.AdjustEntriesCount(1);
				SetWriteFrom(0);
			}
			else
			{
				// During the initial read the end record is left as read; sizes are only summed
				// for the check in InitialReadFinished.
				_initialCentralDirSize += header.HeaderLength;
			}

			if (_headers.Count == 0 || header.LocalHeaderOffset > _headers[_headers.Count - 1].LocalHeaderOffset)
			{
				// common situation - appended
				_headers.Add(header);
				return;
			}

			// Out of order: a non-negative search result means another header already has the same
			// local header offset.
			int idx = _headers.BinarySearch(header);
			if (idx >= 0) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("There are two central directory headers referring to the same local header.", ArchiveProblemType.CorruptedArchive));
			idx = ~idx;

			_headers.Insert(idx, header);

			if (!_initialReadFinished)
			{
				// From this index on, file order differs from list order, so those headers are
				// rewritten.
				SetWriteFrom(idx);
			}
		}


		private void SetSaveFrom(int idx)
		{
			// Markers only move down, so the lowest pending index wins until a save resets them.
			if (idx < _saveFrom) _saveFrom = idx;
			this.Changed = true;
		}


		private void SetWriteFrom(int idx)
		{
			if (idx < _writeFrom) _writeFrom = idx;
			this.Changed = true;
		}


		public void OperationFailed()
		{
			// restore central directory - all headers indexes from zero
			SetWriteFrom(0);
		}


		public void HeaderChanged(CentralDirectoryFileHeader header, bool lengthChanged, uint oldLength)
		{
			if (!header.IsReal) throw new ZipException("Cannot perform operation. Cannot change virtual header.", ArchiveProblemType.InternalError);

			if (lengthChanged)
			{
				// For example, a header growing from 60 to 72 bytes adds 12 to the directory size
				// and shifts every later header, so rewriting starts at its index.
				this.CentralDir.EndOfCentralDir.CentralDirSize = this.CentralDir.EndOfCentralDir.CentralDirSize + header.HeaderLength - oldLength;
				SetWriteFrom(_headers.BinarySearch(header));
			}
			else
			{
				// The same length lets it be saved in place without touching its successors.
				SetSaveFrom(_headers.BinarySearch(header));
			}
		}


		public bool Remove(CentralDirectoryFileHeader header)
		{
			if (header.IsRootDirectory) throw new ZipException("Cannot delete root directory.", ArchiveProblemType.InternalError);
			if (header.IsDeleted) throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			// Directories must be emptied of children before they can be removed.
			if (header.Type == ArchiveItemType.Directory && ((ZipItemTree.DirectoryNode)(object)header.Node).ChildCount > 0) throw new ZipException(StringUtil.Format("Directory ('{0}') is not empty.", header.UserPath), ArchiveProblemType.InternalError);

			_tree.RemoveSubTree(header);

			bool shrink = false;
			if (header.IsReal)
			{
				CentralDir.EndOfCentralDir.CentralDirSize -= header.HeaderLength;
				CentralDir.EndOfCentralDir.AdjustEntriesCount(-1);

				int idx = _headers.BinarySearch(header);
				_headers.RemoveAt(idx);

				// idx equals the new Count only when the removed header was the last one.
				if (idx == _headers.Count)
				{
					// last item
					if (_headers.Count == 0) CentralDir.EndOfCentralDir.CentralDirStartOffset = 0;
					else CentralDir.EndOfCentralDir.CentralDirStartOffset = _headers[idx - 1].LocalHeader.HeaderEndPositionWritten;
					// Removing the last entry frees its space by moving the directory start back
					// to the end of the previous entry, so no data moves, but the directory is
					// written at its new start.
					SetWriteFrom(0);
				}
				else
				{
					// non-last item
					shrink = true;
					// A middle entry leaves a gap among local entries; returning true reports that
					// gap.
					SetWriteFrom(idx);
				}
			}

			_items.Remove(header.Node.Item);
			header.SetDeleted();

			if (this.Zip.ShouldLog(LogLevel.Verbose)) this.Zip.Log(LogLevel.Verbose, "ZIP item removed from collection (name={0}; shrink={1}).", header.GetLoggingPath(), shrink);

			return shrink;
		}


		public ZipItemCollection GetItems()
		{
			return _items;
		}


		public ZipItemCollection GetItems(string archiveItemPath)
		{
			return _tree.GetItems(archiveItemPath);
		}


		public ZipItem GetItem(string archiveItemPath)
		{
			return _tree.GetItem(archiveItemPath);
		}


		public void RemoveSubTree(CentralDirectoryFileHeader header)
		{
			_tree.RemoveSubTree(header);
		}


		public void AddSubTree(CentralDirectoryFileHeader header)
		{
			_tree.AddSubTree(header);
		}


		private ZipShrinkProgressEventArgs ComputeNewPositions(ArchiveOperation operation)
		{
			// count moves needed
			int needMove = 0;
			long moveBytes = 0;
			// Running new offset: for example, in-memory lengths of 100 and 250 give offsets 0 and
			// 100 and a directory start of 350.
			long offset = 0;
			long dirSize = 0;

			for (int i = 0; i < _headers.Count; i++)
			{
				// A reported offset change starts rewriting at that index; PrepareBeforeShrink
				// returning true asks only for an in-place save.
				if (_headers[i].SetLocalHeaderOffset(offset)) SetWriteFrom(i);
				if (_headers[i].PrepareBeforeShrink()) SetSaveFrom(i);

				if (_headers[i].LocalHeader.NeedMove)
				{
					needMove++;
					moveBytes += _headers[i].LocalHeader.TotalLengthMemory;
				}

				offset += _headers[i].LocalHeader.TotalLengthMemory;
				dirSize += _headers[i].HeaderLength;
			}


			if (CentralDir.EndOfCentralDir.CentralDirStartOffset != offset)
			{
				CentralDir.EndOfCentralDir.CentralDirStartOffset = offset;
				SetWriteFrom(0);
			}
			CentralDir.EndOfCentralDir.CentralDirSize = dirSize;

			return new ZipShrinkProgressEventArgs(operation, needMove, moveBytes);
		}


		public void Shrink(ArchiveOperation operation)
		{
			this.Zip.Log(LogLevel.Verbose, "Shrinking started.");

			ZipShrinkProgressEventArgs args = ComputeNewPositions(operation);

			// Passes alternate: forward suits entries moving toward the start, which wait on their
			// predecessor, and backward suits entries moving toward the end, which wait on their
			// successor.
			while (args.ItemsTotal > args.ItemsProcessed)
			{
				for (int i = 0; i < Count; i++)
				{
					if (MoveFileIfPossible(i, args))
					{
						if (args.ItemsTotal == args.ItemsProcessed) return;
					}
				}

				for (int i = this.Count - 1; i >= 0; i--)
				{
					if (MoveFileIfPossible(i, args))
					{
						if (args.ItemsTotal == args.ItemsProcessed) return;
					}
				}
			}
		}


		private bool MoveFileIfPossible(int idx, ZipShrinkProgressEventArgs args)
		{
			CentralDirectoryFileHeader item = _headers[idx];
			if (!item.LocalHeader.NeedMove) return false;
			if (!CanMove(idx)) return false;

			args.NextItem(item.LocalHeader.TotalLengthMemory);
			// Data moves from its written position to its planned one first, and then the local
			// header is written at its new position.
			this.Zip.InnerStream.Move(this, args, item.LocalHeader.DataStartPositionWritten, item.LocalHeader.DataStartPositionMemory, item.LocalHeader.MoveLength);
			if (this.Zip.ShouldLog(LogLevel.Verbose)) this.Zip.Log(LogLevel.Verbose, "Compressed data moved (name={0}; from={1}; to={2}; len={3}).", item.GetLoggingPath(), item.LocalHeader.DataStartPositionWritten, item.LocalHeader.DataStartPositionMemory, item.LocalHeader.MoveLength);

			item.LocalHeader.Write(item.LocalHeader.PositionMemory, item.LocalHeader.DataStartPositionMemory);
			args.UpdateItemsProcessed(item.LocalHeader.HeaderLengthWritten);
			// Progress counts the header length only after the header write, then posts a clone of
			// the arguments if a handler exists.
			if (this.Zip.HasShrinkProgressHandler) this.Zip.Post<ZipShrinkProgressEventArgs>(this.Zip.OnShrinkProgress, args.Clone());
			return true;
		}

		void IOnProgress<ZipShrinkProgressEventArgs>.OnProgressUpdateBytesProcessed(ZipShrinkProgressEventArgs args, long bytesProcessed)
		{
			// Reports only when UpdateBytesProcessed returns true.
			if (args.UpdateBytesProcessed(bytesProcessed, this.Zip.HasShrinkProgressHandler)) this.Zip.Post<ZipShrinkProgressEventArgs>(this.Zip.OnShrinkProgress, args.Clone());
		}


		private bool CanMove(int idx)
		{
			// For example, if the previous entry still ends at 500 on disk and this one's new
			// position is 400, moving now would overwrite it, so it waits for a later pass.
			if (idx > 0 && _headers[idx - 1].LocalHeader.HeaderEndPositionWritten > _headers[idx].LocalHeader.PositionMemory) return false; // there is free space before
			if (idx + 1 < _headers.Count && _headers[idx].LocalHeader.HeaderEndPositionMemory > _headers[idx + 1].LocalHeader.PositionWritten) return false; // there is free space after
			return true;
		}


		public void SaveNeededHeaders(HeaderSaveModes saveMode)
		{
			if (!_initialReadFinished) throw new ZipException("Cannot perform operation. ZIP archive was not read completely.", ArchiveProblemType.InternalError);

			// With mode None, or with nothing changed, it returns at once and leaves Changed as it
			// was.
			if (this.Changed && saveMode != HeaderSaveModes.None) this.Changed = false;
			else return;

			// write central directory
			for (int i = _saveFrom; i < _writeFrom; i++)
			{
				// Headers before the rewrite marker keep their place, so only the changed ones are
				// saved in place.
				if (_headers[i].Changed) _headers[i].Save();
			}

			// Rewriting starts right after the last kept header, or at the directory start when
			// all headers are rewritten.
			if (_writeFrom == 0) ((Stream)this.Zip.InnerStream).Seek(CentralDir.EndOfCentralDir.CentralDirStartPosition, SeekOrigin.Begin);
			else ((Stream)this.Zip.InnerStream).Seek(_headers[_writeFrom - 1].Position + _headers[_writeFrom - 1].HeaderLength, SeekOrigin.Begin);

			for (int i = _writeFrom; i < _headers.Count; i++)
			{
				_headers[i].Write();
			}

			CentralDir.EndOfCentralDir.Write(true);

			// Local headers are saved only in Both mode, and the stream is then flushed.
			if (saveMode == HeaderSaveModes.Both)
			{
				for (int i = Math.Min(_saveFrom, _writeFrom); i < _headers.Count; i++)
				{
					if (_headers[i].LocalHeader.Changed) _headers[i].LocalHeader.Save();
				}

				((Stream)this.Zip.InnerStream).Flush();
			}

			// Resetting both markers to Count marks nothing pending; later edits lower them again.
			_saveFrom = _writeFrom = _headers.Count;
		}
	}
}
