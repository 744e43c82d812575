/*
 * Builds an in-memory index of a ZIP archive's items from its central directory and applies adds,
 * deletes, renames and commits to that index. The constructor first has EndOfCentralDirectory
 * locate the directory, then scans its headers from the start position reported, and rejects the
 * archive when the number read differs from the recorded total. Item operations change Items and
 * then call Items.gtglp with a save mode. modificationState becomes bgqzy.gzcvm when a delete or
 * rename reports a change, and bgqzy.ldhyx through PrepareModification. Release drops Items and
 * Eocd, so members that use them cannot run afterwards.
 */
using System.IO;

using Rebex;
using Rebex.IO.Compression;

namespace idwzl
{
	/// <summary>
	/// Holds the item index of a ZIP archive and performs item-level operations on it.
	/// </summary>
	internal class ZipArchiveManager
	{
        public readonly Rebex.IO.Compression.ZipArchive Archive;

        /// <summary>
        /// Built in the constructor before any item is read, because its central directory start,
        /// end and entry count drive the scan.
        /// </summary>
        public EndOfCentralDirectory Eocd;
        public jcklz Items;
        private bgqzy modificationState;

		/// <summary>
		/// Gets the storage for this ZIP archive.
		/// </summary>
		public qdwsn StorageStream
		{
			// EndOfCentralDirectory reads and writes through this same stream, so both share one
			// stream position.
			get { return Archive.ekkjf; }
		}

		public bgqzy ModificationState
		{
            get { return modificationState; }
		}

		public ZipArchiveManager(Rebex.IO.Compression.ZipArchive archive, bool isNew)
		{
			Archive = archive;
            Items = new jcklz(this);

            Eocd = new EndOfCentralDirectory(this, isNew);

            // Set when the EOCD reader found bytes after the comment or a nonzero archive start.
            if (Eocd.HasExtraData)
                Archive.lkjln();

            Archive.qfjhw(LogLevel.Verbose, "EOCD read (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).",
                Eocd.ArchiveStart, Eocd.EocdPosition, Eocd.ArchiveEnd, StorageStream.Length);

            // read items from the central directory

			if (isNew == false)
			{
				// Compared with Eocd.TotalEntries after the scan, so any header that is skipped or
				// unreadable shows up as a count mismatch.
				int itemCount = 0;
				// Captured once and passed to every lpceo constructor.
				long centralDirectoryEnd = Eocd.CentralDirectoryEnd;

                StorageStream.Seek(Eocd.CentralDirectoryStart, SeekOrigin.Begin);

                // At least 46 bytes, the fixed part of a central directory header, must remain.
                // For example, with the directory spanning 1000 to 1100, the last header may start
                // at 1054.
                while (StorageStream.Position + 46 <= Eocd.CentralDirectoryEnd)
                {
                    uint nextHeader = StorageStream.iundb();
                    // Any signature other than that of a central directory header ends the scan
                    // without an error; the count check below catches the shortfall.
                    if (nextHeader != 0x02014b50)
                        break;

                    // The stream is positioned just past the signature when the item is
                    // constructed.
                    lpceo item = new lpceo(this, centralDirectoryEnd);
                    this.Items.bxkug(item);
                    itemCount++;

                    // The nested level checks avoid formatting item details when that logging
                    // level is off.
                    if (Archive.necyk(LogLevel.Debug))
                    {
                        Archive.qfjhw(LogLevel.Debug, " - item read: [{0}] {1}", item.ihmnm, Archive.odxma(item.dejlk));
                        if (Archive.necyk(LogLevel.Verbose))
                        {
                            Archive.qfjhw(LogLevel.Verbose, " * {0}", item.lwjem());
                        }
                    }
                    if (item.qmvfr != null && item.qmvfr.hgtsb > 0)
                    {
                        Archive.wgumt(LogLevel.Verbose, " * extra fields:", item.qmvfr.icava(), 0, item.qmvfr.hgtsb);
                    }
                    else
                    {
                        Archive.nwxoh(LogLevel.Verbose, " * no extra fields.");
                    }
                }

                Archive.qfjhw(LogLevel.Debug, "{0} items read in total.", itemCount);
                if (itemCount != Eocd.TotalEntries)
                {
                    // The version check runs first, so an archive needing an unsupported format
                    // version reports that instead of the generic corruption error.
                    Eocd.CheckVersionNeeded();
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.",
                        ArchiveProblemType.CorruptedArchive));
                }
            }
            
