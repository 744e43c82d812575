/*
 * Keeps an archive's headers in a list ordered by QE, a cache of ZipItem objects and a WCJ
 * directory tree, and records where rewriting must begin through two "first dirty" indexes. While
 * reading, headers arrive through GetItem and AddHeader, and FinishReading must then be called
 * exactly once. After that, adding, deleting or resizing headers adjusts the ArchiveInfo.J
 * counters and lowers the dirty indexes. FixHeaders moves irregular item data one isolated item at
 * a time and reports progress through the TLJ callback. Update then rewrites headers from the
 * first dirty index onward, writes J.WE, and resets the indexes to the header count.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.IO.Compression
{
    /// <summary>
    /// Represents internal data of ZIP archive, including list of all items - local headers, central directory headers and end of central directory
    /// </summary>
    internal class XGJ : TLJ<ZipShrinkProgressEventArgs>
    {
        /// <summary>
        /// Built with this instance, so the tree and this class hold each other; Delete,
        /// DetachFromDirectory and AttachToDirectory keep it in step with headers.
        /// </summary>
        private readonly WCJ directoryTree;
        /// <summary>
        /// Cache filled by GetItem and pruned by Delete; GetItems() hands out this same instance.
        /// </summary>
        private readonly ZipItemCollection items;
        /// <summary>
        /// Kept in ascending QE order by AddHeader, because the BinarySearch calls in AddHeader,
        /// Delete and OnHeaderLengthChanged rely on a sorted list.
        /// </summary>
        private readonly List<AGJ> headers;
        /// <summary>
        /// Set once by FinishReading; it switches AddHeader between reading mode and append mode,
        /// and Update refuses to run while it is false.
        /// </summary>
        private bool initialReadDone;
        /// <summary>
        /// Sum of KT over headers added before FinishReading, which compares it against J.PV.
        /// </summary>
        private uint newCentralDirectoryLength;
        private bool isDirty;
        private bool isFlushed;
        /// <summary>
        /// Lowest header index from which locals need refreshing; int.MaxValue means none. Only
        /// InvalidateLocals lowers it, and Update resets it.
        /// </summary>
        private int firstDirtyLocal;
        /// <summary>
        /// Lowest header index from which headers are rewritten; int.MaxValue means none. It is
        /// lowered by InvalidateHeaders and RemoveAll, clamped by FinishReading and reset by
        /// Update.
        /// </summary>
        private int firstDirtyHeader;

        public readonly JGJ ArchiveInfo;
        public readonly ZipItem RootItem;

        #region Public & constant

        /// <summary>
        /// Gets archive which contains represented data;
        /// </summary>
        public ZipArchive Archive
        {
            get
            {
                return this.ArchiveInfo.D;
            }
        }

        /// <summary>
        /// Gets ZIP item's local header by its index.
        /// </summary>
        /// <param name="index">0-based index of local header.</param>
        public AGJ this[int index]
        {
            get
            {
                // Indexes the sorted list directly, so index 0 is the header with the smallest QE;
                // an index outside 0..Count-1 throws ArgumentOutOfRangeException.
                return headers[index];
            }
        }

        /// <summary>
        /// Gets count of local headers in this ZIP archive data.
        /// </summary>
        public int Count
        {
            get
            {
                return headers.Count;
            }
        }

        /// <summary>
        /// Gets value indicates whether data were changed.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return isDirty;
            }
            private set
            {
                // Any assignment, even false, also clears isFlushed.
                isDirty = value;
                isFlushed = false;
            }
        }

        /// <summary>
        /// Gets value indicates whether data are flushed.
        /// </summary>
        public bool IsFlushed
        {
            get
            {
                return isFlushed;
            }
        }

        #endregion

        #region Other internal & constant

        /// <summary>
        /// Compose new data.
        /// </summary>
        public XGJ(JGJ archiveInfo)
        {
            this.ArchiveInfo = archiveInfo;
            // RootItem's AGJ is never put into headers, so the root never counts toward Count.
            this.RootItem = new ZipItem(AGJ.PW(archiveInfo));
            this.headers = new List<AGJ>();
            this.items = new ZipItemCollection();
            this.directoryTree = new WCJ(this);

            // MaxValue lets the first Invalidate call win the comparison; FinishReading later
            // clamps the header marker to Count.
            this.firstDirtyLocal = this.firstDirtyHeader = int.MaxValue;
        }

        /// <summary>
        /// Removes all items.
        /// </summary>
        public ArchiveOperationResult RemoveAll()
        {
            ArchiveOperationResult _r = new ArchiveOperationResult();

            for (int i = 0; i < this.headers.Count; i++)
            {
                // Directories are removed but not counted in the result's file totals.
                if (this.headers[i].KW != ArchiveItemType.Directory)
                {
                    _r.FilesAffected++;
                    _r.FilesCompressedLength += this.headers[i].GE;
                    _r.FilesUncompressedLength += this.headers[i].CE;
                }
            }

            // RV receives the negation of BV, the same delta form used by FinishReading
            // (headers.Count - BV), AddHeader (1) and Delete (-1).
            this.ArchiveInfo.J.RV(-this.ArchiveInfo.J.BV);
            this.ArchiveInfo.J.XV = 0;
            this.ArchiveInfo.J.PV = 0;
            this.headers.Clear();
            this.items.WE();

            this.directoryTree.Q();

            // Assigned directly rather than through InvalidateHeaders; the effect is the same
            // because IsDirty is set next.
            this.firstDirtyHeader = 0;

            IsDirty = true;

            return _r;
        }

        /// <summary>
        /// Finish reading after last header.
        /// </summary>
        public void FinishReading()
        {
            // Called a second time, it throws instead of repeating the header setup.
            if (this.initialReadDone)
                throw new ZipException("Cannot perform operation. Initial read was already performed.", ArchiveProblemType.InternalError);
            this.initialReadDone = true;

            // Stops Update from starting its header loop past the end when nothing was invalidated
            // during reading.
            if (this.firstDirtyHeader > this.headers.Count)
                this.firstDirtyHeader = this.headers.Count;

            //Locate local headers
            int count = headers.Count - 1;
            // Each header gets UE with J.YV plus the next header's QE. For QE values 0, 100 and
            // 250, headers 0 and 1 receive YV+100 and YV+250.
            for (int i = 0; i < count; i++)
            {
                this.headers[i].UE(this.ArchiveInfo.J.YV + this.headers[i + 1].QE);
            }
            if (count >= 0)
            {
                // The last header has no successor, so it gets J.ZV; count is -1 for an empty list
                // and skips this.
                this.headers[count].UE(this.ArchiveInfo.J.ZV);
            }

            //Append changes to my data if data is writeable
            if (!this.Archive.IsReadOnly)
            {
                //Get new central dir offset
                long newCD = 0;
                if (count >= 0)
                {
                    // With no headers, newCD stays 0.
                    newCD = this.headers[count].IE.MD;
                }

                // If the offset or BV count disagrees with what was read, every header is
                // rewritten.
                if (this.ArchiveInfo.J.XV != newCD ||
                    this.ArchiveInfo.J.BV != this.headers.Count)
                {
                    this.ArchiveInfo.J.XV = newCD; //update central directory offset
                    this.ArchiveInfo.J.PV = this.newCentralDirectoryLength;  //update central directory length
                    this.ArchiveInfo.J.RV(this.headers.Count - this.ArchiveInfo.J.BV);
                    this.InvalidateHeaders(0);
                }
                else
                {
                    if (this.ArchiveInfo.J.PV != this.newCentralDirectoryLength)
                    {
                        //update central directory length
                        this.ArchiveInfo.J.PV = this.newCentralDirectoryLength;
                        // Passing headers.Count marks the data dirty without lowering the marker
                        // below the end, so Update rewrites no header and only writes J.WE.
                        this.InvalidateHeaders(this.headers.Count);
                    }
                }
            }

            // Runs after header setup so that every cached item is visited, and only link items
            // get BV.OT.
            for (int i = 0; i < this.items.Count; ++i)
                if (this.items[i].IsLink)
                    this.items[i].BV.OT(this.items[i]);

            // Overrides the false value left by the IsDirty setter, so data that is already dirty
            // after reading is reported as flushed.
            isFlushed = isDirty;
        }

        /// <summary>
        /// Gets or adds (lazy-initialization) ZipItem that represents self (this local header) and returns it
        /// </summary>
        public ZipItem GetItem(AGJ item)
        {
            // B may return null; the item is then neither cached nor given a header, and null is
            // returned.
            ZipItem zi = this.directoryTree.B(item);
            if (zi != null)
            {
                this.items.KE(zi);
                // The PT check avoids AddHeader's exception for items whose PT is false.
                if (zi.BV.PT)
                    this.AddHeader(zi.BV);
            }
            return zi;
        }

        #endregion Other internal and constant 

        #region Actions

        /// <summary>
        /// Insert new local header at right place
        /// </summary>
        /// <remarks>
        /// If during reading are added new local headers, they must be
        /// sorted by their offset.
        /// </remarks>
        public void AddHeader(AGJ item)
        {
            if (!item.PT)
                throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
            // After FinishReading, J.XV grows by IE.GD, J.PV by KT and RV by one, and all headers
            // are invalidated.
            if (initialReadDone)
            {
                //This item is created by open-and-append
                this.ArchiveInfo.J.XV += item.IE.GD;
                this.ArchiveInfo.J.PV += item.KT;
                this.ArchiveInfo.J.RV(1);
                this.InvalidateHeaders(0); //CD invalidated
            }
            else
            {
                //This item's size is added to new CD size
                this.newCentralDirectoryLength += item.KT;
            }
            // Appending in ascending QE order takes this path; a QE equal to the last one goes on
            // to the search.
            if (headers.Count == 0 || item.QE > headers[headers.Count - 1].QE)
            {
                //just add
                headers.Add(item);
            } 
            else
            {
                int i = headers.BinarySearch(item);
                // A non-negative result means an equal element exists, which is treated as a
                // corrupted archive.
                if (i >= 0)
                {
                    //This should not happen because two headers cannot
                    //contain same offset.
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("There are two central directory headers referring to the same local header.",
                        ArchiveProblemType.CorruptedArchive));
                }
                // BinarySearch returns the complement of the insertion point when no match exists,
                // so -2 becomes index 1.
                i = ~i;
                headers.Insert(i, item);
                // In append mode, everything was already invalidated above.
                if (!initialReadDone)
                    this.InvalidateHeaders(i); //New item was inserted
            }
        }

        #region Working with dirty flags

        /// <summary>
        /// Invalidate starting from specified item.
        /// </summary>
        private void InvalidateLocals(int index)
        {
            if (index < this.firstDirtyLocal)
                this.firstDirtyLocal = index;
            IsDirty = true;
        }

        /// <summary>
        /// Invalidate starting from specified item.
        /// </summary>
        private void InvalidateHeaders(int index)
        {
            if (index < this.firstDirtyHeader)
                this.firstDirtyHeader = index;
            IsDirty = true;
        }

        /// <summary>
        /// Invalidate all headers
        /// </summary>
        public void InvalidateAll()
        {
            InvalidateHeaders(0);
        }

        /// <summary>
        /// Invalidate length of Cd record.
        /// </summary>
        public void OnHeaderLengthChanged(AGJ item, bool increased, uint oldSize)
        {
            // Only PT headers are in the sorted list that BinarySearch searches below.
            if (!item.PT)
                throw new ZipException("Cannot perform operation. Cannot change virtual header.", ArchiveProblemType.InternalError);
            if (increased)
            {
                // J.PV is adjusted by the size difference. With KT 80 and oldSize 60, it rises by
                // 20.
                this.ArchiveInfo.J.PV = this.ArchiveInfo.J.PV + item.KT - oldSize;
                this.InvalidateHeaders(this.headers.BinarySearch(item));
            }
            else
            {
                // When the size did not increase, only locals from this index are marked; J.PV is
                // left as it is.
                this.InvalidateLocals(this.headers.BinarySearch(item));
            }
        }

        #endregion

        /// <summary>
        /// Delete local header from archive
        /// </summary>
        /// <remarks>When someone just delete central directory header, it wont disapper. This 
        /// method deletes all block including local header.</remarks>
        public bool Delete(AGJ item)
        {
            // NT marks the root, which has no removable header.
            if (item.NT)
                throw new ZipException("Cannot delete root directory.", ArchiveProblemType.InternalError);

            if (item.UT)
                throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);

            //Deletion of non-empty directory is not allowed
            if (item.KW == ArchiveItemType.Directory &&
                ((WCJ.TCJ)item.GV).B > 0)
            {
                throw new ZipException(KN.VV("Directory ('{0}') is not empty.", new object[] { item.CW }),
                    ArchiveProblemType.InternalError);
            }
            // The item leaves the directory tree whether or not it has a header.
            this.directoryTree.U(item);
            bool deletedAnyHeader = false;
            if (item.PT)
            {
                this.ArchiveInfo.J.PV -= item.KT;
                this.ArchiveInfo.J.RV(-1);
                int index = headers.BinarySearch(item);
                headers.RemoveAt(index);
                // When the removed header was last, the next offset becomes the previous header's
                // IE.MD, or 0 if the list is now empty, and the method returns false.
                if (index == headers.Count)
                {
                    //Remove from end
                    //Needs to get new central dir offset
                    if (headers.Count == 0)
                        this.ArchiveInfo.J.XV = 0;
                    else
                        this.ArchiveInfo.J.XV = headers[index - 1].IE.MD;

                    InvalidateHeaders(0);
                }
                else
                {
                    // True only when a header with later headers after it was removed, so those
                    // headers shift.
                    deletedAnyHeader = true;
                    this.InvalidateHeaders(index); //item was removed
                }
            }
            
            //deleted items are not in cache anymore
            this.items.TE(item.GV.Q);
            item.ZT();
            return deletedAnyHeader;
        }

        /// <summary>
        /// Gets all known ZIP items.
        /// </summary>
        public ZipItemCollection GetItems()
        {
            return this.items;
        }

        /// <summary>
        /// Gets all ZIP items within specified archive which names start with specified path.
        /// </summary>
        /// <param name="pathWithoutSlash">Path withouth slash.</param>
        public ZipItemCollection GetItems(string pathWithoutSlash)
        {
            return this.directoryTree.EV(pathWithoutSlash);
        }

        /// <summary>
        /// Gets ZIP item from archive by its full name.
        /// </summary>
        /// <param name="fullName">Item's full name.</param>
        public ZipItem FindItem(string fullName)
        {
            return this.directoryTree.TV(fullName);
        }

        /// <summary>
        /// Makes the same tree call Delete makes, without touching headers or J.
        /// </summary>
        public void DetachFromDirectory(AGJ item)
        {
            this.directoryTree.U(item);
        }

        /// <summary>
        /// Add new child local header to dir
        /// </summary>
        public void AttachToDirectory(AGJ item)
        {
            this.directoryTree.KV(item);
        }

        #endregion

        #region Ensuring correctness of local headers (fixing shrinked/grown compressed sizes)

        /// <summary>
        /// Invalidates headers that need to be written again and counts items
        /// whose data must be moved.
        /// </summary>
        private ZipShrinkProgressEventArgs PrepareFixing(ArchiveOperation operation)
        {
            // skipLength is the running total of IE.QD before item i, and oldLength is the total
            // of KT.
            int itemsTotal = 0;
            long sizeTotal = 0;
            long skipLength = 0;
            long oldLength = 0;
            int count = headers.Count;


            for (int i = 0; i < count; i++)
            {
                // TD is handed the QD total of all earlier headers. For QD values 50, 70 and 30,
                // it receives 0, 50 and 120.
                if (headers[i].TD(skipLength))
                    InvalidateHeaders(i);

                if (headers[i].WD())
                    InvalidateLocals(i);

                // Only items with PD set are counted as work for FixHeaders; their QD makes up the
                // progress size.
                if (headers[i].IE.PD)
                {
                    itemsTotal++;
                    sizeTotal += headers[i].IE.QD;
                }
                skipLength += headers[i].IE.QD;
                oldLength += headers[i].KT;
            }
            
            //update central directory offset
            if (this.ArchiveInfo.J.XV != skipLength)
            {
                this.ArchiveInfo.J.XV = skipLength;
                this.InvalidateHeaders(0);
            }

            // J.PV is reset to the sum of the headers' KT values.
            this.ArchiveInfo.J.PV = oldLength;
            return new ZipShrinkProgressEventArgs(operation, itemsTotal, sizeTotal);
        }

        /// <summary>
        /// Ensures correctness of local headers - fixes problem with shrinked/grown compressed size
        /// </summary>
        public void FixHeaders(ArchiveOperation operation)
        {
            ZipShrinkProgressEventArgs e = PrepareFixing(operation);
            int count = this.Count;

            //Fix item by item
            while (e.ItemsTotal > e.ItemsProcessed)
            {
                for (int i = 0; i < count; ++i)
                {
                    if (this.TryFixItem(i, e))
                    {
                        // Checked after every fix so the sweep stops as soon as the last counted
                        // item is done.
                        if (e.ItemsTotal == e.ItemsProcessed)
                            return;
                    }
                }

                for (int i = count - 1; i >= 0; --i)
                {
                    if (this.TryFixItem(i, e))
                    {
                        if (e.ItemsTotal == e.ItemsProcessed)
                            return;
                    }
                }
            }
        }

        private bool TryFixItem(int index, ZipShrinkProgressEventArgs e)
        {
            AGJ item = headers[index];
            // Items without PD need nothing and return false.
            if (item.IE.PD) //irregular item
            {
                //Is the item alone in its region? Fix it.
                if (this.IsAlone(index))
                {
                    e.J(item.IE.QD);

                    // This instance is passed as the TLJ callback, so the KV method below receives
                    // position reports while MQ runs.
                    this.Archive.TE.MQ<ZipShrinkProgressEventArgs>(this,
                        e, item.IE.HD, item.IE.BD, item.IE.JD);

                    // The move is recorded through VD with the item's YE and BD, and e.C then
                    // receives IE.LD.
                    item.IE.VD(item.IE.YE, item.IE.BD);
                    e.C(item.IE.LD);

                    // Progress is raised through Archive.HE only when Archive.BE is true.
                    if (this.Archive.BE)
                    {
                        this.Archive.HE<ZipShrinkProgressEventArgs>(this.Archive.NE, e.Q());
                    }

                    //Leave. We just ensured that one more item is fixed
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Receives the TLJ callback from MQ during TryFixItem and raises the same event when e.L,
        /// given Archive.BE, returns true.
        /// </summary>
        void TLJ<ZipShrinkProgressEventArgs>.KV(ZipShrinkProgressEventArgs e, long position)
        {
            if (e.L(position, this.Archive.BE))
            {
                this.Archive.HE<ZipShrinkProgressEventArgs>(this.Archive.NE, e.Q());
            }
        }

        /// <summary>
        /// Returns true if an item at given index is alone in its region.
        /// </summary>
        /// <param name="index">Index of item to test.</param>
        /// <returns>True if an item at given index is alone in its region, false otherwise.</returns>
        private bool IsAlone(int index)
        {
            if (index > 0) //not first
            {
                // Overlap test against the neighbour before: if its MD is 500 and this YE is 480,
                // the item is not alone.
                if (headers[index - 1].IE.MD > headers[index].IE.YE)
                {
                    //(index-1) item ends "behind" index item
                    return false;
                }
            }
            if (index + 1 < headers.Count) //not last
            {
                // Overlap test against the neighbour after: this RD must not exceed that item's
                // YD.
                if (headers[index].IE.RD > headers[index + 1].IE.YD)
                {
                    //item ending "after" (index+1) item
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Update

        /// <summary>
        /// Update ZIP archive headers - local headers and central directory headers.
        /// </summary>
        public void Update(DGJ flags)
        {
            if (!initialReadDone)
                throw new ZipException("Cannot perform operation. ZIP archive was not read completely.", ArchiveProblemType.InternalError);

            // Returns without effect when the data is not dirty or flags is default; otherwise
            // IsDirty is cleared first, which also clears isFlushed.
            if (this.IsDirty && flags != default(DGJ))
                IsDirty = false;
            else
                return;

            //Update changed locals only if required
            for (int i = this.firstDirtyLocal; i < this.firstDirtyHeader; i++)
            {
                if (headers[i].XT)
                    headers[i].KD();
            }

            //Move to begining of first dirty item
            if (this.firstDirtyHeader == 0)
                this.Archive.TE.Seek(this.ArchiveInfo.J.ZV, SeekOrigin.Begin);
            else
                this.Archive.TE.Seek(headers[this.firstDirtyHeader - 1].IT
                                     + headers[this.firstDirtyHeader - 1].KT, SeekOrigin.Begin);

            //Write all dirty headers
            for (int i = this.firstDirtyHeader; i < headers.Count; i++)
            {
                // Headers are written one after another from the first dirty index through the
                // end, in sorted order.
                headers[i].VD();
            }

            //Write EOCD
            this.ArchiveInfo.J.WE(true);

            // With DGJ.L only, IE.KD is also called from the lower of the two markers, and the
            // stream is flushed.
            if (flags == DGJ.L)
            {
                int index = Math.Min(this.firstDirtyLocal, this.firstDirtyHeader);
                for (int i = index; i < headers.Count; i++)
                {
                    if (headers[i].IE.XT)
                        headers[i].IE.KD();
                }
                this.Archive.TE.Flush();
            }

            // Resetting both markers to Count, not MaxValue, leaves the next Update's loops empty
            // until something lowers a marker.
            this.firstDirtyHeader = this.firstDirtyLocal = headers.Count;
        }

        #endregion
    }
}
