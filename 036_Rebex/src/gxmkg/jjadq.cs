// Written from its callers (qyouw, ItemTree, yurvf, the archive) after its readable twin Rebex/IO/Compression/ZipHeaderHelper.cs.
using lpnbn = bovsh.ufprz;
using ZipArchive = Rebex.IO.Compression.ZipArchive;
using LogLevel = Rebex.LogLevel;
using ArchiveOperation = Rebex.IO.Compression.ArchiveOperation;
using ArchiveItemType = Rebex.IO.Compression.ArchiveItemType;
using ZipItem = Rebex.IO.Compression.ZipItem;
using ZipItemCollection = Rebex.IO.Compression.ZipItemCollection;
using StringUtil = Rebex.StringUtil;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
namespace gxmkg {
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// The archive's central directory entries, kept sorted by local header offset, with the item
    /// tree and the marks of what must be saved (lpnbn.rxdzk) or rewritten from where.
    /// </summary>
    internal class jjadq {

        public readonly qyouw Owner;

        public readonly ZipItem RootItem;

        private readonly ItemTree tree;
        private readonly ZipItemCollection items;
        private readonly List<yurvf> entries;
        private bool initialReadFinished;
        private long initialDirectorySize;
        private bool changed;
        private bool isInitialChange;
        private int saveFrom;
        private int writeFrom;

        public ZipArchive Archive {
            get {
                return Owner.Archive;
            }
        }

        public yurvf this[int index] {
            get {
                return entries[index];
            }
        }

        public int Count {
            get {
                return entries.Count;
            }
        }

        /// <summary>
        /// Whether something changed since the last save; any change resets IsInitialChange.
        /// </summary>
        public bool IsChanged {
            get {
                return changed;
            }
            private set {
                changed = value;
                isInitialChange = false;
            }
        }

        /// <summary>
        /// Whether IsChanged comes from the initial read alone.
        /// </summary>
        public bool IsInitialChange {
            get {
                return isInitialChange;
            }
        }

        public jjadq(qyouw owner) {
            Owner = owner;
            RootItem = new ZipItem(yurvf.hjunm(owner));
            entries = new List<yurvf>();
            items = ZipItemCollection.Create(owner.Archive.Options.rkais);
            tree = new ItemTree(this);
            // int.MaxValue: nothing to save or rewrite yet; the marks are only ever lowered.
            saveFrom = writeFrom = int.MaxValue;
        }

        public void FinishInitialRead() {
            if (initialReadFinished) {
                throw new ZipException("Cannot perform operation. Initial read was already performed.", ArchiveProblemType.InternalError);
            }
            initialReadFinished = true;

            if (writeFrom > entries.Count) {
                writeFrom = entries.Count;
            }

            // Each local header is bounded by the next entry's local header, the last one by the
            // central directory start, so the entries must already be sorted.
            int last = entries.Count - 1;
            for (int i = 0; i < last; i++) {
                entries[i].SetLocalHeaderPosition(Owner.EndRecord.ArchiveStart + entries[i + 1].LocalHeaderOffset);
            }
            if (last >= 0) {
                entries[last].SetLocalHeaderPosition(Owner.EndRecord.CentralDirectoryPosition);
            }

            if (!Archive.IsReadOnly) {
                // verify central directory and directory end
                long directoryStart = 0;
                if (last >= 0) {
                    directoryStart = entries[last].LocalHeader.End;
                }

                // The end record disagrees with what was read: the whole directory is rewritten.
                if (Owner.EndRecord.CentralDirectoryOffset != directoryStart || Owner.EndRecord.TotalEntryCount != entries.Count) {
                    Owner.EndRecord.CentralDirectoryOffset = directoryStart;
                    Owner.EndRecord.CentralDirectorySize = initialDirectorySize;
                    Owner.EndRecord.AddEntries(entries.Count - Owner.EndRecord.TotalEntryCount);
                    setWriteFrom(0);
                } else if (Owner.EndRecord.CentralDirectorySize != initialDirectorySize) {
                    Owner.EndRecord.CentralDirectorySize = initialDirectorySize;
                    // only the end record is rewritten
                    setWriteFrom(entries.Count);
                }
            }

            for (int i = 0; i < items.Count; i++) {
                if (items[i].IsLink) {
                    items[i].Entry.LoadLinkTarget(items[i]);
                }
            }

            isInitialChange = IsChanged;
        }

        public ZipItem AddEntry(yurvf entry) {
            ZipItem item = tree.AddEntry(entry);
            if (item != null) {
                items.AddItem(item);
                if (item.Entry.IsStored) {
                    InsertEntry(item.Entry);
                }
            }
            return item;
        }

