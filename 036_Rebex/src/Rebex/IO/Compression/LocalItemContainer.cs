using System;
using System.IO;
using System.Collections.Generic;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// This class is a container for local headers.
	/// Local headers are always sorted by LocalHeaderOffset.
	/// It also contains collection of items.
	/// It should be the only place where local headers and items are managed.
	/// </summary>
	/// 
	internal class LocalItemContainer : IWorkStreamProgressArchive<ZipShrinkProgressEventArgs>
	{
		readonly EntryCollector entryCollector;
		
		readonly ZipItemCollection items;
		readonly List<InternalHeader> headers;

		bool isReadCompleted;
		uint totalArchiveLength;
		bool isCentralDirectorySynchronized;
		bool isCentralDirectoryChanged;

		int firstChanged;
		int firstAppended;

		public readonly ZipArchiveContext Archive;
		public readonly ZipItem RootItem;

		public LocalItemContainer(ZipArchiveContext archive)	// host archive
		{
			Archive = archive;
			RootItem = new ZipItem(InternalHeader.CreateRootHeader(archive)); // create root item
			headers = new List<InternalHeader>();
			items = new ZipItemCollection();
			entryCollector = new EntryCollector(this);

			// Int32.MaxValue means nothing is marked; a mark only ever lowers these values.
			firstChanged = firstAppended = Int32.MaxValue; // no entries
		}
		
		/// <summary>
		/// Archive host.
		/// </summary>
		/// 
		public ZipArchive HostArchive
		{
			get { return Archive.Owner; }
		}

		public InternalHeader this[int index]
		{
			get {return headers[index]; }
		}

		public int Count
		{
			get { return headers.Count; }
		}

		/// <summary>
		/// True if central directory was changed.
		/// </summary>
		public bool IsCentralDirectoryChanged
		{
			get { return isCentralDirectoryChanged; }
			// Any change to the flag, including clearing it, marks the central directory as not
			// synchronized.
			private set
			{
				isCentralDirectoryChanged = value;
				isCentralDirectorySynchronized = false;
			}
		}

		/// <summary>
		/// True if central directory is synchronized with changes made.
		/// </summary>
		public bool IsCentralDirectorySynchronized
		{
			get { return isCentralDirectorySynchronized; }
		}
		
		/// <summary>
		/// Clears all archive content.
		/// </summary>
		/// 
		/// <returns>
		/// Result of CLEAR operation.
		/// </returns>
		/// 
		public ArchiveOperationResult Clear()
		{
			// clear result
			ArchiveOperationResult state = new ArchiveOperationResult();

			// update result state
			for (int index = 0; index < headers.Count; index++)
			{
				InternalHeader header = headers[index];
				if (header.HeaderType != ArchiveItemType.Directory) // files only
				{
					state.FilesAffected++;
					state.FilesCompressedLength += header.CompressedLength;
					state.FilesUncompressedLength += header.UncompressedLength;
				}
			}

			// clear runtime state
			this.Archive.RuntimeState.RegenerateArchiveItemCount(-this.Archive.RuntimeState.ArchiveItemCount);
			this.Archive.RuntimeState.EndOfStreamOffset = 0;
			this.Archive.RuntimeState.TotalArchiveLength = 0;

			// clear container
			headers.Clear(); //local headers
			items.ClearAll(); //central directory headers

			//remove all virtual entries
			entryCollector.RemoveAll();

			//update: something changed
			firstAppended = 0;
			IsCentralDirectoryChanged = true;

			return state;
		}

		/// <summary>
		/// Updates central directory, if it is necessary.
		/// </summary>
		/// 
		public void UpdateArchivePosition()
		{
			if (isReadCompleted)
			{
				throw new ZipException("Cannot perform operation. Initial read was already performed.", ArchiveProblemType.InternalError);
			}
			isReadCompleted = true;

			// Removals during the initial read can leave firstAppended past the end of the list;
			// it is clamped so the save loops stay in range.
			if (firstAppended > headers.Count) //some items was deleted
			{
				firstAppended = headers.Count;
			}
			
			int lastIndex = headers.Count - 1;
			// update relOff and lastLocalHdrOffset
			{
				int index = 0;
				for (; index < lastIndex; index++)
				{
					// Each header records where the next one begins; the last one points to where
					// local data begins.
					headers[index].SetNextHeaderOffset(this.Archive.RuntimeState.FirstLocalHeaderOffset + headers[index+1].LocalHeaderOffset);
				}
				if (lastIndex >= 0)
					headers[lastIndex].SetNextHeaderOffset(this.Archive.RuntimeState.ArchiveLocalDataBeginsAt);
			}

			if (this.HostArchive.IsReadOnly == false)
			{
				// generate end of central directory - and write if need
				{
					long off = 0;
					if (lastIndex >= 0)
					{
						off = headers[lastIndex].CentralHeaderPosition.EndOfStreamOffset;
					}
					// A different end offset or entry count means the central directory must be
					// fully rewritten from index 0.
					if (this.Archive.RuntimeState.EndOfStreamOffset != off || this.Archive.RuntimeState.ArchiveItemCount != headers.Count)
					{
						// if something changed
						this.Archive.RuntimeState.EndOfStreamOffset = off;
						this.Archive.RuntimeState.TotalArchiveLength = this.totalArchiveLength;

						this.Archive.RuntimeState.RegenerateArchiveItemCount(headers.Count - this.Archive.RuntimeState.ArchiveItemCount);
						MarkFirstAppended(0);
					}
					else if (this.Archive.RuntimeState.TotalArchiveLength != this.totalArchiveLength) // item count are same, only start and end offset sizes could change
					{
						this.Archive.RuntimeState.TotalArchiveLength = this.totalArchiveLength;
						//update central directory - only parts with changes
						MarkFirstAppended(headers.Count);
					}
				}
			}

			// synchronize entries
			for (int index = 0; index < items.Count; index++)
			{
				if (items[index].IsLink)
				{
					items[index].TargetItem.RegenerateVirtualData(items[index]);
				}
			}

			// update done
			isCentralDirectorySynchronized = isCentralDirectoryChanged;
		}

		/// <summary>
		/// Adds local item header.
		/// </summary>
		/// <param name="localHeader"></param>
		/// <returns></returns>
		/// 
		public ZipItem AddVirtualHeader(InternalHeader localHeader)
		{
			// create item
			// add to list
			// add to dictionary
			// set in header
			ZipItem res = entryCollector.AddVirtualHeader(localHeader);
			if (null != res)
			{
				// add into cd collection
				items.AddVirtualItem(res);
				if (res.TargetItem.HasLocalHeader)
				{
					AddHeader(res.TargetItem);
				}
			}
			return res;
		}

		/// <remarks/>
		/// 
		public void AddHeader(InternalHeader header)
		{
			if (!header.HasLocalHeader)
			{
				throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
			}
			// Before the initial read completes, lengths are summed locally and published in
			// UpdateArchivePosition; after it, runtime state is updated at once.
			if (isReadCompleted) // initial read already done - recalculate and update entries
			{
				this.Archive.RuntimeState.TotalArchiveLength += header.AllocatedBlockSize;
				this.Archive.RuntimeState.EndOfStreamOffset += header.CentralHeaderPosition.AllocatedBlockSize;
				this.Archive.RuntimeState.RegenerateArchiveItemCount(1);

				MarkFirstAppended(0);
			}
			else
			{
				totalArchiveLength += header.AllocatedBlockSize;
			}

			// Headers are kept sorted by LocalHeaderOffset. An offset larger than the last one is
			// appended without a search; any other is placed by binary search.
			if (headers.Count == 0 || header.LocalHeaderOffset > headers[headers.Count - 1].LocalHeaderOffset)
			{
				headers.Add(header);
			}
			else
			{
				int index = headers.BinarySearch(header);

				// when we are adding new entry - there is danger that we can add duplicied entry into central dictionary
				// so we are always checking if duplicies are present
				if (index >= 0)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("There are two central directory headers referring to the same local header.", ArchiveProblemType.CorruptedArchive));
				}
				else
				{
					// find index-position where we should insert
					index = ~index;

					headers.Insert(index, header);

					//header moved - another item has to be updated from this index
					if (!isReadCompleted)
					{
						MarkFirstAppended(index);
					}
				}
			}
		}
		
		/// <summary>
		/// Marks first changed index.
		/// </summary>
		/// <param name="index"></param>
		/// 
		private void MarkFirstChanged(int index)
		{
			if (index < firstChanged)
			{
				firstChanged = index;
			}
			IsCentralDirectoryChanged = true;
		}

		/// <summary>
		/// Marks appended index.
		/// </summary>
		/// <param name="index"></param>
		private void MarkFirstAppended(int index)
		{
			if (index < firstAppended)
			{
				firstAppended = index;
			}
			IsCentralDirectoryChanged = true;
		}

		/// <summary>
		/// Marks that some header information changed
		/// </summary>
		/// 
		public void MarkHeaderChanged()
		{
			MarkFirstAppended(0);
		}

		/// <summary>
		/// Sets new content for local header and item, if needed.
		/// </summary>
		/// <param name="localHeader"></param>
		/// <param name="changedSize"></param>
		/// <param name="newSize"></param>
		/// 
		public void SetContent(InternalHeader localHeader, bool changedSize, uint newSize)
		{
			if (!localHeader.HasLocalHeader)
			{
				throw new ZipException("Cannot perform operation. Cannot change virtual header.", ArchiveProblemType.InternalError);
			}

			if (changedSize)
			{
				this.Archive.RuntimeState.TotalArchiveLength = this.Archive.RuntimeState.TotalArchiveLength + localHeader.AllocatedBlockSize - newSize;
				// The total grows by the old block size minus newSize; for example a total of 1000
				// with an old block of 200 and newSize 150 gives 1050.
				MarkFirstAppended(headers.BinarySearch(localHeader));
			}
			else
			{
				MarkFirstChanged(headers.BinarySearch(localHeader));
			}
		}

		/// <summary>
		/// Removes local header.
		/// </summary>
		/// <param name="localHeader"></param>
		/// <returns></returns>
		/// 
		public bool RemoveHeader(InternalHeader localHeader)
		{
			if (localHeader.IsRootFolder)
			{
				throw new ZipException("Cannot delete root directory.", ArchiveProblemType.InternalError);
			}

			if (localHeader.IsAlreadyDeleted)
			{
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			}
			
			// Non-empty directories are refused so that no children are left without a parent.
			if (localHeader.HeaderType == ArchiveItemType.Directory && ((EntryCollector.FolderItemCollection)localHeader.ItemsCollection).Count > 0)
			{
				// we cannot delete folders which are not empty
				throw new ZipException(string.Format("Directory ('{0}') is not empty.", localHeader.RelativePath), ArchiveProblemType.InternalError);
			}
			
			// Virtual entries are removed from the collector before the local header list is
			// checked, since directories with no local header exist only there.
			entryCollector.RemoveEntry(localHeader);

			// virtual folders does not have local header, so will be skipped
			bool ret = false;
			if (localHeader.HasLocalHeader)
			{
				// update total length
				this.Archive.RuntimeState.TotalArchiveLength -= localHeader.AllocatedBlockSize;

				this.Archive.RuntimeState.RegenerateArchiveItemCount(-1);

				int index = headers.BinarySearch(localHeader);
				// remove from collection
				headers.RemoveAt(index);

				// Once the entry is removed, index == Count means it was the last one; the end of
				// stream then falls back to the previous entry's end, or to 0 when the list is
				// empty.
				if (index == headers.Count)// last item removed
				{
					if (headers.Count == 0)
					{
						this.Archive.RuntimeState.EndOfStreamOffset = 0;
					}
					else
					{
						this.Archive.RuntimeState.EndOfStreamOffset = headers[index - 1].CentralHeaderPosition.EndOfStreamOffset;
					}

					MarkFirstAppended(0);
				}
				else
				{
					// true tells the caller that entries after the removed one now follow a gap.
					ret = true;
					// header moved - because of this we need to update header offsets for all file after this index
					MarkFirstAppended(index);
				}
			}

			this.items.InternalRemoveItemCollection(localHeader.ItemsCollection.ChildItems);
			localHeader.DisposeContainer();

			return ret;
		}

		/// <summary>
		/// Item collection.
		/// </summary>
		/// 
		/// <returns>
		/// All items in this archive.
		/// </returns>
		/// 
		public ZipItemCollection GetArchivedFiles()
		{
			return items;
		}

		/// <summary>
		/// Finds all items for the given directory (including subdirectories)
		/// </summary>
		/// 
		/// <param name="directoryName">Directory name.</param>
		/// 
		/// <returns>
		/// All items in this archive of the specified directory.
		/// </returns>
		/// 
		public ZipItemCollection GetArchivedFiles(string directoryName)
		{
			return this.entryCollector.GetVirtualFilesCollection(directoryName);
		}

		/// <summary>
		/// Gets archived item for the specified relative name.
		/// </summary>
		/// 
		/// <param name="path">Relative archived path.</param>
		/// 
		/// <returns>
		/// Archived item.
		/// </returns>
		/// 
		public ZipItem FindArchivedItem(string path)
		{
			return entryCollector.FindArchivedItem(path);
		}

		/// <summary>
		/// Removes entry from the entry collector.
		/// </summary>
		/// 
		/// <param name="source">
		/// Entry to remove.
		/// </param>
		/// 
		public void RemoveEntry(InternalHeader source)
		{
			entryCollector.RemoveEntry(source);
		}
		
		/// <summary>
		/// Prepares source for reading.
		/// </summary>
		/// 
		/// <param name="source">
		/// Source to prepare.
		/// </param>
		/// 
		public void PrepareForReading(InternalHeader source)
		{
			entryCollector.PrepareForReading(source);
		}

		/// <remarks/>
		/// 
		/// <param name="eArgs"></param>
		/// <returns></returns>
		/// 
		ZipShrinkProgressEventArgs InitProgress(ArchiveOperation eArgs)
		{
			int filesProcessed = 0;
			long movedBytes = 0, expectedPosition = 0, newTotalLength = 0;
			int i, cnt = headers.Count;
			for (i = 0; i < cnt; ++i)
			{
				// InitProgress: expectedPosition is the packed offset of entry i, the sum of all
				// earlier block lengths; for example lengths 100 and 50 put entry 2 at 150.
				if(headers[i].IsFirstMove(expectedPosition))
				{
					MarkFirstAppended(i);
				}
				
				if (headers[i].IsSecondChance())
				{
					MarkFirstChanged(i);
				}
				
				if (headers[i].CentralHeaderPosition.IsNeedMove)
				{
					++filesProcessed;
					movedBytes += headers[i].CentralHeaderPosition.Length;
				}

				expectedPosition += headers[i].CentralHeaderPosition.Length;
				newTotalLength += headers[i].AllocatedBlockSize;
			}
			
			// After packing, the end of stream is the packed total; if it differs, everything from
			// index 0 must be rewritten.
			if (Archive.RuntimeState.EndOfStreamOffset != expectedPosition)
			{
				Archive.RuntimeState.EndOfStreamOffset = expectedPosition;
				MarkFirstAppended(0);
			}
			this.Archive.RuntimeState.TotalArchiveLength = newTotalLength;
			return new ZipShrinkProgressEventArgs(eArgs, filesProcessed, movedBytes);
		}
		
		// move synchronously one by one
		public void Shrink(ArchiveOperation archiveOperation)
		{
			// progress args
			ZipShrinkProgressEventArgs progressArgs = InitProgress(archiveOperation);
			// Shrink: entries can only move once their neighbours allow it, so passes run forward
			// and then backward until every entry needing a move has been moved.
			while (progressArgs.ItemsTotal > progressArgs.ItemsProcessed)
			{
				for (int index = 0; index < this.Count; index++)
				{
					//try to move
					if (TryMoveStep(index,  progressArgs))
					{
						if (progressArgs.ItemsTotal == progressArgs.ItemsProcessed)
						{
							//all items moved
							return;
						}
					}
				}

				// try another side
				for (int index = this.Count - 1; index >= 0; index--)
				{
					//try to move
					if (TryMoveStep(index, progressArgs))
					{
						if (progressArgs.ItemsTotal == progressArgs.ItemsProcessed)
						{
							//all items moved
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Moves item towards start, according to index.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="progressArgs"></param>
		/// <returns></returns>

		private bool TryMoveStep(int index, ZipShrinkProgressEventArgs progressArgs)
		{
			InternalHeader tempHeader = this.headers[index];
			if (tempHeader.CentralHeaderPosition.IsNeedMove)
			{
				// check neighbors - if they are still on same position!
				if (this.CanMove(index))
				{
					progressArgs.AddMovedItem(tempHeader.CentralHeaderPosition.Length);
					// SetNewOffset must follow MoveBlock so that CanMove checks for neighbours see
					// the offsets of data that has actually been moved.
					this.HostArchive.WorkStream.MoveBlock(this, progressArgs, tempHeader.CentralHeaderPosition.Source, tempHeader.CentralHeaderPosition.TargetOffset, tempHeader.CentralHeaderPosition.SourceReleaser);
					tempHeader.CentralHeaderPosition.SetNewOffset(tempHeader.CentralHeaderPosition.NewOffset, tempHeader.CentralHeaderPosition.TargetOffset);

					progressArgs.SetTotalProcessed(tempHeader.CentralHeaderPosition.TotalMoved);
					// When worker threads are on, progress is sent to the main thread after each
					// finished move.
					if(this.HostArchive.WorkerThreadsEnabled)
					{
						this.HostArchive.ProcessOnMainThread(new Action<ZipShrinkProgressEventArgs>(this.HostArchive.ProcessProgress), progressArgs.ToWorkerResult());
					}
					return true;
				}
			}
			return false;
		}

		/// <remarks/>
		/// 
		/// <param name="progressArgs"></param>
		/// <param name="fileOffset"></param>
		void IWorkStreamProgressArchive<ZipShrinkProgressEventArgs>.ReportProgress(ZipShrinkProgressEventArgs progressArgs, long fileOffset)
		{
			if (progressArgs.TryUpdateProgress(fileOffset, this.HostArchive.WorkerThreadsEnabled))
			{
				this.HostArchive.ProcessOnMainThread(new Action<ZipShrinkProgressEventArgs>(this.HostArchive.ProcessProgress), progressArgs.ToWorkerResult());
			}
		}

		/// <summary>
		/// Checks whether moved header is safe to move.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private bool CanMove(int index)
		{
			if (index > 0)
			{
				// The previous entry must already end at or before this entry's new offset;
				// otherwise moving would overwrite data that has not been moved yet.
				if (this.headers[index - 1].CentralHeaderPosition.EndOfStreamOffset > this.headers[index].CentralHeaderPosition.NewOffset)
				{
					return false;
				}
			}
			if (index + 1 < this.headers.Count)
			{
				// The next entry's expected offset must not start before this entry's current
				// start, or the next entry would later be moved over bytes still in use.
				if (this.headers[index].CentralHeaderPosition.StartOffset > this.headers[index + 1].CentralHeaderPosition.ExpectedOffset)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Saves local item container - if needed.
		/// </summary>
		/// <param name="savingOperation"></param>
		/// 
		public void SaveTheArchive(ArchiveSavingOperation savingOperation)
		{
			// Saving needs the offsets fixed by UpdateArchivePosition, so it is refused before the
			// initial read completes.
			if (false == isReadCompleted)
			{
				throw new ZipException("Cannot perform operation. ZIP archive was not read completely.", ArchiveProblemType.InternalError);
			}

			if (!isCentralDirectoryChanged || savingOperation == ArchiveSavingOperation.None)
			{
				// do not save
				return;
			}
			// The flag is cleared before writing, so changes made during the save mark the
			// directory dirty again.
			IsCentralDirectoryChanged = false;// stop sync when save

			// update changed
			int index_;
			// Entries from firstChanged up to firstAppended only had bytes rewritten in place;
			// everything from firstAppended onwards gets its central directory header written
			// again.
			for (index_ = firstChanged; index_ < firstAppended; index_++)
			{
				if (this.headers[index_].IsZipFordModeEnabled)
				{
					this.headers[index_].RewriteZipForModeBytes();
				}
			}

			// update appended
			if (firstAppended == 0)
			{
				HostArchive.WorkStream.Seek(this.Archive.RuntimeState.ArchiveLocalDataBeginsAt, SeekOrigin.Begin);
			}
			else
			{
				// Appended entries are written right after the end of the last unchanged block,
				// its offset plus its allocated size.
				HostArchive.WorkStream.Seek(this.headers[firstAppended - 1].LocalBlockOffset + this.headers[firstAppended - 1].AllocatedBlockSize, SeekOrigin.Begin);
			}
			for (int index = firstAppended; index < this.headers.Count; index++)
			{
				this.headers[index].SetPositionToCentralDirectory();
			}

			//write cd
			this.Archive.RuntimeState.WriteEndOfCentralDirectory(true);

			// Only Flush rewrites these bytes and flushes the stream.
			if (savingOperation == ArchiveSavingOperation.Flush)
			{
				// update all
				int lowest = Math.Min(firstChanged, firstAppended);
				for (int index = lowest; index < this.headers.Count; index++)
				{
					if (this.headers[index].CentralHeaderPosition.IsZipFordModeEnabled)
					{
						this.headers[index].CentralHeaderPosition.RewriteZipForModeBytes();
					}
				}
				this.HostArchive.WorkStream.Flush();
			}
			
			// consider up to date archive
			firstChanged = firstAppended = this.headers.Count;
		}
	} // end of LocalItemContainer
}
