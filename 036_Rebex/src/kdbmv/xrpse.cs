using System;
using System.Collections.Generic;
using System.IO;

namespace kdbmv
{
    /// <summary>
    /// Archive item collection.
    /// </summary>
    internal class xrpse : znwne<Rebex.IO.Compression.ZipShrinkProgressEventArgs>
    {
        #region Private fields

        /// <summary>
        /// Adapter that converts internal collection changes to external-visible events.
        /// </summary>
        private readonly fkqqx adapter;

        /// <summary>
        /// Collection of all root items (not including children of subdirectories).
        /// </summary>
        private readonly Rebex.IO.Compression.ZipItemCollection rootItems;

        /// <summary>
        /// Collection of all items.
        /// </summary>
        /// <remarks>
        /// Items are always sorted by their order in underlying archive.
        /// </remarks>
        private readonly List<wvmvx> items;

        /// <summary>
        /// Inital read was already performed.
        /// </summary>
        private bool initialReadDone;

        /// <summary>
        /// Total length of headers of items added before the initial read was performed.
        /// </summary>
        private uint pendingHeadersLength;

        /// <summary>
        /// Holds 'true' if something was changed and the archive needs to be saved.
        /// </summary>
        private bool needsSave;

        /// <summary>
        /// Raw flag holding whether it is known that everything has been done already and there is
        /// no need to do it again.
        /// </summary>
        private bool everythingDone;

        /// <summary>
        /// Index of first item that was changed since disk version of the archive was loaded or since it was written.
        /// </summary>
        private int firstChangedIndex;

        /// <summary>
        /// Index of first item that needs recomputation.
        /// </summary>
        private int firstInvalidIndex;

        #endregion

        #region Publically visible variables

        /// <summary>
        /// Owning archive.
        /// </summary>
        public readonly fyfie fcugn;

        /// <summary>
        /// Sample archive item that might be used in algorithm that does not have item to working with hand.
        /// </summary>
        public readonly Rebex.IO.Compression.ZipItem asaea;

        /// <summary>
        /// Owning ZIP archive.
        /// </summary>
        public Rebex.IO.Compression.ZipArchive jewkq { get { return fcugn.zevbc; } }

        /// <summary>
        /// Gets archive item at the specified offset.
        /// </summary>
        /// <param name="index">Index in list of items.</param>
        public wvmvx this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>
        /// Gets a number of archive items.
        /// </summary>
        public int izjdl
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Gets or sets whether the header needs save.
        /// </summary>
        public bool vfhro
        {
            get { return needsSave; }
            // Any change to the save flag clears the known-done state, so a new change is never
            // hidden by an earlier done state.
            private set
            {
                needsSave = value;

                // whenever the save flag is assigned, it is no longer known that everything is done
                everythingDone = false;
            }
        }

        /// <summary>
        /// Gets whether it is known that everything has been done already.
        /// </summary>
        public bool mnhss { get { return everythingDone; } }

        #endregion

        #region Public functions

        /// <summary>
        /// Initializes item collection.
        /// </summary>
        public xrpse(fyfie owner)
        {
            fcugn = owner;

            asaea = new Rebex.IO.Compression.ZipItem(wvmvx.qrtyu(owner));

            items = new List<wvmvx>();
            rootItems = Rebex.IO.Compression.ZipItemCollection.yhwyv(owner.zevbc.Options.totjr);
            adapter = new fkqqx(this);

            // int.MaxValue means nothing is changed or invalid; the Min calls in the mark methods
            // only lower these indexes.
            firstChangedIndex = firstInvalidIndex = int.MaxValue;
        }