        public void InsertEntry(yurvf entry) {
            if (!entry.IsStored) {
                throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
            }

            // Before the initial read ends, entries come from the existing directory: only its
            // size is summed, the totals are checked in FinishInitialRead.
            if (initialReadFinished) {
                Owner.EndRecord.CentralDirectoryOffset += entry.LocalHeader.TotalLength;
                Owner.EndRecord.CentralDirectorySize += entry.RecordLength;
                Owner.EndRecord.AddEntries(1);
                setWriteFrom(0);
            } else {
                initialDirectorySize += entry.RecordLength;
            }

            if (entries.Count == 0 || entry.LocalHeaderOffset > entries[entries.Count - 1].LocalHeaderOffset) {
                // appended
                entries.Add(entry);
                return;
            }

            // A match means two central records share one local header.
            int index = entries.BinarySearch(entry);
            if (index >= 0) {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("There are two central directory headers referring to the same local header.", ArchiveProblemType.CorruptedArchive));
            }
            index = ~index;
            entries.Insert(index, entry);

            if (!initialReadFinished) {
                // stored out of order: the directory is rewritten from here
                setWriteFrom(index);
            }
        }

        private void setSaveFrom(int index) {
            if (index < saveFrom) {
                saveFrom = index;
            }
            IsChanged = true;
        }

        private void setWriteFrom(int index) {
            if (index < writeFrom) {
                writeFrom = index;
            }
            IsChanged = true;
        }

        /// <summary>
        /// After a failed operation the whole central directory is written again.
        /// </summary>
        public void MarkAllForRewrite() {
            setWriteFrom(0);
        }

        public void UpdateEntry(yurvf entry, bool lengthChanged, uint oldLength) {
            if (!entry.IsStored) {
                throw new ZipException("Cannot perform operation. Cannot change virtual header.", ArchiveProblemType.InternalError);
            }

            if (lengthChanged) {
                Owner.EndRecord.CentralDirectorySize = Owner.EndRecord.CentralDirectorySize + entry.RecordLength - oldLength;
                setWriteFrom(entries.BinarySearch(entry));
            } else {
                setSaveFrom(entries.BinarySearch(entry));
            }
        }

        /// <summary>
        /// Removes an entry; returns true when data follows it, so the archive needs shrinking.
        /// </summary>
        public bool RemoveEntry(yurvf entry) {
            if (entry.IsRoot) {
                throw new ZipException("Cannot delete root directory.", ArchiveProblemType.InternalError);
            }
            if (entry.IsDeleted) {
                throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
            }
            if (entry.ItemType == ArchiveItemType.Directory && ((ItemTree.DirectoryNode)entry.Node).ChildCount > 0) {
                throw new ZipException(StringUtil.Format("Directory ('{0}') is not empty.", entry.NativePath), ArchiveProblemType.InternalError);
            }

            tree.Detach(entry);

            bool shrink = false;
            if (entry.IsStored) {
                Owner.EndRecord.CentralDirectorySize -= entry.RecordLength;
                Owner.EndRecord.AddEntries(-1);

                int index = entries.BinarySearch(entry);
                entries.RemoveAt(index);

                if (index == entries.Count) {
                    // last item: the directory moves back to the end of the previous one
                    if (entries.Count == 0) {
                        Owner.EndRecord.CentralDirectoryOffset = 0;
                    } else {
                        Owner.EndRecord.CentralDirectoryOffset = entries[index - 1].LocalHeader.End;
                    }
                    setWriteFrom(0);
                } else {
                    shrink = true;
                    setWriteFrom(index);
                }
            }

            items.RemoveItem(entry.Node.Item);
            entry.MarkDeleted();

            if (Archive.IsLogEnabled(LogLevel.Verbose)) {
                Archive.LogFormat(LogLevel.Verbose, "ZIP item removed from collection (name={0}; shrink={1}).", entry.PathForLog(), shrink);
            }

            return shrink;
        }

        public ZipItemCollection GetItems() {
            return items;
        }

        public ZipItemCollection GetDirectoryItems(string path) {
            return tree.GetDirectoryItems(path);
        }

        public ZipItem FindItem(string path) {
            return tree.FindItem(path);
        }

        public void DetachEntry(yurvf entry) {
            tree.Detach(entry);
        }

        public void ReattachEntry(yurvf entry) {
            tree.Reattach(entry);
        }

        /// <summary>
        /// Gives each entry its packed offset (each starts where the previous one ends) and
        /// returns how many entries must move.
        /// </summary>
        private int computeNewPositions() {
            int needMove = 0;
            long offset = 0;
            long directorySize = 0;

            for (int i = 0; i < entries.Count; i++) {
                if (entries[i].SetLocalHeaderOffset(offset)) {
                    setWriteFrom(i);
                }
                if (entries[i].PrepareLocalHeaderUpdate()) {
                    setSaveFrom(i);
                }
                if (entries[i].LocalHeader.IsRelocated) {
                    needMove++;
                }
                offset += entries[i].LocalHeader.ComputedTotalLength;
                directorySize += entries[i].RecordLength;
            }

            if (Owner.EndRecord.CentralDirectoryOffset != offset) {
                Owner.EndRecord.CentralDirectoryOffset = offset;
                setWriteFrom(0);
            }
            Owner.EndRecord.CentralDirectorySize = directorySize;

            return needMove;
        }

