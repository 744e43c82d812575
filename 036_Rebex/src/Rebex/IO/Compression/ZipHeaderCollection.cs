/*
 * Keeps an archive's saved headers in a sorted list, alongside a name index and a cel set, and
 * keeps the container's item count and size totals in step as items are registered, changed,
 * removed or moved. Headers are registered through GetCel and DirectionChanged, then Read runs
 * once to work out where each item's data ends and to reconcile the totals. Two marks, newStart
 * and newEnd, bound the work SaveHeaders does: local headers are updated from newStart, and
 * central headers are rewritten from newEnd. Shrink closes gaps by moving compressed data and
 * reports progress through the notifier interface.
 */
namespace Rebex.IO.Compression
{
	using Rebex;
	using Rebex.Net;
	using System;
	using System.Collections.Generic;
	using System.IO;

	internal class ZipHeaderCollection :
		ITotalProgressNotifier<ZipShrinkStats>
	{
		// private
		private readonly ZipHeaderCollectionIndex indexer;
		private readonly ZipCelParserSet cels;
		private readonly List<ZipHeader> headers;
		/// <summary>
		/// Set once by Read. Before that, DirectionChanged only adds to regularSize; afterwards it
		/// updates the container stats directly.
		/// </summary>
		private bool isRead;
		/// <summary>
		/// Sum of RawSize of the saved headers registered before Read, which Read compares with the
		/// stored TotalOriginalSize.
		/// </summary>
		private uint regularSize;
		private bool isModified;
		private bool isSaved;
		/// <summary>
		/// Lowest index whose local header needs updating on save. It is only ever lowered, by
		/// SetNewStart, and Int32.MaxValue means nothing is pending.
		/// </summary>
		private int newStart;
		/// <summary>
		/// Lowest index from which central headers are rewritten on save. It is only ever lowered,
		/// by SetSortingSavingStart.
		/// </summary>
		private int newEnd;

		// public
		public readonly ZipArchiveContainer container;
		public readonly ZipCel root;

		public ZipArchiveCore Core
		{
			get { return this.container.core; }
		}

		public ZipHeader this[int index]
		{
			get { return this.headers[index]; }
		}

		public int Count
		{
			get { return this.headers.Count; }
		}

		public bool IsModified
		{
			get { return this.isModified; }
			// Keeps isSaved the inverse of isModified, so any change also marks the archive
			// unsaved.
			private set
			{
				this.isModified = value;
				this.isSaved = !value;
			}
		}

		public bool IsSaved
		{
			get { return this.isSaved; }
		}


		public ZipHeaderCollection(ZipArchiveContainer container)
		{
			this.container = container;
			this.root = new ZipCel(ZipHeader.CreateRootHeader(container));
			this.headers = new List<ZipHeader>();
			this.cels = ZipCelParserSet.Create(container.core.readParameters.CelFactory);

			this.indexer = new ZipHeaderCollectionIndex(this);

			this.newStart = this.newEnd = Int32.MaxValue;
		}


		/// <summary>
		/// Returns the count and sizes of the removed non-directory items, zeroes the container
		/// totals and sets newEnd to 0 so the whole central directory is rewritten.
		/// </summary>
		public XArchiveStats RemoveAll()
		{
			XArchiveStats stats = new XArchiveStats();

			for (int i = 0; i < this.headers.Count; i++)
			{
				if (this.headers[i].Type != XArchiveItemCode.Directory)
				{
					stats.ItemCount++;
					stats.TotalSize += this.headers[i].CompressedSize;
					stats.TotalOriginalSize += this.headers[i].Size;
				}
			}

			this.container.stats.AdjustBy(-this.container.stats.ItemCount);
			this.container.stats.TotalSize = 0;
			this.container.stats.TotalOriginalSize = 0;

			this.headers.Clear();
			this.cels.Clear();
			this.indexer.Clear();

			this.newEnd = 0;
			this.IsModified = true;

			return stats;
		}


		public void Read()
		{
			if (this.isRead)
				throw new ZipInvalidOperationException("Cannot perform operation. Initial read was already performed.", NetExceptionCode.InvalidOperation);

			this.isRead = true;

			// remove all dirty entries
			if (this.newEnd > this.headers.Count)
				this.newEnd = this.headers.Count;

			// length of compressed data
			int lastIndex = this.headers.Count - 1;
			// Each item's data ends where the next local header starts. With DataOffset 0, offsets
			// 0, 100 and 250 and CentralDirectoryOffset 400, the ends are 100, 250 and 400.
			for (int i = 0; i < lastIndex; i++)
				this.headers[i].SetDataEnd(this.container.stats.DataOffset + this.headers[i + 1].Offset);

			if (lastIndex >= 0)
				this.headers[lastIndex].SetDataEnd(this.container.stats.CentralDirectoryOffset);

			// overall size and number of entries
			if (!this.Core.IsReadOnly)
			{
				long total = 0;
				if (lastIndex >= 0)
					total = this.headers[lastIndex].Item.endOffset;

				// A wrong total size or count forces a full central rewrite from index 0. A wrong
				// original size alone only marks the archive modified, because newEnd drops no
				// lower than Count.
				if (this.container.stats.TotalSize != total || this.container.stats.ItemCount != this.headers.Count)
				{
					this.container.stats.TotalSize = total;
					this.container.stats.TotalOriginalSize = this.regularSize;
					this.container.stats.AdjustBy(this.headers.Count - this.container.stats.ItemCount);
					this.SetSortingSavingStart(0);
				}
				else if (this.container.stats.TotalOriginalSize != this.regularSize)
				{
					this.container.stats.TotalOriginalSize = this.regularSize;
					this.SetSortingSavingStart(this.headers.Count);
				}
			}

			// build directory tree
			for (int i = 0; i < this.cels.Count; i++)
			{
				if (this.cels[i].Container)
					this.cels[i].Header.BuildChildList(this.cels[i]);
			}

			// current state of saved ZIP file
			this.isSaved = !this.isModified;
		}


		/// <summary>
		/// The indexer may return null, and then nothing is added. Saved items also enter the
		/// sorted header list through DirectionChanged.
		/// </summary>
		public ZipCel GetCel(ZipHeader hdr)
		{
			ZipCel cel = this.indexer.AddHeader(hdr);
			if (cel != null)
			{
				this.cels.Add(cel);
				if (cel.Header.IsItemSaved)
					this.DirectionChanged(cel.Header);
			}

			return cel;
		}


		/// <summary>
		/// Virtual items are refused. After Read, a new saved item adds to the stats and forces a
		/// full central rewrite.
		/// </summary>
		public void DirectionChanged(ZipHeader hdr)
		{
			if (!hdr.IsItemSaved)
				throw new ZipInvalidOperationException("Cannot perform operation. Item is virtual.", NetExceptionCode.InvalidOperation);

			if (this.isRead)
			{
				// new origin of the compressed data
				this.container.stats.TotalSize += hdr.Item.totalSize;
				this.container.stats.TotalOriginalSize += hdr.RawSize;
				this.container.stats.AdjustBy(1);
				this.SetSortingSavingStart(0);
			}
			else
			{
				// original forward size
				this.regularSize += hdr.RawSize;
			}

			// handle sorting
			if (this.headers.Count == 0 || hdr.Offset > this.headers[this.headers.Count - 1].Offset)
			{
				this.headers.Add(hdr);
				return;
			}

			// A negative result is the complement of the insertion point that keeps the list
			// sorted.
			int index = this.headers.BinarySearch(hdr);

			// exact matches should never exists (file collision)
			if (index >= 0)
				throw new ZipInvalidOperationException("Invalid or corrupted ZIP archive.", new ZipInvalidOperationException("There are two central directory headers referring to the same local header.", NetExceptionCode.ParseError));

			// sort it
			index = ~index;
			this.headers.Insert(index, hdr);

			// After Read the mark was already set to 0 above, so this is needed only during the
			// initial read.
			if (!this.isRead)
				this.SetSortingSavingStart(index);
		}


		/// <summary>
		/// Keeps the smallest index seen, so one save covers every marked entry.
		/// </summary>
		private void SetNewStart(int index)
		{
			if (index < this.newStart)
				this.newStart = index;

			this.IsModified = true;
		}


		private void SetSortingSavingStart(int index)
		{
			if (index < this.newEnd)
				this.newEnd = index;

			this.IsModified = true;
		}


		public void SetNeedFullSave()
		{
			// all entries need save before directory records
			this.SetSortingSavingStart(0);
		}


		/// <summary>
		/// A changed data size adjusts TotalOriginalSize by the difference (1000 with oldSize 200
		/// and RawSize 250 gives 1050) and rewrites central headers from this header onward.
		/// Otherwise only its local header is marked.
		/// </summary>
		public void SetHeaderSortingState(ZipHeader hdr, bool isDataSizeChanged, uint oldSize)
		{
			if (!hdr.IsItemSaved)
				throw new ZipInvalidOperationException("Cannot perform operation. Cannot change virtual header.", NetExceptionCode.InvalidOperation);

			if (isDataSizeChanged)
			{
				this.container.stats.TotalOriginalSize = this.container.stats.TotalOriginalSize + hdr.RawSize - oldSize;
				this.SetSortingSavingStart(this.headers.BinarySearch(hdr));
			}
			else
			{
				this.SetNewStart(this.headers.BinarySearch(hdr));
			}
		}


		/// <summary>
		/// Returns true when a saved header other than the last was removed, leaving a gap that
		/// shrinking can close.
		/// </summary>
		public bool RemoveHeader(ZipHeader hdr)
		{
			if (hdr.IsRootDir)
				throw new ZipInvalidOperationException("Cannot delete root directory.", NetExceptionCode.InvalidOperation);
			if (hdr.IsDeleted)
				throw new ZipInvalidOperationException("Cannot perform operation. Item is already deleted.", NetExceptionCode.InvalidOperation);

			// A directory is removed only once its index entry has no children.
			if (hdr.Type == XArchiveItemCode.Directory && ((ZipHeaderCollectionIndex.DirIndexItem)hdr.IndexingItem).ChildCount > 0)
				throw new ZipInvalidOperationException(FormattableString.Invariant($"Directory ('{hdr.ItemName}') is not empty."), NetExceptionCode.InvalidOperation);

			// remove
			this.indexer.RemoveHeader(hdr);

			bool shrinkNeeded = false;

			// sorting state
			if (hdr.IsItemSaved)
			{
				this.container.stats.TotalOriginalSize -= hdr.RawSize;
				this.container.stats.AdjustBy(-1);
				int index = this.headers.BinarySearch(hdr);
				this.headers.RemoveAt(index);

				// After RemoveAt, an index equal to Count means the last item was removed. With 3
				// headers and index 2 removed, TotalSize becomes headers[1]'s end offset.
				if (index == this.headers.Count)
				{
					// deleting the last item shortens the data area
					this.container.stats.TotalSize = this.headers.Count == 0 ? 0 : this.headers[index - 1].Item.endOffset;
					this.SetSortingSavingStart(0);
				}
				else
				{
					shrinkNeeded = true;
					this.SetSortingSavingStart(index);
				}
			}

			// Runs for saved and virtual items alike, unlike the list removal above.
			this.cels.Remove(hdr.IndexingItem.Item);

			// flag that the header has been deleted
			hdr.RemoveHeader();

			if (this.Core.IsLogSensitive(LogLevel.Info))
				this.Core.LogFormat(LogLevel.Info, "ZIP item removed from collection (name={0}; shrink={1}).", new object[] { hdr.GetDecodedName(), shrinkNeeded });

			return shrinkNeeded;
		}



		public ZipCelParserSet GetCels()
		{
			return this.cels;
		}

		public ZipCelParserSet FindParent(string name)
		{
			return this.indexer.FindParent(name);
		}

		public ZipCel FindHeader(string name)
		{
			// find an item
			return this.indexer.FindPath(name);
		}


		/// <summary>
		/// Only the name index changes here, while the header list and stats stay as they are.
		/// </summary>
		public void DetachItem(ZipHeader hdr)
		{
			this.indexer.RemoveHeader(hdr);
		}

		public void AttachItem(ZipHeader hdr)
		{
			this.indexer.AttachHeader(hdr);
		}


		/// <summary>
		/// Lays items end to end from 0: lengths 100 and 50 give origins 0 and 100 and a total of
		/// 150. A moved origin marks the central rewrite, and a reset shared stream marks a local
		/// update.
		/// </summary>
		private ZipShrinkStats InitShrinking(ZipShrinkLevel level)
		{
			int shrinkableCount = 0;
			long shrinkSize = 0;

			// bring the overall size up to date
			long newTotalSize = 0;
			long actualSize = 0;
			for (int i = 0; i < this.headers.Count; i++)
			{
				if (this.headers[i].SetOrigin(newTotalSize))
					this.SetSortingSavingStart(i);

				if (this.headers[i].ResetSharedStream())
					this.SetNewStart(i);

				if (this.headers[i].Item.canShrink)
				{
					shrinkableCount++;
					shrinkSize += this.headers[i].Item.length;
				}

				newTotalSize += this.headers[i].Item.length;
				actualSize += this.headers[i].RawSize;
			}
			if (this.container.stats.TotalSize != newTotalSize)
			{
				this.container.stats.TotalSize = newTotalSize;
				this.SetSortingSavingStart(0);
			}
			this.container.stats.TotalOriginalSize = actualSize;

			return new ZipShrinkStats(level, shrinkableCount, shrinkSize);
		}


		/// <summary>
		/// Alternates forward and backward passes until the moved total reaches the shrinkable
		/// total, returning as soon as a move makes them equal.
		/// </summary>
		public void Shrink(ZipShrinkLevel level)
		{
			this.Core.Log(LogLevel.Info, "Shrinking started.");
			ZipShrinkStats stats = this.InitShrinking(level);

			// while not completed
			while (stats.ShrinkedTotalSize > stats.AddedDestinationSize)
			{
				// try to do forward shrinking
				for (int i = 0; i < this.Count; i++)
				{
					if (this.TryShrinkItem(i, stats) && stats.ShrinkedTotalSize == stats.AddedDestinationSize)
						return;
				}

				// try to do backward shrinking
				for (int i = this.Count - 1; i >= 0; i--)
				{
					if (this.TryShrinkItem(i, stats) && stats.ShrinkedTotalSize == stats.AddedDestinationSize)
						return;
				}
			}
		}


		/// <summary>
		/// Moves the item's compressed data from offset to nextOffset only when it can shrink and
		/// its neighbours leave room. This collection is passed as the progress notifier, and the
		/// item's offsets are updated afterwards.
		/// </summary>
		private bool TryShrinkItem(int index, ZipShrinkStats stats)
		{
			ZipHeader current = this.headers[index];

			if (current.Item.canShrink && this.CanMoveItem(index))
			{
				stats.AddPosition(current.Item.length);

				// do the move
				this.Core.Stream.MoveData<ZipShrinkStats>(this, stats, current.Item.offset, current.Item.nextOffset, current.Item.compressedSize);

				if (this.Core.IsLogSensitive(LogLevel.Info))
					this.Core.LogFormat(LogLevel.Info, "Compressed data moved (name={0}; from={1}; to={2}; len={3}).", new object[] { current.GetDecodedName(), current.Item.offset, current.Item.nextOffset, current.Item.compressedSize });

				// update the item's offsets
				current.Item.Move(current.Item.startOffset, current.Item.nextOffset);

				// set new size
				stats.SetItemProcessed(current.Item.processedSize);

				// Progress is raised only when the core is published, and it is given a clone so
				// later updates don't change what handlers receive.
				if (this.Core.IsPublished)
				{
					this.Core.Invoke(new Action<ZipShrinkStats>(this.Core.OnShrinkProgress), stats.Clone());
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Raises progress only when UpdatePosition reports that it is due.
		/// </summary>
		void ITotalProgressNotifier<ZipShrinkStats>.Notify(ZipShrinkStats stats, long position)
		{
			// position changed by shrink
			if (stats.UpdatePosition(position, this.Core.IsPublished))
			{
				this.Core.Invoke(new Action<ZipShrinkStats>(this.Core.OnShrinkProgress), stats.Clone());
			}
		}


		/// <summary>
		/// Refuses the move if the previous item ends past this item's start, or if this item's new
		/// end would pass the next item's minimum offset.
		/// </summary>
		private bool CanMoveItem(int index)
		{
			if (index > 0 && this.headers[index - 1].Item.endOffset > this.headers[index].Item.startOffset)
				return false;

			if (index + 1 < this.headers.Count && this.headers[index].Item.nextEndOffset > this.headers[index + 1].Item.minOffset)
				return false;

			return true;
		}



		// SAVING ---------------------------------------------------------------------------------

		public void SaveHeaders(ZipSaveAction action)
		{
			// Read must come first. Unmodified archives and the Dispose action return without
			// writing.
			if (!this.isRead)
				throw new ZipInvalidOperationException("Cannot perform operation. ZIP archive was not read completely.", NetExceptionCode.InvalidOperation);

			// NOOP when nothing changed
			if (this.isModified && action != ZipSaveAction.Dispose)
				this.IsModified = false;
			else
				return;

			// save new items
			for (int i = this.newStart; i < this.newEnd; i++)
			{
				if (this.headers[i].IsShareableItem)
					this.headers[i].UpdateLocalHeader();
			}

			// seek to first new item
			if (this.newEnd == 0)
				this.Core.Stream.Seek(this.container.stats.CentralDirectoryOffset, SeekOrigin.Begin);
			else
				this.Core.Stream.Seek(this.headers[this.newEnd - 1].CentralOffset + this.headers[this.newEnd - 1].RawSize, SeekOrigin.Begin);

			// save central headers
			for (int i = this.newEnd; i < this.headers.Count; i++)
				this.headers[i].WriteCentralHeader();


			// recalc stuff
			this.container.stats.CalculatePos(true);

			// synchronize local and central headers
			if (action == ZipSaveAction.Save)
			{
				// Starts at the lower mark, so both local and central changes are flushed.
				for (int i = Math.Min(this.newStart, this.newEnd); i < this.headers.Count; i++)
				{
					if (this.headers[i].Item.NeedsFlush)
						this.headers[i].Item.SaveChanged();
				}

				// flush whole stream
				this.Core.Stream.Flush();
			}

			// Both marks move to the end, so the next save writes nothing unless something is
			// marked again.
			this.newStart = this.newEnd = this.headers.Count;
		}
	}
}
