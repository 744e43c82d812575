/*
 * Adapts one ZIP archive to the generic transfer engine in gcvjy. The public methods turn archive
 * operations into TransferAction values and start base.tgdfv. The engine then calls back into the
 * overrides here to name paths, look up items, add or extract file data, build exceptions and
 * report problems and progress. The only state this class owns is the archive field, which
 * supplies options, logging, events and item storage. Current paths, the current action and byte
 * counters are read from the inherited ucbaw and go into events and exceptions. The append,
 * link-resolution and generic progress hooks always throw, so the engine must not send archive
 * transfers through them.
 */
using System;
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace sjqkt
{
    #region class ZipAdvancedArchiveOperationProvider

    // This class provides methods that perform archive operations (Add/Delete/Extract).
    //
    internal class pfbca : gcvjy
    {
        #region fields

        // ZIP archive.
        private ZipArchive archive;

        #endregion

        #region constructor

        /// <summary>
        /// zipArchive must not be null, because almost every override reads archive or its Options.
        /// </summary>
        public pfbca(ZipArchive zipArchive)
        {
            archive = zipArchive;
        }

        #endregion

        /// <summary>
        /// An unknown operation throws in ToTransferAction before any transfer starts. The move and
        /// link modes come from the archive options. The item argument is null, so sourceAccessor
        /// alone decides what is processed.
        /// </summary>
        public void szwkh(ArchiveOperation operation, bcpcd sourceAccessor, string targetFolder, TransferMethod operationMethod, ActionOnExistingFiles onExistingItem)
        {
            TransferAction action = ToTransferAction(operation);
            base.tgdfv(action, sourceAccessor, targetFolder, operationMethod, archive.Options.MultiFileMoveMode, archive.Options.MultiFileLinkMode, onExistingItem, null);
        }

        /// <summary>
        /// Runs a GetItems transfer with no target and then reads the results the engine gathered
        /// in vizru. The loop runs from the last entry to the first, so for vizru [a, b, c] zevpa
        /// is called with c, then b, then a.
        /// </summary>
        public ZipItemCollection snbvm(bcpcd sourceAccessor, ArchiveItemTypes itemTypes)
        {
            // do the getting items operation
            base.tgdfv(TransferAction.GetItems, sourceAccessor, null, 0, 0, archive.Options.MultiFileLinkMode, 0, null);

            ZipItemCollection items = ZipItemCollection.dugqb(archive.Options.mwosk);
            for (int i = vizru.Count - 1; i >= 0; i--)
            {
                jzihk fsItem = vizru[i].Item;
                // A link contributes its target (lltmb), not its own Item. Either one must be a
                // ZipItem, otherwise the result is an internal error.
                ZipItem zipItem = (fsItem.IsLink ? fsItem.lltmb : fsItem.Item) as ZipItem;
                if (zipItem == null)
                {
                    throw new ZipException("A ZipItem expected.", ArchiveProblemType.InternalError);
                }
                // Items whose type fails cwxtn.nvoxc against itemTypes are left out silently.
                if (cwxtn.nvoxc(itemTypes, zipItem.ItemType))
                {
                    items.zevpa(zipItem);
                }
            }
            return items;
        }

        public void plhaa(ZipItem item, bcpcd targetFolder)
        {
            // A null item runs the delete from targetFolder alone; otherwise the item is wrapped
            // by CreateItem and passed as the starting item.
            base.tgdfv(TransferAction.Delete, targetFolder, null, 0, 0, archive.Options.MultiFileLinkMode, 0, item == null ? null : CreateItem(item));
        }

        public void bjhys(ZipItem item, string targetFolder, TraversalMode traversalMode, ActionOnExistingFiles onExistingItem)
        {
            // For a directory, "." is joined to its path with Path.Combine, so the accessor starts
            // inside the directory. For "docs" this gives "docs", the platform separator and ".".
            // A file path is used unchanged.
            string sourceFolder = item.IsDirectory ? System.IO.Path.Combine(item.Path, ".") : item.Path;
            bcpcd accessor = new vfvft(archive.Options, sourceFolder, traversalMode, ArchiveOperation.Extract);
            base.tgdfv(TransferAction.Extract, accessor, targetFolder, 0, 0, archive.Options.MultiFileLinkMode, onExistingItem, CreateItem(item));
        }

        #region private methods

        private jzihk CreateItem(ZipItem item)
        {
            // Uses the item's own Name and Path. cwuxn builds wrappers itself when the requested
            // path differs from the item's.
            return new jzihk(item, item.Name, item.Path);
        }

        /// <summary>
        /// A one-to-one mapping of the four shared values; any other value counts as an internal
        /// error. ToArchiveOperation below is the exact inverse. It runs while events are raised
        /// from ucbaw.cuhzm, so an action outside these four would throw during problem or progress
        /// reporting.
        /// </summary>
        private static TransferAction ToTransferAction(ArchiveOperation op)
        {
            switch (op)
            {
                case ArchiveOperation.Add: return TransferAction.Add;
                case ArchiveOperation.Extract: return TransferAction.Extract;
                case ArchiveOperation.Delete: return TransferAction.Delete;
                case ArchiveOperation.GetItems: return TransferAction.GetItems;
                default: throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
        }

        private static ArchiveOperation ToArchiveOperation(TransferAction op)
        {
            switch (op)
            {
                case TransferAction.Add: return ArchiveOperation.Add;
                case TransferAction.Extract: return ArchiveOperation.Extract;
                case TransferAction.Delete: return ArchiveOperation.Delete;
                case TransferAction.GetItems: return ArchiveOperation.GetItems;
                default: throw new ZipException("Invalid action.", ArchiveProblemType.InternalError);
            }
        }

        #endregion

        #region abstract members

        /// <summary>
        /// Only Add and Extract get verb text; any other action falls back to its enum name, for
        /// example "Delete".
        /// </summary>
        protected override string xyjmo(TransferAction action)
        {
            switch (action)
            {
                case TransferAction.Add: return "Adding";
                case TransferAction.Extract: return "Extracting";
                default: return action.ToString();
            }
        }

        /// <summary>
        /// CRC-32 is the checksum kind given to the engine, matching the stored Crc32 that cxsxy
        /// compares.
        /// </summary>
        protected override ChecksumAlgorithm vbafw { get { return ChecksumAlgorithm.Crc32; } }

        protected override bool jzwjp { get { return false; } }

        protected override bool idaau { get { return true; } }

        protected override bool qnexs { get { return false; } }

        protected override string msukv
        {
            get
            {
                return archive.FilePath;
            }
        }

        protected override string oxwza(string sourcePath)
        {
            // Gives the same fixed text whatever sourcePath is passed.
            return "Cannot add the file that represents the ZIP archive itself.";
        }

        protected override string cklav(string zipPath)
        {
            // The path from archive.vembm loses its trailing xsquc characters. If nothing is left,
            // as when only separators were returned, the single character beize is returned as a
            // string instead.
            string startDir = archive.vembm(zipPath).TrimEnd(base.xsquc);
            if (startDir.Length == 0)
            {
                return this.beize.ToString();
            }
            return startDir;
        }

        protected override void gvwhs()
        {
            archive.fqmhj();
        }

        protected override System.Exception cqjwy(System.Exception rootCauseException)
        {
            // Only a cancellation exactly one level down is reported. A null root cause, a
            // different inner type or a different problem type all give null, and deeper levels
            // are not searched.
            if (rootCauseException == null)
            {
                return null;
            }
            ZipException inner = rootCauseException.InnerException as ZipException;
            if (inner != null && inner.ProblemType == ArchiveProblemType.OperationCanceled)
            {
                return new ZipException(inner);
            }
            return null;
        }

        protected override bool cxsxy(jzihk fsItem, jzihk fsArchItem)
        {
            // Both sides must be non-directory items of the expected kinds; a mismatch is an
            // internal error, not a false result.
            LocalItem localItem = fsItem.Item as LocalItem;
            if (localItem == null || localItem.IsDirectory)
            {
                throw new ZipException("Invalid local item to calculate a checksum.", ArchiveProblemType.InternalError);
            }
            ZipItem zipItem = fsArchItem.Item as ZipItem;
            if (zipItem == null || zipItem.IsDirectory)
            {
                throw new ZipException("Invalid zip item to calculate a checksum.", ArchiveProblemType.InternalError);
            }
            try
            {
                // True only when the stored CRC-32 equals one computed now from the local file's
                // contents. A missing local file becomes zdfgy with its path; any other exception
                // passes through unchanged.
                return zipItem.Crc32 == localItem.ComputeCrc32();
            }
            catch (FileNotFoundException rootCauseException)
            {
                throw new zdfgy(okgsh.hbwtj("Cannot calculate checksum of local file ('{0}').", fsItem.Path), rootCauseException);
            }
        }

        protected override void ulhgw(string message, params object[] args)
        {
            archive.axfav(LogLevel.Info, message, args);
        }

        protected override jzihk vweqt(string resolvedPath, bool resolveParent, jzihk parentItem)
        {
            // Link resolution always throws, so archive transfers cannot follow links through this
            // hook.
            throw new ZipException("ResolveLink method not supported.", ArchiveProblemType.InternalError);
        }

        /// <summary>
        /// Looks up path in the archive (the second argument is false). Returns null when nothing
        /// is found. With no parent, or a parent whose zpopn is set, it wraps the found item under
        /// the requested path.
        /// </summary>
        protected override jzihk cwuxn(string path, jzihk parent)
        {
            ZipItem item = archive.xnpnm(path, false);
            if (item == null)
            {
                return null;
            }
            if (parent == null || parent.zpopn)
            {
                return new jzihk(item, item.Name, path);
            }
            ZipItem parentItem = parent.Item as ZipItem;
            if (parentItem == null)
            {
                throw new ZipException("Invalid item.", ArchiveProblemType.InternalError);
            }
            // With a real parent, a match requires equal pflxw values. The wrapper then holds the
            // parent's ZipItem and name but the requested path; otherwise the result is null.
            if (parentItem.pflxw == item.pflxw)
            {
                return new jzihk(parentItem, parentItem.Name, path);
            }
            return null;
        }

        /// <summary>
        /// Lists the items under args.vkydk and returns how many were listed, including items later
        /// reported as unsupported or filtered out. When isVariableSize is false the items are only
        /// counted.
        /// </summary>
        protected override int ijrsu(pnstg args, bool isVariableSize)
        {
            ZipItemCollection items = archive.larwr(args.vkydk);
            if (isVariableSize)
            {
                // ucbaw is captured through rslbg before the loop and assigned back in finally,
                // even on exception. The puxyp calls made on it for unsupported items therefore do
                // not outlast this method.
                neeme ustate_ = ucbaw.rslbg();
                try
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        // An item counts as unsupported only when nukmb is set and its
                        // jrlzm.elrcf(true) check fails. It is then reported as a problem instead
                        // of being queued.
                        if (base.nukmb && !items[i].jrlzm.elrcf(true))
                        {
                            string itemSource = base.psqyn(args.vkydk, items[i].Name, true);
                            string itemTarget = base.psqyn(args.jldkf, items[i].Name, false);

                            ucbaw.puxyp(items[i], itemSource, itemTarget);
                            // gnibw picks between the proprietary-encryption text and the generic
                            // unsupported-feature text.
                            string warningMessage = items[i].jrlzm.gnibw
                                ? "This file uses PKWARE's proprietary encryption algorithm."
                                : "Item type or compression method or encryption method is not supported.";
                            System.Exception warningException = viwuk(
                                okgsh.ilohu("Item cannot be extracted ('{0}'): {1}", itemSource, warningMessage),
                                null,
                                TransferProblemType.UnsupportedFeature
                            );
                            ActionOnProblem actionOnProblem;
                            // ThrowException makes the problem fatal and SkipAll skips just this
                            // item. Any other option value is an internal error, raised before
                            // lbhhu is called.
                            switch (archive.Options.UnsupportedFeatureExtractMode)
                            {
                                case ArchiveUnsupportedFeatureExtractMode.ThrowException: actionOnProblem = ActionOnProblem.ThrowException; break;
                                case ArchiveUnsupportedFeatureExtractMode.SkipAll: actionOnProblem = ActionOnProblem.SkipItemAndContinue; break;
                                default: throw new ZipException("Invalid ArchiveUnsupportedFeatureExtractMode.", ArchiveProblemType.InternalError);
                            }
                            jzihk ctxIgnored = null;
                            // The same null variable is passed as the context and by ref, so
                            // anything lbhhu writes back is ignored.
                            base.lbhhu(warningException, TransferProblemType.UnsupportedFeature, args.Item, ctxIgnored, actionOnProblem, ActionOnProblem.SkipItemAndContinue, ref ctxIgnored);
                        }
                        else
                        {
                            // Items that pass twiij but do not match the file set args.phevi under
                            // IncludeAll are skipped without being queued.
                            if (base.twiij(items[i], true) && !args.phevi.mhqoe(items[i].Path, this.wansf, FileSetMatchMode.IncludeAll))
                            {
                                continue;
                            }
                            base.crauo(args, CreateItem(items[i]));
                        }
                    }
                }
                finally
                {
                    ucbaw = ustate_;
                }
            }
            return items.Count;
        }

        protected override char beize
        {
            get { return wasat.zxmiv; }
        }

        protected override char rtwaj
        {
            get { return wasat.tqbdz; }
        }

        protected override char[] icuec
        {
            // The same separator set is placed in problem events by pmklc when gooav is set.
            get { return archive.Options.qzppj; }
        }

        protected override bool qmvcn()
        {
            return true;
        }

        protected override System.Exception wogkq(string message)
        {
            return new ZipException(message);
        }

        protected override System.Exception tgylc(string path)
        {
            return new ZipException(path, ArchiveProblemType.ItemNotFound);
        }

        protected override System.Exception viwuk(string message, System.Exception innerException, TransferProblemType type)
        {
            // Walks the whole InnerException chain and ignores ZipExceptions of other problem
            // types. The first one that reports an unsupported feature, unsupported encryption or
            // a bad password or corrupted data decides the problem type. For example, an
            // IOException wrapping ZipException(UnsupportedEncryption) gives UnsupportedEncryption
            // instead of type.
            for (System.Exception inner = innerException; inner != null; inner = inner.InnerException)
            {
                ZipException zform = inner as ZipException;
                if (zform != null)
                {
                    ArchiveProblemType zt = zform.ProblemType;
                    if ((zt == ArchiveProblemType.UnsupportedFeature
                        || zt == ArchiveProblemType.UnsupportedEncryption)
                        || zt == ArchiveProblemType.IncorrectPasswordOrCorruptedData)
                    {
                        return new ZipException(message, innerException, zform.ProblemType, ucbaw.vgaqj, ucbaw.vmkfm);
                    }
                }
            }
            // Both results carry the current paths ucbaw.vgaqj and ucbaw.vmkfm, and keep
            // innerException as the cause.
            return new ZipException(message, innerException, type, ucbaw.vgaqj, ucbaw.vmkfm);
        }

        protected override void xizei(string path)
        {
            // With CreateDirectoryEntries the entry is always created. Without it, the entry is
            // created only when djvas returns nothing or its item is not a file.
            if (archive.Options.CreateDirectoryEntries)
            {
                archive.orqik(path, ucbaw.vmkfm, fotqu.mgtwu);
            }
            else
            {
                pnstg ptd = base.djvas();
                if (ptd == null || !ptd.Item.IsFile)
                {
                    archive.orqik(path, ucbaw.vmkfm, fotqu.mgtwu);
                }
            }
        }

        protected override long wpkzg(jzihk srcFsItem, jzihk dstFsItem, string srcFullPath, string dstFullPath, bool isKnownLevel)
        {
            try
            {
                // When isKnownLevel is set, the destination must already be a non-directory
                // ZipItem, and it goes through rhlsz with false before any data is added.
                if (isKnownLevel)
                {
                    ZipItem newItem = dstFsItem.Item as ZipItem;
                    if (newItem == null || newItem.IsDirectory)
                    {
                        throw new ZipException("Invalid item to compress.", ArchiveProblemType.InternalError);
                    }
                    archive.rhlsz(newItem, false);
                }
                // The progress template carries the byte and file counters from ucbaw, so ucbaw
                // must describe the current operation when this runs.
                return archive.dwjby(srcFullPath, dstFullPath, new ZipProgressChangedEventArgs(
                    ArchiveOperation.Add,
                    ArchiveOperationStep.FileDataBlockProcessed,
                    dstFullPath,
                    srcFullPath,
                    srcFsItem.Length,
                    srcFsItem.LastWriteTime,
                    0,
                    ucbaw.kxnxw,
                    ucbaw.uqfxt,
                    ucbaw.ottps,      // amount of data processed in uncompressed bytes
                    ucbaw.ooofk,      // total amount of data to process in the operation in uncompressed bytes
                    ucbaw.urhjl));
            }
            catch (UnauthorizedAccessException e)
            {
                // Access and I/O failures are rewrapped as zdfgy with the destination path; other
                // exceptions pass through.
                throw new zdfgy(okgsh.hbwtj("Cannot add file ('{0}'). " + e.Message, dstFullPath), e);
            }
            catch (System.IO.IOException e)
            {
                throw new zdfgy(okgsh.hbwtj("Cannot add file ('{0}'). " + e.Message, dstFullPath), e);
            }
        }

        protected override long wbron(jzihk srcFsItem, jzihk dstFsItem, string srcFullPath, string dstFullPath, long currentState, long dataSize)
        {
            // Appending always throws; archive items are only written whole by wpkzg.
            throw new ZipException("Appending data to archive items is not supported.", ArchiveProblemType.InternalError);
        }

        protected override long xcfat(jzihk srcFsItem, jzihk dstFsItem, string srcFullPath, string dstFullPath, bool isKnownLevel)
        {
            try
            {
                ZipItem item = srcFsItem.Item as ZipItem;
                if (item == null || item.IsDirectory)
                {
                    throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);
                }
                // A missing LastWriteTime becomes DateTime.MinValue in the progress template.
                return archive.kzuvp(item, dstFullPath, new ZipProgressChangedEventArgs(
                    ArchiveOperation.Extract,
                    ArchiveOperationStep.FileDataBlockProcessed,
                    srcFullPath,
                    dstFullPath,
                    item.Length,
                    item.LastWriteTime == null ? DateTime.MinValue : (DateTime)item.LastWriteTime,
                    0,
                    ucbaw.kxnxw,
                    ucbaw.uqfxt,
                    ucbaw.ottps,
                    ucbaw.ooofk,
                    ucbaw.urhjl));
            }
            catch (UnauthorizedAccessException e)
            {
                throw new zdfgy(okgsh.hbwtj("Cannot extract file ('{0}'). " + e.Message, srcFullPath), e);
            }
            catch (System.IO.IOException e)
            {
                throw new zdfgy(okgsh.hbwtj("Cannot extract file ('{0}'). " + e.Message, srcFullPath), e);
            }
            catch (ZipException e)
            {
                // Corruption, a wrong password or a failed CRC become zdfgy, the same as I/O
                // failures. Every other ZipException, including the internal error above, is
                // rethrown unchanged.
                if (e.ProblemType == ArchiveProblemType.CorruptedArchive ||
                    e.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData ||
                    e.ProblemType == ArchiveProblemType.CrcCheckFailed)
                {
                    throw new zdfgy(okgsh.hbwtj("Cannot extract file ('{0}'). " + e.Message, srcFullPath), e);
                }
                throw;
            }
        }


        protected override long dhfzx(jzihk srcFsItem, jzihk dstFsItem, string srcFullPath, string dstFullPath, long currentState, long dataSize)
        {
            throw new ZipException("Appending data from archive items is not supported.", ArchiveProblemType.InternalError);
        }

        protected override void vspyh(jzihk dstFsItem, string dstFullPath)
        {
            ZipItem item = dstFsItem.Item as ZipItem;
            if (item == null)
            {
                throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);
            }
            // The second argument to rhlsz is true only while the current action is Delete.
            archive.rhlsz(item, ucbaw.cuhzm == TransferAction.Delete);
        }

        protected override void pmklc(yzqze problem, jzihk srcFsItem, jzihk dstFsItem)
        {
            // Runs only when archive.kxdqa is set; otherwise problem keeps its existing oumjw and
            // cwbdl.
            if (archive.kxdqa)
            {
                long srcLength, dstLength;
                DateTime srcModified = DateTime.MinValue;
                DateTime dstModified = DateTime.MinValue;
                ZipException ze = problem.rdhyx as ZipException;

                if (srcFsItem == null)
                {
                    // A missing source or destination is reported with length -1 and
                    // DateTime.MinValue, so handlers can tell it apart from an empty file.
                    srcLength = -1;
                    srcModified = DateTime.MinValue;
                }
                else
                {
                    srcLength = srcFsItem.Length;
                    srcModified = srcFsItem.LastWriteTime == null ? DateTime.MinValue : (DateTime)srcFsItem.LastWriteTime;
                }
                if (dstFsItem == null)
                {
                    dstLength = -1;
                    dstModified = DateTime.MinValue;
                }
                else
                {
                    dstLength = dstFsItem.Length;
                    dstModified = dstFsItem.LastWriteTime == null ? DateTime.MinValue : (DateTime)dstFsItem.LastWriteTime;
                }

                ZipProblemDetectedEventArgs e = new ZipProblemDetectedEventArgs(
                    ze, problem,
                    ToArchiveOperation(ucbaw.cuhzm),
                    srcLength, srcModified,
                    dstLength, dstModified,
                    this.gooav ? this.icuec : gcvjy.unepv);
#pragma warning disable format
                archive.addzk<ZipProblemDetectedEventArgs>(archive.sipss, e);
#pragma warning restore format
                // The handler's chosen action and new name are copied back into problem, so the
                // engine acts on the event subscriber's decision.
                problem.oumjw = e.Action;
                problem.cwbdl = e.NewName;
            }
        }

        protected override void zxead(tnjoy state)
        {
            // The base handling always runs first. An event follows only when zrpbt is set and the
            // state is not fmxpn.
            base.zxead(state);
            if (archive.zrpbt && (state != tnjoy.fmxpn))
            {
                long totalProgress = 0;
                // totalProgress is archive.lqlxm only for jhesg, yhgqw and cmmij, and 0 for every
                // other state.
                switch (state)
                {
                    case tnjoy.jhesg:
                    case tnjoy.yhgqw:
                    case tnjoy.cmmij:
                        {
                            totalProgress = archive.lqlxm;
                            break;
                        }
                }
                // Reads ucbaw.Item.Length, so ucbaw.Item must be set whenever an event is raised.
                ZipProgressChangedEventArgs fc = new ZipProgressChangedEventArgs(
                        ToArchiveOperation(ucbaw.cuhzm),
                        state,
                        ucbaw.vgaqj,
                        ucbaw.vmkfm,
                        ucbaw.Item.Length,
                        ucbaw.Item.LastWriteTime == null ? DateTime.MinValue : (DateTime)ucbaw.Item.LastWriteTime,
                        totalProgress,
                        ucbaw.kxnxw,
                        ucbaw.uqfxt,
                        ucbaw.ottps,      // amount of data processed in uncompressed bytes
                        ucbaw.ooofk,      // total amount of data to process in the operation in uncompressed bytes
                        ucbaw.urhjl);
#pragma warning disable format
                archive.irbux<ZipProgressChangedEventArgs>(archive.tearl, fc);
#pragma warning restore format
            }
        }

        protected override object yrccy
        {
            get { return null; }
        }

        protected override bool itsnw
        {
            get { return false; }
        }

        protected override bool gdslc
        {
            get { return false; }
        }

        protected override bool rylai
        {
            get { return false; }
        }

        protected override void jzize(TraversingState state, neeme ustate)
        {
            // These three generic callbacks always throw; archive progress is reported by zxead
            // through archive events.
            throw new System.NotSupportedException();
        }

        protected override void lgzkf(TransferProgressState state, neeme ustate, long totalBytesProcessed, int totalFilesProcessed)
        {
            throw new System.NotSupportedException();
        }

        protected override void qndfp(DeleteProgressState state, neeme ustate)
        {
            throw new System.NotSupportedException();
        }

        #endregion
    }

    #endregion
}