        public void Shrink(ArchiveOperation operation) {
            Archive.LogFormat(LogLevel.Verbose, "Shrinking started.");

            int needMove = computeNewPositions();
            int moved = 0;

            // An entry moves only when no neighbour overlaps its target; sweeping forward and
            // backward lets each move free space for the next.
            while (needMove > moved) {
                for (int i = 0; i < Count; i++) {
                    if (moveIfPossible(i)) {
                        moved++;
                        if (needMove == moved) {
                            return;
                        }
                    }
                }

                for (int i = Count - 1; i >= 0; i--) {
                    if (moveIfPossible(i)) {
                        moved++;
                        if (needMove == moved) {
                            return;
                        }
                    }
                }
            }
        }

        private bool moveIfPossible(int index) {
            yurvf entry = entries[index];
            if (!entry.LocalHeader.IsRelocated) {
                return false;
            }
            if (!canMove(index)) {
                return false;
            }

            moveData(entry.LocalHeader.DataStart, entry.LocalHeader.ComputedDataStart, entry.LocalHeader.DataAndDescriptorLength);
            if (Archive.IsLogEnabled(LogLevel.Verbose)) {
                Archive.LogFormat(LogLevel.Verbose, "Compressed data moved (name={0}; from={1}; to={2}; len={3}).", entry.PathForLog(), entry.LocalHeader.DataStart, entry.LocalHeader.ComputedDataStart, entry.LocalHeader.DataAndDescriptorLength);
            }

            // The local header is written at its new place after its data has moved.
            entry.LocalHeader.WriteAt(entry.LocalHeader.OriginalOffset, entry.LocalHeader.ComputedDataStart);
            return true;
        }

        /// <summary>
        /// Copies length bytes of the archive stream from one position to another; the ranges may
        /// overlap, so a move forward copies from the end.
        /// </summary>
        private void moveData(long from, long to, long length) {
            if (from == to || length <= 0) {
                return;
            }

            mmxzw stream = Archive.ArchiveStream;
            byte[] buffer = new byte[(int)Math.Min(length, 0x10000)];
            long done = 0;
            while (done < length) {
                int count = (int)Math.Min(buffer.Length, length - done);
                long offset = to < from ? done : length - done - count;
                stream.Seek(from + offset, SeekOrigin.Begin);
                stream.ReadFully(buffer, 0, count);
                stream.Seek(to + offset, SeekOrigin.Begin);
                stream.Write(buffer, 0, count);
                done += count;
            }
        }

        private bool canMove(int index) {
            // the previous entry still ends after this one's target, or this one's target ends
            // after the next entry's current position
            if (index > 0 && entries[index - 1].LocalHeader.End > entries[index].LocalHeader.OriginalOffset) {
                return false;
            }
            if (index + 1 < entries.Count && entries[index].LocalHeader.ComputedEnd > entries[index + 1].LocalHeader.Offset) {
                return false;
            }
            return true;
        }

        public void Save(lpnbn saveMode) {
            if (!initialReadFinished) {
                throw new ZipException("Cannot perform operation. ZIP archive was not read completely.", ArchiveProblemType.InternalError);
            }

            if (IsChanged && saveMode != lpnbn.pinei) {
                IsChanged = false;
            } else {
                return;
            }

            for (int i = saveFrom; i < writeFrom; i++) {
                if (entries[i].IsModified) {
                    entries[i].RewriteHeader();
                }
            }

            // Rewriting starts right after the last unchanged header, or at the directory start.
            if (writeFrom == 0) {
                Archive.ArchiveStream.Seek(Owner.EndRecord.CentralDirectoryPosition, SeekOrigin.Begin);
            } else {
                Archive.ArchiveStream.Seek(entries[writeFrom - 1].HeaderPosition + entries[writeFrom - 1].RecordLength, SeekOrigin.Begin);
            }

            for (int i = writeFrom; i < entries.Count; i++) {
                entries[i].AppendHeader();
            }

            Owner.EndRecord.Write(true);

            if (saveMode == lpnbn.nbvxn) {
                for (int i = Math.Min(saveFrom, writeFrom); i < entries.Count; i++) {
                    if (entries[i].LocalHeader.IsDirty) {
                        entries[i].LocalHeader.Write();
                    }
                }
                Archive.ArchiveStream.Flush();
            }

            // nothing pending: later changes can only lower the marks again
            saveFrom = writeFrom = entries.Count;
        }
    }
}
