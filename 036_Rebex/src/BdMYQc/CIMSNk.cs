/*
 * Keeps the archive's headers in a list sorted by AlKNAYZ, mirrors them as items in a tree (_tree)
 * and a flat collection (_items), and keeps the end record's AksZVXZ, BdoZBZ and header count in
 * step as headers are added, changed or removed. Two marks, _writeFrom and _saveFrom, hold the
 * lowest header index whose record must be rewritten by ByklbC or passed to CeZLgNZ/bYQEeYZ;
 * cFtBrw uses both marks and then resets them. Headers arrive through uAZzG and ABhpZbZ during the
 * initial read, which bDAHJa closes exactly once. cdMgIA moves headers flagged MzIvLZ when their
 * neighbours allow it, reporting progress through the listener interface implemented here.
 */
namespace BdMYQc {
    /// <summary>
    /// Holds the central directory headers and item tree of an archive.
    /// </summary>
    internal class CIMSNk : racLIZ<Rebex.IO.Compression.ZipShrinkProgressEventArgs> {
        private readonly ACftMlZ _tree;
        private readonly Rebex.IO.Compression.ZipItemCollection _items;
        private readonly System.Collections.Generic.List<BtsAHOZ> _headers;
        /// <summary>
        /// Snapshot returned by cIdpiE(false); every add or remove sets it to null so the next call
        /// rebuilds it from _items.
        /// </summary>
        private Rebex.IO.Compression.ZipItemCollection _itemsCache;
        private bool _initialReadFinished;
        /// <summary>
        /// Sum of bgwxaKZ over headers added before bDAHJa; bDAHJa compares it with the end
        /// record's BdoZBZ.
        /// </summary>
        private uint _initialCentralDirSize;
        /// <summary>
        /// Set by either mark helper and by APypHG; cFtBrw clears it when it writes.
        /// </summary>
        private bool _changed;
        /// <summary>
        /// Lowest header index needing the save pass; int.MaxValue means nothing is pending, and
        /// MarkSaveFrom only ever lowers it.
        /// </summary>
        private int _saveFrom;
        /// <summary>
        /// Lowest header index from which cFtBrw rewrites headers with ByklbC; lowered only by
        /// MarkWriteFrom, set by APypHG, bDAHJa and cFtBrw.
        /// </summary>
        private int _writeFrom;

        /// <summary>
        /// Gets the archive of the item.
        /// </summary>
        public Rebex.IO.Compression.ZipArchive xmraF {
            get {
                return CentralDir.Zip;
            }
        }

        public readonly BzyQRvZ CentralDir;

        /// <summary>
        /// Gets the root folder of the item's structure.
        /// </summary>
        public readonly Rebex.IO.Compression.ZipItem Root;

        /// <summary>
        /// Gets the i-th item.
        /// </summary>
        /// <param name="index">The item index.</param>
        /// <returns>The i-th item.</returns>
        [System.Runtime.CompilerServices.IndexerName("bzBBrJZ")]
        public BtsAHOZ this[int index] {
            get {
                return _headers[index];
            }
        }

        /// <summary>
        /// Gets the count of items stored.
        /// </summary>
        public int ccQoGL {
            get {
                return _headers.Count;
            }
        }

        /// <summary>
        /// Gets a value indicating whether collection changes were made, but not saved yet.
        /// </summary>
        public bool ASvjxdZ {
            get {
                return _changed;
            }
        }

        public CIMSNk(BzyQRvZ owner) {
            CentralDir = owner;
            Root = new Rebex.IO.Compression.ZipItem(BtsAHOZ.bClxwb(owner));
            _headers = new System.Collections.Generic.List<BtsAHOZ>();
            _items = new Rebex.IO.Compression.ZipItemCollection();
            _tree = new ACftMlZ(this);
            // Both marks start at int.MaxValue so the first MarkSaveFrom or MarkWriteFrom call
            // always lowers them.
            _saveFrom = _writeFrom = int.MaxValue;
        }

