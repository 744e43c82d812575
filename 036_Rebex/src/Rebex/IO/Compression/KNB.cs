/*
 * Keeps the archive's central directory entries in a list sorted by local header offset, with a
 * path tree and an item collection beside it, and tracks which records must be written back.
 * During loading, entries arrive through Z and AB. W is then called once to bound each entry's
 * local data and to reconcile the end record held in L.B. Edits record two things: the lowest
 * index to overwrite in place (firstDirtyIndex) and the lowest index from which records must be
 * laid out again (firstRewriteIndex). OB writes them out, and PrepareShrink and LB pack entry data
 * toward offset zero, reporting progress through the ULB callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using A;

namespace Rebex.IO.Compression
{
    internal class KNB : ULB<ZipShrinkProgressEventArgs>
    {
        private readonly UNB tree;

        private readonly ZipItemCollection items;

        private readonly List<ONB> entries;

        /// <summary>
        /// False until W runs; before that AB only sums record lengths, and after it AB updates the
        /// end record counters directly.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Sum of MC over entries added before W; W compares it with the length stored in the end
        /// record.
        /// </summary>
        private uint centralDirectoryLength;

        private bool isModified;

        /// <summary>
        /// Lowest index whose record only needs overwriting at its existing position; int.MaxValue
        /// or entries.Count means none pending.
        /// </summary>
        private int firstDirtyIndex;

        /// <summary>
        /// Lowest index from which records are written again in sequence, because an earlier record
        /// changed size or order and every later record shifts.
        /// </summary>
        private int firstRewriteIndex;

        public readonly YMB L;

        public readonly ZipItem M;

        public KNB(YMB archive)
        {
            L = archive;
            // The root item wraps a synthetic root entry from ONB.ZD that is never put into
            // entries.
            M = new ZipItem(ONB.ZD(archive));
            entries = new List<ONB>();
            items = new ZipItemCollection();
            tree = new UNB(this);
            // Both start at int.MaxValue so that the first mark lowers them; W clamps the rewrite
            // index before OB can use it.
            firstDirtyIndex = (firstRewriteIndex = int.MaxValue);
        }

        public ZipArchive Q => L.A;

        [System.Runtime.CompilerServices.IndexerName("R")]
        public ONB this[int index] => entries[index];

        public int T => entries.Count;

        public bool U => isModified;

        /// <summary>
        /// Removes every entry and returns the count and byte totals of the non-directory ones. The
        /// end record's count, data end and length all go to zero, and rewriting from index 0 lays
        /// out an empty directory.
        /// </summary>
        public ArchiveOperationResult V()
        {
            ArchiveOperationResult result = new ArchiveOperationResult();
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].JD != ArchiveItemType.Directory)
                {
                    result.FilesAffected++;
                    result.FilesCompressedLength += entries[i].YB;
                    result.FilesUncompressedLength += entries[i].ZB;
                }
            }
            // JB takes a delta, so passing minus the current count HB brings the count to zero.
            L.B.JB(-L.B.HB);
            L.B.MB = 0L;
            L.B.KB = 0L;
            entries.Clear();
            items.SB();
            tree.E();
            firstRewriteIndex = 0;
            isModified = true;
            return result;
        }

        /// <summary>
        /// Finishes loading and may run only once; a second call throws.
        /// </summary>
        public void W()
        {
            if (isLoaded)
            {
                throw new ZipException(IOB.B(26872), ArchiveProblemType.InternalError);
            }
            isLoaded = true;
            // The index may still be int.MaxValue here, and OB loops up to it and reads the entry
            // just before it.
            if (firstRewriteIndex > entries.Count)
            {
                firstRewriteIndex = entries.Count;
            }
            // Each entry's local data is bounded by the next entry's header start, which is base
            // L.B.Z plus that entry's offset; the last entry is bounded by L.B.OB. Example: with Z
            // 0 and offsets 0 and 300, the first entry ends at 300.
            int last = entries.Count - 1;
            for (int i = 0; i < last; i++)
            {
                entries[i].LE(L.B.Z + entries[i + 1].AC);
            }
            if (last >= 0)
            {
                entries[last].LE(L.B.OB);
            }
            // Read-only archives are never written, so the end record is left unreconciled.
            if (Q.IsReadOnly)
            {
                return;
            }
            long dataEnd = 0L;
            if (last >= 0)
            {
                dataEnd = entries[last].JC.VE;
            }
            // If the data end or count disagree with the list, both are replaced and the whole
            // directory is rewritten. If only the length differs, index entries.Count rewrites no
            // record and leaves only OB's end-record write.
            if (L.B.MB != dataEnd || L.B.HB != entries.Count)
            {
                L.B.MB = dataEnd;
                L.B.KB = centralDirectoryLength;
                L.B.JB(entries.Count - L.B.HB);
                MarkRewrite(0);
            }
            else if (L.B.KB != centralDirectoryLength)
            {
                L.B.KB = centralDirectoryLength;
                MarkRewrite(entries.Count);
            }
        }

        /// <summary>
        /// A null result from the tree means nothing was added; stored entries also join the sorted
        /// list through AB.
        /// </summary>
        public ZipItem Z(ONB entry)
        {
            ZipItem zipItem = tree.I(entry);
            if (zipItem != null)
            {
                items.OB(zipItem);
                if (zipItem.FC.CD)
                {
                    AB(zipItem.FC);
                }
            }
            return zipItem;
        }

        /// <summary>
        /// After loading, each added record grows the data end by its local record's QE, grows the
        /// directory length by MC and raises the count by one. The directory start moves, so
        /// everything is rewritten from index 0.
        /// </summary>
        public void AB(ONB entry)
        {
            if (!entry.CD)
            {
                throw new ZipException(IOB.B(26995), ArchiveProblemType.InternalError);
            }
            if (isLoaded)
            {
                L.B.MB += entry.JC.QE;
                L.B.KB += entry.MC;
                L.B.JB(1L);
                MarkRewrite(0);
            }
            else
            {
                centralDirectoryLength += entry.MC;
            }
            // Fast path: append when the offset exceeds the last one; otherwise BinarySearch
            // orders entries by AC through ONB.CompareTo.
            if (entries.Count == 0 || entry.AC > entries[entries.Count - 1].AC)
            {
                entries.Add(entry);
                return;
            }
            int index = entries.BinarySearch(entry);
            // A hit means two entries share one local header offset, which is reported as a
            // corrupted archive.
            if (index >= 0)
            {
                throw new ZipException(IOB.B(20901), new ZipException(IOB.B(27080), ArchiveProblemType.CorruptedArchive));
            }
            index = ~index;
            entries.Insert(index, entry);
            // During loading, an entry out of file order shifts the records after it. Example:
            // offsets 0 and 200 followed by 100 insert at index 1, so rewriting starts at 1.
            if (!isLoaded)
            {
                MarkRewrite(index);
            }
        }

        private void MarkDirty(int index)
        {
            if (index < firstDirtyIndex)
            {
                firstDirtyIndex = index;
            }
            isModified = true;
        }

        private void MarkRewrite(int index)
        {
            if (index < firstRewriteIndex)
            {
                firstRewriteIndex = index;
            }
            isModified = true;
        }

        public void DB()
        {
            MarkRewrite(0);
        }

        /// <summary>
        /// Called by an entry after its record changed. A resize adjusts the directory length by
        /// the new MC minus oldLength and shifts every later record; otherwise the record is only
        /// overwritten in place.
        /// </summary>
        public void EB(ONB entry, bool resized, uint oldLength)
        {
            if (!entry.CD)
            {
                throw new ZipException(IOB.B(27232), ArchiveProblemType.InternalError);
            }
            if (resized)
            {
                L.B.KB = L.B.KB + entry.MC - oldLength;
                MarkRewrite(entries.BinarySearch(entry));
            }
            else
            {
                MarkDirty(entries.BinarySearch(entry));
            }
        }

        /// <summary>
        /// Removes the entry from the tree, list and items, and marks it deleted. It returns true
        /// only when a stored entry left a gap before the end of the data, which LB can close.
        /// </summary>
        public bool FB(ONB entry)
        {
            if (entry.DD)
            {
                throw new ZipException(IOB.B(27343), ArchiveProblemType.InternalError);
            }
            if (entry.GD)
            {
                throw new ZipException(IOB.B(22587), ArchiveProblemType.InternalError);
            }
            if (entry.JD == ArchiveItemType.Directory && ((UNB.TNB)(object)entry.AB).I > 0)
            {
                throw new ZipException(string.Format(ZipArchive.EC, IOB.B(22688), entry.TD), ArchiveProblemType.InternalError);
            }
            tree.M(entry);
            bool result = false;
            if (entry.CD)
            {
                L.B.KB -= entry.MC;
                L.B.JB(-1L);
                int index = entries.BinarySearch(entry);
                entries.RemoveAt(index);
                // When the last entry goes, the data end falls back to the previous entry's VE, or
                // 0 if none remain, and the directory start moves.
                if (index == entries.Count)
                {
                    if (entries.Count == 0)
                    {
                        L.B.MB = 0L;
                    }
                    else
                    {
                        L.B.MB = entries[index - 1].JC.VE;
                    }
                    MarkRewrite(0);
                }
                else
                {
                    result = true;
                    MarkRewrite(index);
                }
            }
            items.RB(entry.AB.E);
            entry.HD();
            return result;
        }

        public ZipItemCollection GB(string path)
        {
            return tree.R(path);
        }

        public ZipItem HB(string path)
        {
            return tree.T(path);
        }

        public void IB(ONB entry)
        {
            tree.M(entry);
        }

        public void JB(ONB entry)
        {
            tree.O(entry);
        }

        /// <summary>
        /// Assigns each entry, in list order, an offset directly after the previous entry's local
        /// size SE, starting at 0. Example: sizes 100, 50 and 70 give offsets 0, 100 and 150, and a
        /// data end of 220. A true JE means the record length changed, and a true KE means an
        /// in-place write.
        /// </summary>
        private ZipShrinkProgressEventArgs PrepareShrink(ArchiveOperation operation)
        {
            int count = 0;
            long length = 0L;
            long offset = 0L;
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].JE(offset))
                {
                    MarkRewrite(i);
                }
                if (entries[i].KE())
                {
                    MarkDirty(i);
                }
                if (entries[i].JC.ZE)
                {
                    count++;
                    length += entries[i].JC.SE;
                }
                offset += entries[i].JC.SE;
            }
            if (L.B.MB != offset)
            {
                L.B.MB = offset;
                MarkRewrite(0);
            }
            return new ZipShrinkProgressEventArgs(operation, count, length);
        }

        /// <summary>
        /// Loops until every counted entry has moved, alternating forward and backward passes. An
        /// entry can move only when its target range clears its neighbours' current data, and a
        /// move in either direction can free room for another.
        /// </summary>
        public void LB(ArchiveOperation operation)
        {
            ZipShrinkProgressEventArgs zipShrinkProgressEventArgs = PrepareShrink(operation);
            while (zipShrinkProgressEventArgs.ItemsTotal > zipShrinkProgressEventArgs.ItemsProcessed)
            {
                for (int i = 0; i < T; i++)
                {
                    if (TryMoveEntryData(i, zipShrinkProgressEventArgs) && zipShrinkProgressEventArgs.ItemsTotal == zipShrinkProgressEventArgs.ItemsProcessed)
                    {
                        return;
                    }
                }
                for (int i = T - 1; i >= 0; i--)
                {
                    if (TryMoveEntryData(i, zipShrinkProgressEventArgs) && zipShrinkProgressEventArgs.ItemsTotal == zipShrinkProgressEventArgs.ItemsProcessed)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the entry's bytes within the stream through Q.WB.Z using JC.TE, WE and NE, then
        /// updates local record positions with HE. The callback and progress events are used only
        /// when Q.AC is set.
        /// </summary>
        private bool TryMoveEntryData(int index, ZipShrinkProgressEventArgs progress)
        {
            ONB entry = entries[index];
            if (entry.JC.ZE && CanMove(index))
            {
                ULB<ZipShrinkProgressEventArgs> listener = null;
                if (Q.AC != null)
                {
                    progress.QB(entry.JC.SE);
                    listener = this;
                }
                Q.WB.Z(listener, progress, entry.JC.TE, entry.JC.WE, entry.JC.NE);
                entry.JC.HE(entry.JC.WB, entry.JC.WE);
                progress.RB(entry.JC.PE);
                if (listener != null)
                {
                    Q.IC<ZipShrinkProgressEventArgs>(Q.KC, progress.OB());
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Receives byte counts during a copy and raises the progress event only when NB returns
        /// true.
        /// </summary>
        void ULB<ZipShrinkProgressEventArgs>.N(ZipShrinkProgressEventArgs progress, long bytes)
        {
            if (progress.NB(bytes))
            {
                Q.IC<ZipShrinkProgressEventArgs>(Q.KC, progress.OB());
            }
        }

        /// <summary>
        /// Blocked when the previous entry's current end VE lies past this entry's target start WB,
        /// or when this entry's target end YE lies past the next entry's current start OE.
        /// </summary>
        private bool CanMove(int index)
        {
            if (index > 0 && entries[index - 1].JC.VE > entries[index].JC.WB)
            {
                return false;
            }
            if (index + 1 < entries.Count && entries[index].JC.YE > entries[index + 1].JC.OE)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes pending changes and requires W to have run; the default mode writes nothing and
        /// leaves isModified set.
        /// </summary>
        public void OB(XMB mode)
        {
            if (!isLoaded)
            {
                throw new ZipException(IOB.B(27402), ArchiveProblemType.InternalError);
            }
            if (!isModified || mode == default(XMB))
            {
                return;
            }
            isModified = false;
            // Records below the rewrite index are overwritten at their saved positions only if
            // dirty; records from the rewrite index on are written by the loop below anyway.
            for (int i = firstDirtyIndex; i < firstRewriteIndex; i++)
            {
                if (entries[i].ED)
                {
                    entries[i].GE();
                }
            }
            // Sequential writing starts at the directory start L.B.OB, or directly after the
            // previous record at its FD plus MC.
            if (firstRewriteIndex == 0)
            {
                Q.WB.Seek(L.B.OB, SeekOrigin.Begin);
            }
            else
            {
                Q.WB.Seek(entries[firstRewriteIndex - 1].FD + entries[firstRewriteIndex - 1].MC, SeekOrigin.Begin);
            }
            for (int j = firstRewriteIndex; j < entries.Count; j++)
            {
                entries[j].HE();
            }
            L.B.VB(true);
            // Mode C also writes the dirty local records of every entry from the lower of the two
            // indexes, then flushes the stream.
            if (mode == XMB.C)
            {
                for (int k = Math.Min(firstDirtyIndex, firstRewriteIndex); k < entries.Count; k++)
                {
                    if (entries[k].JC.ED)
                    {
                        entries[k].JC.GE();
                    }
                }
                Q.WB.Flush();
            }
            // Setting both to Count means nothing is pending; later marks lower them again.
            firstDirtyIndex = (firstRewriteIndex = entries.Count);
        }
    }
}
