/*
 * Keeps the list of ZIP entries that have their own headers, together with the item tree used for
 * path lookups, and tracks which headers must be written again. Entries arrive during the initial
 * read through RegisterItem and AddEntry. CompleteInitialRead must then run exactly once before
 * SaveChanges is allowed. Edits lower the shared indices firstChangedHeader and firstMovedHeader
 * and set dirty. SaveChanges writes headers from those indices, updates the end record and resets
 * them. ProcessItems packs entries with data descriptors closer together and reports progress
 * through the IProgressReporter implementation.
 */
namespace ZipArchiving {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Rebex.IO.Compression;
    internal class EntryCatalog : IProgressReporter<ZipShrinkProgressEventArgs> {
        private readonly ItemTree tree;
        private readonly ZipItemCollection items;
        /// <summary>
        /// Holds only entries whose IsNewItem is true, ordered by ZipItem2's comparison, which the
        /// append check in AddEntry ties to LocalHeaderOffset2.
        /// </summary>
        private readonly List<ZipItem2> entries;
        private bool initialReadDone;
        /// <summary>
        /// Sum of HeaderLength for entries added before CompleteInitialRead. It is compared with
        /// EndRecord.avd there and copied into it.
        /// </summary>
        private uint initialHeadersLength;
        private bool dirty;
        /// <summary>
        /// Lowest index whose header changed in place without a change of length; int.MaxValue
        /// means none. SaveChanges rewrites dirty headers from here up to firstMovedHeader.
        /// </summary>
        private int firstChangedHeader;
        /// <summary>
        /// Lowest index from which headers must be written at new positions. CompleteInitialRead
        /// clamps it to Count, and after a save both indices equal Count.
        /// </summary>
        private int firstMovedHeader;
        public readonly ArchiveContainer session;
        public readonly ZipItem rootItem;
        public ZipArchive Archive {
            get {
                return session.Archive;
            }
        }
        public ZipItem2 this[int index] {
            get {
                return entries[index];
            }
        }
        public int Count {
            get {
                return entries.Count;
            }
        }
        public bool IsDirty {
            get {
                return dirty;
            }
        }
        public EntryCatalog(ArchiveContainer owner) {
            session = owner;
            rootItem = new ZipItem(ZipItem2.CreateRootItem(owner));
            entries = new List<ZipItem2>();
            items = new ZipItemCollection();
            tree = new ItemTree(this);
            // Starting both indices at int.MaxValue lets any later Mark call lower them.
            firstChangedHeader = firstMovedHeader = int.MaxValue;
        }
        /// <summary>
        /// Empties the archive and returns the number of files it held, with their summed
        /// compressed and uncompressed sizes; directories are not counted. The end record values
        /// are brought down, with afd given the negated FETEmZ. Setting firstMovedHeader to 0 makes
        /// the next save write the header region from its start.
        /// </summary>
        public ArchiveOperationResult ResetArchive() {
            ArchiveOperationResult result = new ArchiveOperationResult();
            for (int i = 0; i < entries.Count; i++) {
                if (entries[i].ItemType != ArchiveItemType.Directory) {
                    result.FilesAffected += 1;
                    result.FilesCompressedLength += entries[i].CompressedSize;
                    result.FilesUncompressedLength += entries[i].UncompressedSize;
                }
            }
            session.EndRecord.afd(-session.EndRecord.FETEmZ);
            session.EndRecord.MzQIFZ = 0;
            session.EndRecord.avd = 0;
            entries.Clear();
            items.PL0a5();
            tree.Clear();
            firstMovedHeader = 0;
            dirty = true;
            return result;
        }
        /// <summary>
        /// Throws if called twice.
        /// </summary>
        public void CompleteInitialRead() {
            if (initialReadDone) {
                throw new ZipException("Cannot perform operation. Initial read was already performed.", ArchiveProblemType.InternalError);
            }
            initialReadDone = true;
            // Clamps firstMovedHeader to Count so that SaveChanges never indexes past the list.
            if (firstMovedHeader > entries.Count) {
                firstMovedHeader = entries.Count;
            }
            // Each entry's data writer is bounded by the next entry's LocalHeaderOffset2 plus
            // EndRecord.aey, and the last entry uses EndRecord.mqDXVZ. With no entries, last is -1
            // and both steps are skipped.
            int last = entries.Count - 1;
            for (int i = 0; i < last; i++) {
                entries[i].PrepareDataWriter(session.EndRecord.aey + entries[i + 1].LocalHeaderOffset2);
            }
            if (last >= 0) {
                entries[last].PrepareDataWriter(session.EndRecord.mqDXVZ);
            }
            if (!Archive.IsReadOnly) {
                long dataLength = 0;
                if (last >= 0) {
                    dataLength = entries[last].PackedDataLength;
                }
                // If MzQIFZ or FETEmZ disagree with what was read, all three end record values are
                // corrected and every header is marked moved. For example, if the record says 5
                // entries but 4 were read, afd gets 4 - 5 = -1.
                if (session.EndRecord.MzQIFZ != dataLength || session.EndRecord.FETEmZ != entries.Count) {
                    session.EndRecord.MzQIFZ = dataLength;
                    session.EndRecord.avd = initialHeadersLength;
                    session.EndRecord.afd((long)entries.Count - session.EndRecord.FETEmZ);
                    MarkHeadersMoved(0);
                    return;
                }
                // When only the header length differs, MarkHeadersMoved(Count) leaves the index at
                // Count but still sets dirty. SaveChanges then writes the end record without
                // moving any header.
                if (session.EndRecord.avd != initialHeadersLength) {
                    session.EndRecord.avd = initialHeadersLength;
                    MarkHeadersMoved(entries.Count);
                }
            }
        }
        /// <summary>
        /// A null from tree.AddItem is returned unchanged and nothing is recorded. An item whose
        /// entry is not new goes into the tree and the collection only, never into entries.
        /// </summary>
        public ZipItem RegisterItem(ZipItem2 entry) {
            ZipItem item = tree.AddItem(entry);
            if (item != null) {
                items.Add(item);
                if (item.axd.IsNewItem) {
                    AddEntry(item.axd);
                }
            }
            return item;
        }
        public void AddEntry(ZipItem2 entry) {
            if (!entry.IsNewItem) {
                throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
            }
            // After the initial read, each added entry grows the end record totals and moves every
            // header. Before it, only its header length is summed for the check in
            // CompleteInitialRead.
            if (initialReadDone) {
                session.EndRecord.MzQIFZ += entry.DataWriteOffset;
                session.EndRecord.avd += entry.HeaderLength;
                session.EndRecord.afd(1);
                MarkHeadersMoved(0);
            } else {
                initialHeadersLength += entry.HeaderLength;
            }
            // An entry whose LocalHeaderOffset2 lies beyond the last entry's is appended directly;
            // for example, a last entry at 300 and a new one at 400.
            if (entries.Count == 0 || entry.LocalHeaderOffset2 > entries[entries.Count - 1].LocalHeaderOffset2) {
                entries.Add(entry);
                return;
            }
            // Otherwise a binary search finds the slot. A match means two central headers name one
            // local header, which is reported as corruption.
            int index = entries.BinarySearch(entry);
            if (index >= 0) {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("There are two central directory headers referring to the same local header.", ArchiveProblemType.CorruptedArchive));
            }
            index = ~index;
            entries.Insert(index, entry);
            // An entry read out of order shifts the headers after it, so those headers are marked
            // moved from its slot.
            if (!initialReadDone) {
                MarkHeadersMoved(index);
            }
        }
        /// <summary>
        /// Both Mark methods only ever lower their index, so the smallest index seen since the last
        /// save wins; both also set dirty.
        /// </summary>
        private void MarkHeaderChanged(int index) {
            if (index < firstChangedHeader) {
                firstChangedHeader = index;
            }
            dirty = true;
        }
        private void MarkHeadersMoved(int index) {
            if (index < firstMovedHeader) {
                firstMovedHeader = index;
            }
            dirty = true;
        }
        public void MarkAllDirty() {
            MarkHeadersMoved(0);
        }
        /// <summary>
        /// A header whose length changed shifts every later header, so avd is adjusted by the
        /// difference and headers are marked moved. For example, new length 60 and old length 50
        /// make avd grow by 10. Otherwise the header is only marked for an in-place rewrite.
        /// </summary>
        public void UpdateHeader(ZipItem2 entry, bool lengthChanged, uint oldLength) {
            if (!entry.IsNewItem) {
                throw new ZipException("Cannot perform operation. Cannot change virtual header.", ArchiveProblemType.InternalError);
            }
            if (lengthChanged) {
                session.EndRecord.avd = (session.EndRecord.avd + entry.HeaderLength) - oldLength;
                MarkHeadersMoved(entries.BinarySearch(entry));
            } else {
                MarkHeaderChanged(entries.BinarySearch(entry));
            }
        }
        /// <summary>
        /// Returns true when the removed entry was not the last one, which leaves its space between
        /// its neighbours unused.
        /// </summary>
        public bool DeleteItem(ZipItem2 entry) {
            if (entry.IsRootItem) {
                throw new ZipException("Cannot delete root directory.", ArchiveProblemType.InternalError);
            }
            if (entry.IsDeleted) {
                throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
            }
            // Only empty directories can be deleted; the cast relies on a directory's itemObserver
            // being an ItemTree.DirectoryNode.
            if (entry.ItemType == ArchiveItemType.Directory && ((ItemTree.DirectoryNode)entry.itemObserver).ChildCount > 0) {
                throw new ZipException(string.Format(ZipArchive.aut, "Directory ('{0}') is not empty.", new object[] { entry.SystemPath }), ArchiveProblemType.InternalError);
            }
            tree.RemoveItem(entry);
            bool leftGap = false;
            // Only new entries are held in entries and counted in the end record, so only they are
            // removed from both.
            if (entry.IsNewItem) {
                session.EndRecord.avd -= entry.HeaderLength;
                session.EndRecord.afd(-1L);
                int index = entries.BinarySearch(entry);
                entries.RemoveAt(index);
                // When the last entry goes, MzQIFZ becomes the preceding entry's PackedDataLength,
                // or 0 if none remain. Every header is then marked moved, as happens elsewhere
                // whenever MzQIFZ changes.
                if (index == entries.Count) {
                    if (entries.Count == 0) {
                        session.EndRecord.MzQIFZ = 0L;
                    } else {
                        session.EndRecord.MzQIFZ = entries[index - 1].PackedDataLength;
                    }
                    MarkHeadersMoved(0);
                } else {
                    leftGap = true;
                    MarkHeadersMoved(index);
                }
            }
            items.ui(entry.itemObserver.Item);
            entry.MarkDeleted();
            return leftGap;
        }
        public ZipItemCollection FindItems(string path) {
            return tree.GetDirectoryItems(path);
        }
        public ZipItem FindItem(string path) {
            return tree.GetItem(path);
        }
        public void RemoveFromIndex(ZipItem2 entry) {
            tree.RemoveItem(entry);
        }
        public void AddToIndex(ZipItem2 entry) {
            tree.MoveItem(entry);
        }
        /// <summary>
        /// Lays entries end to end by giving each a local header offset equal to the summed
        /// DescriptorLength of those before it. For example, lengths 50, 80 and 20 give offsets 0,
        /// 50 and 130 and a total of 150. A changed offset marks headers moved, and a changed
        /// descriptor flag marks that header changed. The progress counts and sums only entries
        /// that have a data descriptor.
        /// </summary>
        private ZipShrinkProgressEventArgs PrepareShrink(ArchiveOperation operation) {
            int count = 0;
            long total = 0;
            long offset = 0;
            for (int i = 0; i < entries.Count; i++) {
                if (entries[i].SetLocalHeaderOffset(offset)) {
                    MarkHeadersMoved(i);
                }
                if (entries[i].UpdateDataDescriptorFlag()) {
                    MarkHeaderChanged(i);
                }
                if (entries[i].HasDataDescriptor) {
                    count++;
                    total += entries[i].DescriptorLength;
                }
                offset += entries[i].DescriptorLength;
            }
            // MzQIFZ takes the packed total, and a change to it moves every header.
            if (session.EndRecord.MzQIFZ != offset) {
                session.EndRecord.MzQIFZ = offset;
                MarkHeadersMoved(0);
            }
            return new ZipShrinkProgressEventArgs(operation, count, total);
        }
        /// <summary>
        /// Sweeps forward, then backward, returning at the first successful shrink that makes
        /// ItemsProcessed reach ItemsTotal. Going both ways lets an entry refused by
        /// HasRoomToShrink be tried again after its neighbours have been handled.
        /// </summary>
        public void ProcessItems(ArchiveOperation operation) {
            ZipShrinkProgressEventArgs progress = PrepareShrink(operation);
            while (progress.ItemsTotal > progress.ItemsProcessed) {
                for (int i = 0; i < Count; i++) {
                    if (TryShrinkItem(i, progress) && progress.ItemsTotal == progress.ItemsProcessed) {
                        return;
                    }
                }
                for (int i = Count - 1; i >= 0; i--) {
                    if (TryShrinkItem(i, progress) && progress.ItemsTotal == progress.ItemsProcessed) {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Acts only on an entry that has a data descriptor and that HasRoomToShrink allows;
        /// otherwise it returns false. Progress is fed only when Archive.STqEo is set, in which
        /// case this catalog is passed to Archive.auo.vr as reporter and a ykKHqZ callback follows.
        /// Afterwards the entry's sizes are reset from DataWriterLength and DataTailOffset.
        /// </summary>
        private bool TryShrinkItem(int index, ZipShrinkProgressEventArgs progress) {
            ZipItem2 entry = entries[index];
            if (entry.HasDataDescriptor && HasRoomToShrink(index)) {
                IProgressReporter<ZipShrinkProgressEventArgs> reporter = null;
                if (Archive.STqEo != null) {
                    progress.ago(entry.DescriptorLength);
                    reporter = this;
                }
                Archive.auo.vr(reporter, progress, entry.DataPosition, entry.DataTailOffset, entry.DataStartOffset);
                entry.SetDataSizes(entry.DataWriterLength, entry.DataTailOffset);
                progress.avs1I(entry.RemainingDataLength);
                if (reporter != null) {
                    Archive.ykKHqZ(new ProgressCallback<ZipShrinkProgressEventArgs>(Archive.NyJxh), progress.agq());
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Used as the reporter during Archive.auo.vr. It raises the NyJxh callback only when
        /// progress.agp returns true for the byte count.
        /// </summary>
        void IProgressReporter<ZipShrinkProgressEventArgs>.ReportProgress(ZipShrinkProgressEventArgs progress, long bytes) {
            if (progress.agp(bytes)) {
                Archive.ykKHqZ(new ProgressCallback<ZipShrinkProgressEventArgs>(Archive.NyJxh), progress.agq());
            }
        }
        /// <summary>
        /// Refuses when the previous entry's PackedDataLength exceeds this entry's
        /// DataWriterLength, or when this entry's DescriptorOffset lies past the next entry's
        /// DataEndOffset. The first entry skips the first test and the last entry skips the second.
        /// </summary>
        private bool HasRoomToShrink(int index) {
            if (index > 0 && entries[index - 1].PackedDataLength > entries[index].DataWriterLength) {
                return false;
            }
            if (index + 1 < entries.Count && entries[index].DescriptorOffset > entries[index + 1].DataEndOffset) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Requires CompleteInitialRead to have run, and does nothing when not dirty or for
        /// Stage.None.
        /// </summary>
        public void SaveChanges(Stage stage) {
            if (!initialReadDone) {
                throw new ZipException("Cannot perform operation. ZIP archive was not read completely.", ArchiveProblemType.InternalError);
            }
            if (!dirty || stage == Stage.None) {
                return;
            }
            dirty = false;
            // Headers before firstMovedHeader keep their positions, so the dirty ones from
            // firstChangedHeader onward are rewritten in place.
            for (int i = firstChangedHeader; i < firstMovedHeader; i++) {
                if (entries[i].IsDirty) {
                    entries[i].RewriteHeader();
                }
            }
            // Moved headers start right after the last unmoved header, or at EndRecord.mqDXVZ when
            // all of them moved. Each one then captures its new position in order.
            if (firstMovedHeader == 0) {
                Archive.auo.Seek(session.EndRecord.mqDXVZ, SeekOrigin.Begin);
            } else {
                Archive.auo.Seek(entries[firstMovedHeader - 1].HeaderPosition + entries[firstMovedHeader - 1].HeaderLength, SeekOrigin.Begin);
            }
            for (int i = firstMovedHeader; i < entries.Count; i++) {
                entries[i].CaptureHeaderPosition();
            }
            session.EndRecord.afo(true);
            // Only Flush completes pending entry data, starting from the lower of the two indices,
            // and then flushes the stream.
            if (stage == Stage.Flush) {
                for (int i = Math.Min(firstChangedHeader, firstMovedHeader); i < entries.Count; i++) {
                    if (entries[i].IsDataDirty) {
                        entries[i].CompleteData();
                    }
                }
                Archive.auo.Flush();
            }
            // Setting both indices to Count leaves nothing pending until the next Mark call.
            firstChangedHeader = (firstMovedHeader = entries.Count);
        }
    }
}