        /// <summary>
        /// Clears archive item collection.
        /// </summary>
        /// <returns>
        /// Return result that characterizes cleared archive items.
        /// </returns>
        public Rebex.IO.Compression.ArchiveOperationResult cpscw()
        {
            var result = new Rebex.IO.Compression.ArchiveOperationResult();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].ccnum != Rebex.IO.Compression.ArchiveItemType.Directory)
                {
                    result.FilesAffected++;
                    result.FilesCompressedLength += items[i].vdfal;
                    result.FilesUncompressedLength += items[i].dfxtl;
                }
            }

            // Resets the stored entry count to zero by adding its negation.
            fcugn.rnyzs.mfnvf(-fcugn.rnyzs.tcdyh);
            fcugn.rnyzs.xujtt = 0;
            fcugn.rnyzs.dfnso = 0;

            items.Clear();
            rootItems.iqxvv();
            adapter.lddhi();

            // Zero makes the next header write start at the central directory start.
            firstInvalidIndex = 0; // no item is valid
            vfhro = true; // empty archive needs to be written

            return result;
        }

        /// <summary>
        /// Prepares archive item collection for reading.
        /// </summary>
        public void ehrjl()
        {
            if (initialReadDone)
                throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Initial read was already performed.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            initialReadDone = true;

            // Items added before the initial read could leave the invalid index past the list end;
            // clamping keeps it a valid loop bound for the header write.
            if (firstInvalidIndex > items.Count)
            {
                firstInvalidIndex = items.Count;
            }

            int lastIndex = items.Count - 1;

            // Each header's end is taken from the start of the next item's header, and the last
            // one from the central directory end, so the list must already be sorted here.
            for (int i = 0; i < lastIndex; i++)
                items[i].cmsln(fcugn.rnyzs.vxmcn + items[i + 1].hqvrm);

            if (lastIndex >= 0)
                items[lastIndex].cmsln(fcugn.rnyzs.pviiy);

            if (!jewkq.IsReadOnly)
            {
                long dataEnd = 0;
                if (lastIndex >= 0)
                    dataEnd = items[lastIndex].hjsaw.grxtr;

                // A data end or item count different from the stored totals means the central
                // directory must move, so all headers become invalid; a header length change alone
                // only needs the trailing directory totals written.
                if (fcugn.rnyzs.xujtt != dataEnd || fcugn.rnyzs.tcdyh != items.Count)
                {
                    fcugn.rnyzs.xujtt = dataEnd;
                    fcugn.rnyzs.dfnso = pendingHeadersLength;
                    fcugn.rnyzs.mfnvf(items.Count - fcugn.rnyzs.tcdyh);

                    MarkInvalid(0);
                }
                else if (fcugn.rnyzs.dfnso != pendingHeadersLength)
                {
                    fcugn.rnyzs.dfnso = pendingHeadersLength;
                    MarkInvalid(items.Count);
                }
            }

            for (int i = 0; i < rootItems.Count; i++)
            {
                // set connected items for links
                if (rootItems[i].IsLink)
                {
                    rootItems[i].edpfu.tkvho(rootItems[i]);
                }
            }

            // When a save is already needed at this point, nothing further is recorded as pending
            // beyond it.
            everythingDone = needsSave;
        }

        /// <summary>
        /// Adds new item to the collection.
        /// </summary>
        public Rebex.IO.Compression.ZipItem uclpq(wvmvx data)
        {
            Rebex.IO.Compression.ZipItem item = adapter.otyrt(data);

            if (item != null)
            {
                rootItems.urcot(item);

                // physical items are also added to the list of items
                if (item.edpfu.cglgh)
                    chphw(item.edpfu);
            }

            return item;
        }

        /// <summary>
        /// Adds physical archive item to the sorted list of items.
        /// </summary>
        public void chphw(wvmvx data)
        {
            if (!data.cglgh)
                throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is virtual.", Rebex.IO.Compression.ArchiveProblemType.InternalError);

            // After the initial read, the totals are updated right away and every header is
            // invalidated; before it, only header lengths are summed and reconciled in the initial
            // read.
            if (initialReadDone)
            {
                fcugn.rnyzs.xujtt += data.hjsaw.faxxc;
                fcugn.rnyzs.dfnso += data.nusnx;
                fcugn.rnyzs.mfnvf(1);
                MarkInvalid(0);
            }
            else
            {
                pendingHeadersLength += data.nusnx;
            }

            // Items read in archive order arrive with increasing positions, so appending skips the
            // binary search in the usual case.
            if (items.Count == 0 || data.hqvrm > items[items.Count - 1].hqvrm)
            {
                // fast path that adds a new item to the end
                items.Add(data);
                return;
            }

            // A match means two entries refer to the same local header position, which is treated
            // as a corrupted archive.
            int index = items.BinarySearch(data);
            if (index >= 0)
                throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("There are two central directory headers referring to the same local header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
            index = ~index;

            items.Insert(index, data);
            // Only before the initial read is the insertion point marked; after it everything was
            // already invalidated above.
            if (!initialReadDone)
                MarkInvalid(index);
        }

        /// <summary>
        /// Marks items starting at the specified index as changed.
        /// </summary>
        private void MarkChanged(int index)
        {
            int value = index;
            if (value < firstChangedIndex)
                firstChangedIndex = index;

            vfhro = true;
        }

        /// <summary>
        /// Marks items starting at the specified index as needing recomputation.
        /// </summary>
        private void MarkInvalid(int index)
        {
            int value = index;
            if (value < firstInvalidIndex)
                firstInvalidIndex = index;

            vfhro = true;
        }

        /// <summary>
        /// Marks all items as needing recomputation.
        /// </summary>
        public void qnywq()
        {
            MarkInvalid(0);
        }

        /// <summary>
        /// Updates the collection after the header of the specified item was changed.
        /// </summary>
        public void yaslh(wvmvx data, bool sizeChanged, uint previousLength)
        {
            if (!data.cglgh)
                throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Cannot change virtual header.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            
            if (sizeChanged)
            {
                // The stored header total is adjusted by the size difference; unsigned arithmetic
                // is evaluated as a whole before the assignment.
                fcugn.rnyzs.dfnso = fcugn.rnyzs.dfnso + data.nusnx - previousLength;

                // A size change shifts every later header, so recomputation starts at this item;
                // an unchanged size only needs this header rewritten.
                MarkInvalid(items.BinarySearch(data));
            }
            else
            {
                MarkChanged(items.BinarySearch(data));
            }
        }

        /// <summary>
        /// Deletes archive item from collection.
        /// </summary>
        /// <returns>
        /// Returns true when shrinking is necessary.
        /// </returns>
        public bool jlyal(wvmvx data)
        {
            if (data.gqmuk)
                throw new Rebex.IO.Compression.ZipException("Cannot delete root directory.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            if (data.kbnmp)
                throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is already deleted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            // Directories with children cannot be removed, so child items never point to a removed
            // parent.
            if (data.ccnum == Rebex.IO.Compression.ArchiveItemType.Directory && ((fkqqx.ymdoy)data.jhkmf).svxfi > 0)
                throw new Rebex.IO.Compression.ZipException(svqax.pgisr("Directory ('{0}') is not empty.", data.vimyc), Rebex.IO.Compression.ArchiveProblemType.InternalError);

            adapter.gctud(data);

            bool needsShrink = false;

            if (data.cglgh)
            {
                fcugn.rnyzs.dfnso -= data.nusnx;
                fcugn.rnyzs.mfnvf(-1);

                int index = items.BinarySearch(data);
                items.RemoveAt(index);

                // After RemoveAt, an index equal to the count means the removed item was last, so
                // only the data end shrinks and no data needs to be moved.
                if (index == items.Count)
                {
                    // deleting from end only makes the data shorter
                    fcugn.rnyzs.xujtt = (items.Count == 0) ? 0 : items[index - 1].hjsaw.grxtr;

                    MarkInvalid(0);
                }
                else
                {
                    needsShrink = true;
                    MarkInvalid(index);
                }
            }

            rootItems.ewzyp(data.jhkmf.Item);

            data.vnzzc();

            if (jewkq.aliqh(Rebex.LogLevel.Debug))
                jewkq.dvfis(Rebex.LogLevel.Debug, "ZIP item removed from collection (name={0}; shrink={1}).", data.igroo(), needsShrink);

            return needsShrink;
        }

        /// <summary>
        /// Gets collection of root elements of archive.
        /// </summary>
        public Rebex.IO.Compression.ZipItemCollection axxyn()
        {
            return rootItems;
        }

        /// <summary>
        /// Gets or creates collection of all items that are children of specified item.
        /// </summary>
        public Rebex.IO.Compression.ZipItemCollection rbqlf(string path)
        {
            return adapter.jwgku(path);
        }

        /// <summary>
        /// Finds an item by path.
        /// </summary>
        public Rebex.IO.Compression.ZipItem epymu(string path)
        {
            return adapter.ovqri(path);
        }

        /// <summary>
        /// Passes the item to the adapter.
        /// </summary>
        public void iyjeb(wvmvx data)
        {
            adapter.gctud(data);
        }

        /// <summary>
        /// Moves an item to root list.
        /// </summary>
        public void dqxkg(wvmvx data)
        {
            adapter.rloki(data);
        }

        #endregion

        #region Shrinking

        /// <summary>
        /// Recomputes values for the case shrinking is executed.
        /// </summary>
        private Rebex.IO.Compression.ZipShrinkProgressEventArgs ComputeShrinkProgress(Rebex.IO.Compression.ArchiveOperation operation)
        {
            int itemsToMove = 0;
            long bytesToMove = 0;

            long headersLength = 0;
            long dataLength = 0;

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].hfyre(dataLength))
                    MarkInvalid(i);

                if (items[i].pzjfi())
                    MarkChanged(i);

                if (items[i].hjsaw.infjr)
                {
                    itemsToMove++;
                    bytesToMove += items[i].hjsaw.larpq;
                }

                dataLength += items[i].hjsaw.larpq;
                headersLength += items[i].nusnx;
            }

            // A different data end moves the central directory, so every header has to be
            // rewritten.
            if (fcugn.rnyzs.xujtt != dataLength)
            {
                fcugn.rnyzs.xujtt = dataLength;
                MarkInvalid(0);
            }

            // The header total is recomputed from scratch here, which replaces any sum kept up
            // incrementally.
            fcugn.rnyzs.dfnso = headersLength;

            return new Rebex.IO.Compression.ZipShrinkProgressEventArgs(operation, itemsToMove, bytesToMove);
        }

        /// <summary>
        /// Moves compressed data of items to shrink the archive.
        /// </summary>
        /// <param name="operation">Kind of operation that caused shrinking.</param>
        public void bwsgt(Rebex.IO.Compression.ArchiveOperation operation)
        {
            jewkq.ekxsl(Rebex.LogLevel.Debug, "Shrinking started.");

            Rebex.IO.Compression.ZipShrinkProgressEventArgs progress = ComputeShrinkProgress(operation);

            // The forward pass moves items whose target lies before them; the backward pass then
            // reaches items blocked by a neighbour that has since moved. The passes repeat until
            // every item counted as needing a move has been moved.
            while (progress.ItemsTotal > progress.ItemsProcessed)
            {
                for (int i = 0; i < izjdl; i++)
                {
                    // The method returns as soon as the processed count reaches the total, so no
                    // further pass is made once the last item is moved.
                    if (TryMoveItem(i, progress) && progress.ItemsTotal == progress.ItemsProcessed)
                        return;
                }

                for (int i = izjdl - 1; i >= 0; i--)
                {
                    if (TryMoveItem(i, progress) && progress.ItemsTotal == progress.ItemsProcessed)
                        return;
                }
            }
        }

        /// <summary>
        /// Moves specified item.
        /// </summary>
        private bool TryMoveItem(int index, Rebex.IO.Compression.ZipShrinkProgressEventArgs progress)
        {
            wvmvx item = items[index];

            if (item.hjsaw.infjr && CanMoveItem(index))
            {
                progress.gozna(item.hjsaw.larpq);

                jewkq.tifem.aojwr(this, progress, item.hjsaw.gtugs, item.hjsaw.qumly, item.hjsaw.rqfzj);
                if (jewkq.aliqh(Rebex.LogLevel.Debug))
                    jewkq.dvfis(Rebex.LogLevel.Debug, "Compressed data moved (name={0}; from={1}; to={2}; len={3}).", item.igroo(), item.hjsaw.gtugs, item.hjsaw.qumly, item.hjsaw.rqfzj);

                item.hjsaw.khswf(item.hjsaw.rpisa, item.hjsaw.qumly);

                progress.dfbje(item.hjsaw.xrlkq);
                if (jewkq.dwlxg)
                    jewkq.alnom(jewkq.azqmt, progress.wswdk());

                return true;
            }

            return false;
        }

        void znwne<Rebex.IO.Compression.ZipShrinkProgressEventArgs>.isnqc(Rebex.IO.Compression.ZipShrinkProgressEventArgs p0, long p1)
        {
            if (p0.ewiix(p1, jewkq.dwlxg))
                jewkq.alnom(jewkq.azqmt, p0.wswdk());
        }

        /// <summary>
        /// Determines whether the data of the specified item does not overlap its neighbours.
        /// </summary>
        private bool CanMoveItem(int index)
        {
            // neighbour files can overlap!
            for (int i = index; i > 0; i--)
            {
                // Only the immediate previous item is compared; the loop body always returns or
                // breaks on its first pass, and for index 0 it does not run.
                if (items[index - 1].hjsaw.grxtr > items[index].hjsaw.rpisa)
                    return false;
                else
                    break;
            }

            if (index + 1 < items.Count)
                // not last item, compare to next
                if (items[index].hjsaw.gbexk > items[index + 1].hjsaw.uqjlr)
                    return false;

            return true;
        }

        #endregion

        #region Public interface

        /// <summary>
        /// Writes the header.
        /// </summary>
        public void amxoe(qejvi mode)
        {
            if (!initialReadDone)
                throw new Rebex.IO.Compression.ZipException("Cannot perform operation. ZIP archive was not read completely.", Rebex.IO.Compression.ArchiveProblemType.InternalError);

            // No write happens unless a save is pending, and the pqsoe mode never writes even
            // then.
            if (!vfhro)
                return;
            if (mode == qejvi.pqsoe)
                return;

            vfhro = false;

            // Items below the first invalid index keep their header position, so a changed header
            // there can be rewritten on its own; items at or after it are handled by the
            // sequential write below.
            for (int i = firstChangedIndex; i < firstInvalidIndex; i++)
            {
                if (items[i].wtmtk)
                    items[i].tdvlr();
            }

            // When nothing before the first invalid item is valid, writing starts at the central
            // directory start instead of after a previous item's header.
            if (firstInvalidIndex == 0)
                jewkq.tifem.Seek(fcugn.rnyzs.pviiy, SeekOrigin.Begin);
            else
                jewkq.tifem.Seek(items[firstInvalidIndex - 1].bpntz + items[firstInvalidIndex - 1].nusnx, SeekOrigin.Begin);

            // Every item from the first invalid one to the end is rewritten in order, starting
            // right after the last item whose header is still in place, so one invalid index
            // forces all later headers to be rewritten.
            for (int i = firstInvalidIndex; i < items.Count; i++)
                items[i].kyoff();

            fcugn.rnyzs.bdgpw(true);

            if (mode == qejvi.thrqy)
            {
                // In the thrqy mode, pending local header data of every item from the first
                // touched one is also written, and the stream is flushed.
                int start = Math.Min(firstChangedIndex, firstInvalidIndex);
                for (int i = start; i < items.Count; i++)
                {
                    if (items[i].hjsaw.oqcle)
                        items[i].hjsaw.qqagq();
                }

                jewkq.tifem.Flush();
            }

            // Setting both indexes to the item count, not int.MaxValue, leaves the seek above
            // valid for the next write, which then resumes after the last item.
            firstChangedIndex = firstInvalidIndex = items.Count; // nothing to fix anymore
        }

        #endregion
    }
}