        /// <summary>
        /// Empties the collection and returns the count and total compressed and uncompressed
        /// lengths of the headers that are not directories, as they were before clearing.
        /// </summary>
        public Rebex.IO.Compression.ArchiveOperationResult APypHG() {
            Rebex.IO.Compression.ArchiveOperationResult oldTreeResult = new Rebex.IO.Compression.ArchiveOperationResult();
            for (int i = 0; i < _headers.Count; i++) {
                if (_headers[i].BtJfIf != Rebex.IO.Compression.ArchiveItemType.Directory) {
                    oldTreeResult.FilesAffected += 1;
                    oldTreeResult.FilesCompressedLength += _headers[i].ckvuJQZ;
                    oldTreeResult.FilesUncompressedLength += _headers[i].bhXNoe;
                }
            }
            // Passes minus VcKUkZ, the same delta form used elsewhere (+1 per add, -1 per remove,
            // Count - VcKUkZ in bDAHJa), so with 5 headers it passes -5.
            CentralDir.EndOfCentralDir.CDpxQf(-CentralDir.EndOfCentralDir.VcKUkZ);
            CentralDir.EndOfCentralDir.AksZVXZ = 0;
            CentralDir.EndOfCentralDir.BdoZBZ = 0;
            _headers.Clear();
            _itemsCache = null;
            _items.APypHG();
            _tree.APypHG();
            // With the list empty, a save starting at 0 writes no headers, only the end record at
            // AjcsLVZ.
            _writeFrom = 0;
            _changed = true;
            return oldTreeResult;
        }

        public void bDAHJa() {
            // bDAHJa may run only once; a second call throws.
            if (_initialReadFinished) {
                throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Initial read was already performed.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }

            _initialReadFinished = true;
            // _writeFrom may still be int.MaxValue here; clamping it to the header count lets
            // cFtBrw index _headers[_writeFrom - 1].
            if (_writeFrom > _headers.Count) {
                _writeFrom = _headers.Count;
            }

            // Each header except the last gets cAKHUlZ with ArchiveStartPosition plus the next
            // header's AlKNAYZ; with start 0 and AlKNAYZ values 0, 100 and 250 the first two get
            // 100 and 250, and the last gets AjcsLVZ below.
            int index = _headers.Count - 1;
            for (int i = 0; i < index; i++) {
                _headers[i].cAKHUlZ(CentralDir.EndOfCentralDir.ArchiveStartPosition + _headers[i + 1].AlKNAYZ);
            }

            if (index >= 0) {
                _headers[index].cAKHUlZ(CentralDir.EndOfCentralDir.AjcsLVZ);
            }

            // The end record is reconciled only for archives that are not read-only.
            if (!xmraF.IsReadOnly) {
                long cdStart = 0;
                if (index >= 0) {
                    cdStart = _headers[index].cSrCML;
                }
                // If the recorded AksZVXZ or header count disagrees with the last header's cSrCML
                // or the list size, all three end-record values are replaced and the whole
                // directory is marked for rewriting; if only BdoZBZ differs, marking at the header
                // count makes cFtBrw rewrite no headers, only the end record.
                if (CentralDir.EndOfCentralDir.AksZVXZ != cdStart || CentralDir.EndOfCentralDir.VcKUkZ != _headers.Count) {
                    CentralDir.EndOfCentralDir.AksZVXZ = cdStart;
                    CentralDir.EndOfCentralDir.BdoZBZ = _initialCentralDirSize;
                    CentralDir.EndOfCentralDir.CDpxQf(_headers.Count - CentralDir.EndOfCentralDir.VcKUkZ);
                    MarkWriteFrom(0);
                } else if (CentralDir.EndOfCentralDir.BdoZBZ != _initialCentralDirSize) {
                    CentralDir.EndOfCentralDir.BdoZBZ = _initialCentralDirSize;
                    MarkWriteFrom(_headers.Count);
                }
            }
        }

        /// <summary>
        /// Potvrdit hlavicku a vyrobit virtualni soubor, ktery pujde editovat
        /// </summary>
        public Rebex.IO.Compression.ZipItem uAZzG(BtsAHOZ hlavicka) {
            // A null item from the tree adds nothing; only headers whose BRmxbz is true also enter
            // the sorted header list.
            _itemsCache = null;
            Rebex.IO.Compression.ZipItem item = _tree.uAZzG(hlavicka);
            if (item != null) {
                _items.Add(item);
                if (item.bSQHHE.BRmxbz) {
                    ABhpZbZ(item.bSQHHE);
                }
            }
            return item;
        }