            // Runs only for existing, writable archives, and only when the archive seems not to
            // start at offset zero: the first item's dngtc is nonzero, or an empty archive has a
            // nonzero directory start.
            if (Archive.IsReadOnly == false && isNew == false)
			{
				if (Eocd.TotalEntries == 0)
				{
					if (Eocd.CentralDirectoryStart != 0)
					{
						CheckArchiveStart();
					}
				}
				else if (Items[0].dngtc != 0)
				{
					CheckArchiveStart();
				}
			}
            // Runs for both new and existing archives, after all items are indexed.
            Items.rsqdf();
        }

        /// <summary>
        /// An empty stream is left alone. Otherwise the first four bytes are read, and any value
        /// other than a local file header signature leads to Archive.lkjln. The stream is left just
        /// past those bytes.
        /// </summary>
        private void CheckArchiveStart()
		{
            if (StorageStream.Length == 0)
                return;

            StorageStream.Seek(0, SeekOrigin.Begin);
            if (0x04034b50 != StorageStream.iundb())
            {
                Archive.lkjln();
            }
        }

		/// <summary>
		/// Builds the item without adding it to Items; AddItem and AddExistingItem do the indexing.
		/// </summary>
		public lpceo CreateItem(string path, xhokk source)
		{
            return lpceo.tifdu(this, path, source);
		}

		public ZipItem AddItem(string path, xhokk source, ohcxg saveMode)
		{
            lpceo newItem = lpceo.bxfnr(this, path, source);
			// The returned ZipItem is whatever Items.bxkug yields for the new entry.
			ZipItem added = this.Items.bxkug(newItem);
            Items.gtglp(saveMode);
			return added;
        }

        #region Adding

        /// <summary>
        /// Creates a new item to be added to the archive.
        /// </summary>
        /// <param name="name">Name of the created item.</param>
        /// <param name="header">Item header information.</param>
        /// <param name="source">Item source information.</param>
        /// <param name="method">Compression method.</param>
        /// <param name="extraFields">Complementing extra fields.</param>
        /// <param name="version">Resulting format version.</param>
		/// <param name="attributes">File attributes.</param>
		/// <returns>The created item.</returns>
		public lpceo CreateItemForAdding(string name, fgfno header, xhokk source,
			CompressionMethod method, ytsxr extraFields, dainr version, FileAttributes attributes)
		{
            if (Archive.xfxef)
            {
                // Only when Archive.xfxef is set, and before the item is built, so that
                // PrepareModification runs its one-time Items.hobmt step first.
                PrepareModification(ArchiveOperation.Add, ohcxg.aqqkp);
            }
			return lpceo.zefpf(this, name, header, method, source, extraFields, version, attributes);
		}

		public ZipItem AddExistingItem(lpceo item, ohcxg saveMode)
		{
            item.cohhr.nvjph();
            item.cohhr.qoqyd();
			ZipItem added = Items.bxkug(item);
            Items.gtglp(saveMode);
            // Eocd.CentralDirectoryStart is read after Items.gtglp, so khood receives the value as
            // it stands once that call has run.
            item.khood(Eocd.CentralDirectoryStart);
			return added;
		}
        #endregion

		#region Deleting
		/// <summary>
		/// Deletes an item from the ZIP archive index.
		/// </summary>
		/// <param name="item">Item to be deleted.</param>
		/// <param name="saveMode">Save mode.</param>
		public void DeleteItem(lpceo item, ohcxg saveMode)
		{
			// The checks run in order: already deleted, then non-empty directory, then xtdnn. When
			// xtdnn is true the method returns without touching Items or calling gtglp.
			if (item.wzgoa == true)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);

			if (item.ihmnm == ArchiveItemType.Directory &&
                ((kxaee.gdzje)item.folth).jgimm > 0)
			{
                throw new ZipException(buqhy.hzwmp("Directory ('{0}') is not empty.", item.ddems),
					ArchiveProblemType.CannotDeleteNotEmptyDirectory, item.ddems, null);
			}

			if (item.xtdnn == true)
				return;

			// parent directory of the deleted item
			kxaee.gdzje parentDirectory = item.folth.zwmyu;

			if (Items.hvllv(item))
			{
                // Set only when Items.hvllv reports true; otherwise the state is left as it was.
                modificationState = bgqzy.gzcvm;
			}

			// handle a parent directory left without child items
            if ((parentDirectory.jgimm == 0) && !parentDirectory.Item.IsRootDirectory && (parentDirectory.Item.tgnbt.cvmee == false))
			{
				parentDirectory.Item.tgnbt.innul();
			}

            // Called even when hvllv returned false.
            Items.gtglp(saveMode);
		}
		#endregion

		#region Renaming and moving
		/// <summary>
        /// Renames or moves a file or directory within the archive.
		/// </summary>
		/// <param name="item">Item to be renamed or moved.</param>
        /// <param name="newName">New name of the item.</param>
        public void RenameItem(Rebex.IO.Compression.ZipItem item, string newName)
        {
            if (item.IsDeleted == true)
                throw new Rebex.IO.Compression.ZipException("Cannot perform move or rename operation. Item is already deleted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);

            if (item.IsRootDirectory)
                throw new Rebex.IO.Compression.ZipException("Cannot perform move or rename operation. Item is a root directory.", Rebex.IO.Compression.ArchiveProblemType.InternalError);

            // Renaming an item to its own current name passes, because the item found is the same
            // reference.
            if (this.Items.chska(newName) != null && !object.ReferenceEquals(this.Items.chska(newName), item))
                throw new Rebex.IO.Compression.ZipException("Cannot move or rename an item because another item with the same new name already exists.", Rebex.IO.Compression.ArchiveProblemType.FileExists);

            // check the length of the new paths of the item and its subitems
            this.CheckNewPathLength(item.tgnbt, item.tgnbt.hllei, newName);

            // No change has been made yet, so a path that is too long throws before anything is
            // renamed.
            lpceo entry = item.tgnbt;
            kxaee.gdzje oldParent = entry.folth.zwmyu;

            // Items.pgdsy runs before the names change and Items.ofrlv after, bracketing
            // ApplyNewName over the entry and all its descendants.
            this.Items.pgdsy(entry);
            if (this.ApplyNewName(entry, entry.hllei, newName)==true)
            {
                modificationState = bgqzy.gzcvm;
            }
            this.Items.ofrlv(entry);

            // The former parent, if left with no children and with cvmee false, gets innul, as in
            // DeleteItem.
            if (oldParent.jgimm == 0 && oldParent.Item.tgnbt.cvmee == false)
            {
                oldParent.Item.tgnbt.innul();
            }


            // Only when Archive.xfxef is set is the change saved at once, with ohcxg.ousab.
            if (Archive.xfxef) this.Items.gtglp(ohcxg.ousab);
        }


        /// <summary>
        /// Walks the item and all its descendants, measuring each new path in the item's jctuj
        /// encoding against the 65535-byte limit of a 16-bit length. Example: oldPath "a/", newPath
        /// "bb/", child "a/x.txt" gives 7 &gt; 2, so "bb/" + "x.txt" = "bb/x.txt" is measured.
        /// </summary>
        private void CheckNewPathLength(lpceo item, string oldPath, string newPath)
        {
            string newName = newPath;
            if (item.hllei.Length > oldPath.Length)
            {
                newName += item.hllei.Substring(oldPath.Length);
            }

            if (item.jctuj.GetByteCount(newName) > ushort.MaxValue)
            {
                throw swpot.pjzhb("New path is too long ('{0}').", newName); 
            }
            
            kxaee.gdzje dirItem = item.folth as kxaee.gdzje;
            if (dirItem != null)
            {
                for (int i = 0; i < dirItem.jgimm; i++)
                {
                    CheckNewPathLength(dirItem[i].Item.tgnbt, oldPath, newPath);
                }
            }
        }

        /// <summary>
        /// Rewrites dejlk for the item and every descendant, keeping each descendant's suffix after
        /// oldPath. Returns true if any item with cvmee has a cjkqg that differs from the
        /// cohhr.rznhj it had before the rename.
        /// </summary>
        private bool ApplyNewName(lpceo item, string oldPath, string newPath)
        {
            bool ec = false;
            // Taken before dejlk is assigned, so the comparison below uses the value from before
            // the rename.
            ushort cryptFlag = (item.cvmee) ? item.cohhr.rznhj : (ushort)0;

            // Only the renamed item itself has a path exactly as long as oldPath; descendants are
            // longer and keep their tail.
            if (item.hllei.Length == oldPath.Length)
            {
                item.dejlk = newPath;

            }
            else
            {
                item.dejlk = newPath + item.hllei.Substring(oldPath.Length);
            }

            if ((item.cvmee == true) && (cryptFlag != item.cjkqg))
            {
                ec = true;
            }

            kxaee.gdzje dirItem = item.folth as kxaee.gdzje;
            if (dirItem != null)
            {
                for (int i = 0; i < dirItem.jgimm; i++)
                {
                    // The recursive call is made for every child even after ec is already true.
                    if (ApplyNewName(dirItem[i].Item.tgnbt, oldPath, newPath))
                        ec = true;
                }
            }
            return ec;
        }


        #endregion

		#region Auto-Modification
        /// <summary>
        /// Prepares the archive for the specified modification.
        /// </summary>
        /// <param name="operation">Operation to be performed.</param>
        /// <param name="saveMode">Save mode.</param>
        public void PrepareModification(Rebex.IO.Compression.ArchiveOperation operation, ohcxg saveMode)
        {
            // Items.hobmt runs only on the first call after the state was anything other than
            // ldhyx; later calls only run gtglp.
            if (modificationState != bgqzy.ldhyx)
            {
                modificationState = bgqzy.ldhyx;
                this.Items.hobmt(operation);
            }
            this.Items.gtglp(saveMode);
        }

        #endregion

		#region Finalization
		/// <summary>
		/// Writes pending changes to the archive.
		/// </summary>
		public void Commit()
		{
            // Commit throws when Archive.xfxef is set.
            if (Archive.xfxef)
            {
                throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);
            }

            // When Items.cbqpe is true, Items.gtglp handles the save and returns; a pending
            // comment change is not written here.
            if (Items.cbqpe)
            {
                Items.gtglp(ohcxg.ousab);
                return;
            }

            // The comment is rewritten in place, with truncation.
            if (Eocd.CommentChanged) Eocd.WriteComment(true);
		}

		public void Release()
		{
            // After this, Items and Eocd are null, and any member that uses them fails.
            Items = null;
			Eocd = null;
        }

		#endregion
	}
}
