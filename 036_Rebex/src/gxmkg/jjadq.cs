// Written from its callers (qyouw, ubayd, yurvf, the archive) after its readable twin Rebex/IO/Compression/ZipHeaderHelper.cs.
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

        public readonly qyouw ukrtc;

        public readonly ZipItem vqwqb;

        private readonly ubayd tree;
        private readonly ZipItemCollection items;
        private readonly List<yurvf> entries;
        private bool initialReadFinished;
        private long initialDirectorySize;
        private bool changed;
        private bool isInitialChange;
        private int saveFrom;
        private int writeFrom;

        public ZipArchive ucgbf {
            get {
                return ukrtc.taujw;
            }
        }

        public yurvf this[int index] {
            get {
                return entries[index];
            }
        }

        public int platc {
            get {
                return entries.Count;
            }
        }

        /// <summary>
        /// Whether something changed since the last save; any change resets aivxi.
        /// </summary>
        public bool ryffi {
            get {
                return changed;
            }
            private set {
                changed = value;
                isInitialChange = false;
            }
        }

        /// <summary>
        /// Whether ryffi comes from the initial read alone.
        /// </summary>
        public bool aivxi {
            get {
                return isInitialChange;
            }
        }

        public jjadq(qyouw owner) {
            ukrtc = owner;
            vqwqb = new ZipItem(yurvf.hjunm(owner));
            entries = new List<yurvf>();
            items = ZipItemCollection.Create(owner.taujw.Options.rkais);
            tree = new ubayd(this);
            // int.MaxValue: nothing to save or rewrite yet; the marks are only ever lowered.
            saveFrom = writeFrom = int.MaxValue;
        }

        public void ctksd() {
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
                entries[i].SetLocalHeaderPosition(ukrtc.mvvfe.ivllz + entries[i + 1].LocalHeaderOffset);
            }
            if (last >= 0) {
                entries[last].SetLocalHeaderPosition(ukrtc.mvvfe.xvzlg);
            }

            if (!ucgbf.IsReadOnly) {
                // verify central directory and directory end
                long directoryStart = 0;
                if (last >= 0) {
                    directoryStart = entries[last].LocalHeader.End;
                }

                // The end record disagrees with what was read: the whole directory is rewritten.
                if (ukrtc.mvvfe.ucaow != directoryStart || ukrtc.mvvfe.ekiuc != entries.Count) {
                    ukrtc.mvvfe.ucaow = directoryStart;
                    ukrtc.mvvfe.ykolu = initialDirectorySize;
                    ukrtc.mvvfe.nrpgk(entries.Count - ukrtc.mvvfe.ekiuc);
                    setWriteFrom(0);
                } else if (ukrtc.mvvfe.ykolu != initialDirectorySize) {
                    ukrtc.mvvfe.ykolu = initialDirectorySize;
                    // only the end record is rewritten
                    setWriteFrom(entries.Count);
                }
            }

            for (int i = 0; i < items.Count; i++) {
                if (items[i].IsLink) {
                    items[i].fawnw.LoadLinkTarget(items[i]);
                }
            }

            isInitialChange = ryffi;
        }

        public ZipItem fhtkd(yurvf entry) {
            ZipItem item = tree.wzksr(entry);
            if (item != null) {
                items.AddItem(item);
                if (item.fawnw.IsStored) {
                    hvkdi(item.fawnw);
                }
            }
            return item;
        }

        public void hvkdi(yurvf entry) {
            if (!entry.IsStored) {
                throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
            }

            // Before the initial read ends, entries come from the existing directory: only its
            // size is summed, the totals are checked in ctksd.
            if (initialReadFinished) {
                ukrtc.mvvfe.ucaow += entry.LocalHeader.TotalLength;
                ukrtc.mvvfe.ykolu += entry.RecordLength;
                ukrtc.mvvfe.nrpgk(1);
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
            ryffi = true;
        }

        private void setWriteFrom(int index) {
            if (index < writeFrom) {
                writeFrom = index;
            }
            ryffi = true;
        }

        /// <summary>
        /// After a failed operation the whole central directory is written again.
        /// </summary>
        public void dqdit() {
            setWriteFrom(0);
        }

        public void nqpwr(yurvf entry, bool lengthChanged, uint oldLength) {
            if (!entry.IsStored) {
                throw new ZipException("Cannot perform operation. Cannot change virtual header.", ArchiveProblemType.InternalError);
            }

            if (lengthChanged) {
                ukrtc.mvvfe.ykolu = ukrtc.mvvfe.ykolu + entry.RecordLength - oldLength;
                setWriteFrom(entries.BinarySearch(entry));
            } else {
                setSaveFrom(entries.BinarySearch(entry));
            }
        }

        /// <summary>
        /// Removes an entry; returns true when data follows it, so the archive needs shrinking.
        /// </summary>
        public bool jkesr(yurvf entry) {
            if (entry.IsRoot) {
                throw new ZipException("Cannot delete root directory.", ArchiveProblemType.InternalError);
            }
            if (entry.IsDeleted) {
                throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
            }
            if (entry.ItemType == ArchiveItemType.Directory && ((ubayd.dsnrj)entry.ohosj).rwbnw > 0) {
                throw new ZipException(StringUtil.Format("Directory ('{0}') is not empty.", entry.NativePath), ArchiveProblemType.InternalError);
            }

            tree.spphs(entry);

            bool shrink = false;
            if (entry.IsStored) {
                ukrtc.mvvfe.ykolu -= entry.RecordLength;
                ukrtc.mvvfe.nrpgk(-1);

                int index = entries.BinarySearch(entry);
                entries.RemoveAt(index);

                if (index == entries.Count) {
                    // last item: the directory moves back to the end of the previous one
                    if (entries.Count == 0) {
                        ukrtc.mvvfe.ucaow = 0;
                    } else {
                        ukrtc.mvvfe.ucaow = entries[index - 1].LocalHeader.End;
                    }
                    setWriteFrom(0);
                } else {
                    shrink = true;
                    setWriteFrom(index);
                }
            }

            items.RemoveItem(entry.ohosj.Item);
            entry.MarkDeleted();

            if (ucgbf.IsLogEnabled(LogLevel.Verbose)) {
                ucgbf.LogFormat(LogLevel.Verbose, "ZIP item removed from collection (name={0}; shrink={1}).", entry.PathForLog(), shrink);
            }

            return shrink;
        }

        public ZipItemCollection lgqwi() {
            return items;
        }

        public ZipItemCollection ltsto(string path) {
            return tree.tpixa(path);
        }

        public ZipItem wxvbk(string path) {
            return tree.miwvs(path);
        }

        public void qadfd(yurvf entry) {
            tree.spphs(entry);
        }

        public void wnpeu(yurvf entry) {
            tree.kfiem(entry);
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

            if (ukrtc.mvvfe.ucaow != offset) {
                ukrtc.mvvfe.ucaow = offset;
                setWriteFrom(0);
            }
            ukrtc.mvvfe.ykolu = directorySize;

            return needMove;
        }

        public void ispka(ArchiveOperation operation) {
            ucgbf.LogFormat(LogLevel.Verbose, "Shrinking started.");

            int needMove = computeNewPositions();
            int moved = 0;

            // An entry moves only when no neighbour overlaps its target; sweeping forward and
            // backward lets each move free space for the next.
            while (needMove > moved) {
                for (int i = 0; i < platc; i++) {
                    if (moveIfPossible(i)) {
                        moved++;
                        if (needMove == moved) {
                            return;
                        }
                    }
                }

                for (int i = platc - 1; i >= 0; i--) {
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
            if (ucgbf.IsLogEnabled(LogLevel.Verbose)) {
                ucgbf.LogFormat(LogLevel.Verbose, "Compressed data moved (name={0}; from={1}; to={2}; len={3}).", entry.PathForLog(), entry.LocalHeader.DataStart, entry.LocalHeader.ComputedDataStart, entry.LocalHeader.DataAndDescriptorLength);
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

            mmxzw stream = ucgbf.ArchiveStream;
            byte[] buffer = new byte[(int)Math.Min(length, 0x10000)];
            long done = 0;
            while (done < length) {
                int count = (int)Math.Min(buffer.Length, length - done);
                long offset = to < from ? done : length - done - count;
                stream.Seek(from + offset, SeekOrigin.Begin);
                stream.uqpnm(buffer, 0, count);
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

        public void mbtgf(lpnbn saveMode) {
            if (!initialReadFinished) {
                throw new ZipException("Cannot perform operation. ZIP archive was not read completely.", ArchiveProblemType.InternalError);
            }

            if (ryffi && saveMode != lpnbn.pinei) {
                ryffi = false;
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
                ucgbf.ArchiveStream.Seek(ukrtc.mvvfe.xvzlg, SeekOrigin.Begin);
            } else {
                ucgbf.ArchiveStream.Seek(entries[writeFrom - 1].HeaderPosition + entries[writeFrom - 1].RecordLength, SeekOrigin.Begin);
            }

            for (int i = writeFrom; i < entries.Count; i++) {
                entries[i].AppendHeader();
            }

            ukrtc.mvvfe.jxmjc(true);

            if (saveMode == lpnbn.nbvxn) {
                for (int i = Math.Min(saveFrom, writeFrom); i < entries.Count; i++) {
                    if (entries[i].LocalHeader.IsDirty) {
                        entries[i].LocalHeader.Write();
                    }
                }
                ucgbf.ArchiveStream.Flush();
            }

            // nothing pending: later changes can only lower the marks again
            saveFrom = writeFrom = entries.Count;
        }
    }
}