        public void ABhpZbZ(BtsAHOZ header) {
            // Only headers whose BRmxbz is true can enter the list; others throw.
            if (!header.BRmxbz) {
                throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is virtual.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }
            // After the initial read the end record is updated directly and the whole directory
            // marked for rewriting; before it, only the accumulated size grows and bDAHJa
            // reconciles later.
            if (_initialReadFinished) {
                CentralDir.EndOfCentralDir.AksZVXZ += header.cISDcWZ;
                CentralDir.EndOfCentralDir.BdoZBZ += header.bgwxaKZ;
                CentralDir.EndOfCentralDir.CDpxQf(1);
                MarkWriteFrom(0);
            }
            else {
                _initialCentralDirSize += header.bgwxaKZ;
            }

            // Headers read in ascending AlKNAYZ order are appended without searching, which keeps
            // the list sorted.
            if (_headers.Count == 0 || header.AlKNAYZ > _headers[_headers.Count - 1].AlKNAYZ) {
                _headers.Add(header);
            }
            else {
                // List.BinarySearch relies on the header type's default comparison; a non-negative
                // result means an equal header is already listed, reported as a corrupted archive.
                int index = _headers.BinarySearch(header);
                if (index >= 0) {
                    throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("There are two central directory headers referring to the same local header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
                }

                // The complement of a negative result is the insertion point, so -3 means insert
                // at index 2.
                index = ~index;
                _headers.Insert(index, header);

                // After the initial read the whole directory was already marked from 0 above, so
                // only the earlier path needs this mark.
                if(!_initialReadFinished) {
                    MarkWriteFrom(index);
                }
            }
        }

        private void MarkSaveFrom(int absoluteIndex) {
            // Keeps the minimum: with _saveFrom at 5, a call with 2 lowers it to 2 and a later
            // call with 4 leaves it at 2.
            if (absoluteIndex < _saveFrom) {
                _saveFrom = absoluteIndex;
            }
            _changed = true;
        }

        private void MarkWriteFrom(int absoluteIndex) {
            if (absoluteIndex < _writeFrom) {
                _writeFrom = absoluteIndex;
            }
            _changed = true;
        }

        public void AwgcVlZ() {
            // Forces every header record to be rewritten on the next save.
            MarkWriteFrom(0);
        }

        public void BjleUNZ(BtsAHOZ header, bool writeToCentralDirectory, uint oldSize) {
            if (!header.BRmxbz) {
                throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Cannot change virtual header.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }
            // BdoZBZ is adjusted by the header's size change, so an old size of 46 and a new
            // bgwxaKZ of 52 add 6; the header's index comes from BinarySearch, so it must be in
            // the list.
            if (writeToCentralDirectory) {
                CentralDir.EndOfCentralDir.BdoZBZ = CentralDir.EndOfCentralDir.BdoZBZ + header.bgwxaKZ - oldSize;
                MarkWriteFrom(_headers.BinarySearch(header));
            }
            else {
                MarkSaveFrom(_headers.BinarySearch(header));
            }
        }

        public bool BQYzPz(BtsAHOZ header, out Rebex.IO.Compression.ArchiveOperationResult result) {
            // The header leaves the tree first, then RemoveHeader drops it and any descendants
            // from the list and items; the result is true if any removed header was followed by
            // others.
            _itemsCache = null;
            _tree.cocgre(header);
            result = new Rebex.IO.Compression.ArchiveOperationResult();
            return RemoveHeader(header, result);
        }

        private bool RemoveHeader(BtsAHOZ header, Rebex.IO.Compression.ArchiveOperationResult result) {
            bool moved = false;
            int index;

            // Only headers whose BRmxbz is true are in the sorted list and counted in the end
            // record.
            if (header.BRmxbz) {
                CentralDir.EndOfCentralDir.BdoZBZ -= header.bgwxaKZ;
                CentralDir.EndOfCentralDir.CDpxQf(-1);
                index = _headers.BinarySearch(header);
                _headers.RemoveAt(index);
                // Removing the last header moves the directory start to the new last header's
                // cSrCML, or 0 when none are left, and forces a full rewrite; removing any other
                // header shifts later ones, so writing restarts at its index.
                if (index == _headers.Count) {
                    if (_headers.Count == 0) {
                        CentralDir.EndOfCentralDir.AksZVXZ = 0;
                    }
                    else {
                        CentralDir.EndOfCentralDir.AksZVXZ = _headers[index - 1].cSrCML;
                    }
                    MarkWriteFrom(0);
                }
                else {
                    moved = true;
                    MarkWriteFrom(index);
                }
            }

            // Item removal and zRVfUZ happen for every header, whether listed or not.
            _items.BQYzPz(header.Node.bzBBrJZ);
            header.zRVfUZ();

            // Folder nodes recurse into their children, adding to the same result; only non-folder
            // nodes are counted as affected files.
            ACftMlZ.bKXeXM folder = header.Node as ACftMlZ.bKXeXM;
            if (folder != null) {
                for (int i = 0; i < folder.bCRyNVZ; i++) {
                    if (RemoveHeader(folder[i].bzBBrJZ.bSQHHE, result)) {
                        moved = true;
                    }
                }
            }
            else {
                result.FilesAffected += 1;
                result.FilesCompressedLength += header.ckvuJQZ;
                result.FilesUncompressedLength += header.bhXNoe;
            }

            return moved;
        }

        /// <summary>
        /// Gets all items stored. 
        /// </summary>
        /// <param name="deep">If true then the live collection is returned. If false a cached copy is returned.</param>
        public Rebex.IO.Compression.ZipItemCollection cIdpiE(bool deep) {
            // true returns the live collection; false returns a cached copy rebuilt only after the
            // collection changes.
            if (deep) {
                return _items;
            }
            else {
                if (_itemsCache == null) {
                    _itemsCache = _items.bnGjtMZ();
                }
                return _itemsCache;
            }
        }

        public Rebex.IO.Compression.ZipItemCollection AKcsOzZ(string path, bool subDirs) {
            // With subDirs the tree's collection is returned as is; otherwise its bnGjtMZ copy.
            if (subDirs) {
                return _tree.AKcsOzZ(path);
            }
            else {
                return _tree.AKcsOzZ(path).bnGjtMZ();
            }
        }

        public Rebex.IO.Compression.ZipItem AcOQsV(string path) {
            return _tree.AcOQsV(path);
        }

        public void cocgre(BtsAHOZ header) {
            _tree.cocgre(header);
        }

        public void BbgtNOZ(BtsAHOZ header) {
            _tree.BbgtNOZ(header);
        }

        private Rebex.IO.Compression.ZipShrinkProgressEventArgs CreateShrinkProgress(Rebex.IO.Compression.ArchiveOperation opType) {
            int itemsTotal = 0;
            long bytesTotal = 0;
            long pos = 0;
            // pos is the running sum of GHEwTZ; each header is tested against the sum of those
            // before it, marking it for rewrite or saving as its checks require.
            for (int i = 0; i < _headers.Count; i++) {
                if (_headers[i].CaEEbU(pos)) {
                    MarkWriteFrom(i);
                }
                if (_headers[i].bdUMNDZ()) {
                    MarkSaveFrom(i);
                }
                // Headers flagged MzIvLZ form the totals: with GHEwTZ 100, 40 and 60 and only the
                // second flagged, itemsTotal is 1, bytesTotal 40 and pos ends at 200.
                if (_headers[i].MzIvLZ) {
                    itemsTotal++;
                    bytesTotal += (long)_headers[i].GHEwTZ;
                }
                pos += _headers[i].GHEwTZ;
            }

            // The directory start is set to the summed length, forcing a full rewrite if it
            // changed.
            if (CentralDir.EndOfCentralDir.AksZVXZ != pos) {
                CentralDir.EndOfCentralDir.AksZVXZ = pos;
                MarkWriteFrom(0);
            }

            return new Rebex.IO.Compression.ZipShrinkProgressEventArgs(opType, itemsTotal, bytesTotal);
        }

        public void cdMgIA(Rebex.IO.Compression.ArchiveOperation opType) {
            Rebex.IO.Compression.ZipShrinkProgressEventArgs e = CreateShrinkProgress(opType);
            // Alternates forward and backward passes, returning as soon as every flagged header
            // has been processed.
            while (e.ItemsTotal > e.ItemsProcessed) {
                for (int i = 0; i < ccQoGL; i++) {
                    if (TryMoveHeader(i, e)) {
                        if (e.ItemsTotal == e.ItemsProcessed) {
                            return;
                        }
                    }
                }
                for (int i = ccQoGL - 1; i >= 0; i--) {
                    if (TryMoveHeader(i, e)) {
                        if (e.ItemsTotal == e.ItemsProcessed) {
                            return;
                        }
                    }
                }
            }
        }

        private bool TryMoveHeader(int index, Rebex.IO.Compression.ZipShrinkProgressEventArgs e) {
            BtsAHOZ chlavicka = _headers[index];
            // A header is handled only when flagged MzIvLZ and CanMove allows it.
            if (chlavicka.MzIvLZ && CanMove(index)) {
                racLIZ<Rebex.IO.Compression.ZipShrinkProgressEventArgs> listener = null;
                // Byte-level progress goes through this listener only when AwPkey is set;
                // otherwise null is passed and no event is raised.
                if (xmraF.AwPkey != null) {
                    e.cwNKpmZ(chlavicka.GHEwTZ);
                    listener = this;
                }

                xmraF.CneUYx.BSlBzI<Rebex.IO.Compression.ZipShrinkProgressEventArgs>(listener, e, chlavicka.WnLZtZ, chlavicka.AyXzcuZ, chlavicka.cLmqBV);
                chlavicka.DuOmF(chlavicka.bZWzyu, chlavicka.AyXzcuZ);
                e.KyhWG(chlavicka.AOojGLZ);

                // Raises the progress event with a bnGjtMZ copy of the arguments after each
                // handled header.
                if (listener != null) {
                    xmraF.bhfwWaZ<Rebex.IO.Compression.ZipShrinkProgressEventArgs>(new CkhhbgZ<Rebex.IO.Compression.ZipShrinkProgressEventArgs>(xmraF.AmRKOu), e.bnGjtMZ());
                }

                return true;
            }
            
            return false;
        }

        void racLIZ<Rebex.IO.Compression.ZipShrinkProgressEventArgs>.AiMMcwZ(Rebex.IO.Compression.ZipShrinkProgressEventArgs progress, long progressInBytes) {
            // An event is raised only when cubgoz returns true for the reported byte count.
            if (progress.cubgoz(progressInBytes)) {
                xmraF.bhfwWaZ<Rebex.IO.Compression.ZipShrinkProgressEventArgs>(new CkhhbgZ<Rebex.IO.Compression.ZipShrinkProgressEventArgs>(xmraF.AmRKOu), progress.bnGjtMZ());
            }
        }

        private bool CanMove(int index) {
            // Blocked when the previous header's cSrCML exceeds this header's bZWzyu (500 against
            // 400 returns false), or this header's bxaDFPZ exceeds the next header's AOqnIxZ.
            if (index > 0 && _headers[index - 1].cSrCML > _headers[index].bZWzyu) {
                return false;
            }
            else if (index + 1 < _headers.Count && _headers[index].bxaDFPZ > _headers[index + 1].AOqnIxZ) {
                return false;
            }
            return true;
        }

        public void cFtBrw(PwiRlZ saveType) {
            // Saving needs a finished initial read.
            if (!_initialReadFinished) {
                throw new Rebex.IO.Compression.ZipException("Cannot perform operation. ZIP archive was not read completely.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }

            // Nothing is written when there are no changes or the save type is Remove; _changed is
            // cleared before writing.
            if (_changed && saveType != PwiRlZ.Remove) {
                _changed = false;
            }
            else {
                return;
            }

            // Headers from _saveFrom up to, but not including, _writeFrom get CeZLgNZ when ASvjxdZ
            // is set; those from _writeFrom on are rewritten by ByklbC below instead.
            for (int i = _saveFrom; i < _writeFrom; i++) {
                if (_headers[i].ASvjxdZ) {
                    _headers[i].CeZLgNZ();
                }
            }

            long position;
            // Writing starts at AjcsLVZ for a full rewrite, otherwise right after the previous
            // header's record: CapZRRZ 1200 plus bgwxaKZ 46 gives 1246.
            if (_writeFrom == 0) {
                position = CentralDir.EndOfCentralDir.AjcsLVZ;
            }
            else {
                position = _headers[_writeFrom - 1].CapZRRZ + _headers[_writeFrom - 1].bgwxaKZ;
            }
            xmraF.CneUYx.Seek(position, System.IO.SeekOrigin.Begin);

            for (int i = _writeFrom; i < _headers.Count; i++) {
                _headers[i].ByklbC();
            }

            // The end record is written on every save that gets this far, even if no header was
            // rewritten.
            CentralDir.EndOfCentralDir.ByklbC(true);

            // Only the Both save type runs the bYQEeYZ pass, from the lower of the two marks, and
            // flushes the stream.
            if (saveType == PwiRlZ.Both) {
                for (int i = System.Math.Min(_saveFrom, _writeFrom); i < _headers.Count; i++) {
                    if (_headers[i].CcQDZe) {
                        _headers[i].bYQEeYZ();
                    }
                }
                xmraF.CneUYx.Flush();
            }

            // Both marks move to the header count, so the next save handles only headers marked
            // after this one.
            _saveFrom = _writeFrom = _headers.Count;
        }
    }
}
