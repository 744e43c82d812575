/*
 * Adapts a ZipArchive to the generic traversal and transfer base class hvecm by overriding its
 * hooks: path normalization, item lookup, folder enumeration, per-file add, extract and delete,
 * exception building and event raising. The public entry points zmkjp, fwqwe, wpcze and zvesl each
 * turn their request into a TransferAction and hand it to the inherited mrmrk. The protected
 * overrides supply the ZIP-specific behaviour for those calls. Their shared state is the
 * zipArchive field plus the inherited jfdem, whose fields feed exception context and progress
 * arguments. Two static switches convert between ArchiveOperation and TransferAction in both
 * directions.
 */
using ZipProgressChangedEventArgs = gxmkg.tgaqz;
using ZipProblemDetectedEventArgs = gxmkg.qorzl;
using ohcxg = bovsh.ufprz;
using TransferProblemType = Rebex.IO.Compression.ArchiveProblemType;
using System;
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.IO.Tracking;

namespace idwzl
{
    /// <summary>
    /// A class that wraps IO.Compression.ZipArchive class instance and that 
    /// can traverse through it.
    /// </summary>
    /// <remarks>
    /// This class is internal and should be called by internal classes only.
    /// </remarks>
    internal class jrqzw : hvecm
    {
        /// <summary>
        /// The parent zip archive.
        /// </summary>
        private ZipArchive zipArchive;

        /// <summary>
        /// Initializes a new instance of the <see cref="jrqzw"/> class.
        /// </summary>
        /// <param name="archive">The parent archive.</param>
        public jrqzw(ZipArchive archive)
        {
            // Every override reads its options, paths, logging and event plumbing from this
            // archive, so it must not be null when any member below runs.
            zipArchive = archive;
        }

        //
        // property overrides
        //

        protected override Rebex.IO.ChecksumAlgorithm cbuyw
        {
            get { return Rebex.IO.ChecksumAlgorithm.CRC32; }
        }

        protected override bool gjkpy
        {
            get { return false; }
        }

        
        protected override bool hphnx
        {
            get { return true; }
        }

        protected override bool dquab
        {
            get { return false; }
        }

        protected override string tgcvm
        {
            get { return zipArchive.FilePath; }
        }

        protected override char ckqpe
        {
            get { return hlyiy.PlatformUtils.DirectorySeparatorChar; }
        }

        protected override char izaou
        {
            get { return hlyiy.PlatformUtils.AltDirectorySeparatorChar; }
        }

        protected override char[] cwkdx
        {
            // The same array is passed into problem events in snoyg while uploading; other actions
            // use hvecm.invalidFileNameChars instead.
            get { return zipArchive.Options.InvalidChars; }
        }

        protected override bool qkimp
        {
            get { return false; }
        }

        protected override bool dhzvk
        {
            get { return false; }
        }

        protected override bool ffmun
        {
            get { return false; }
        }

        //
        // protected method overrides 
        //

        protected override string cqmvg(string parentPath)
        {
            // The message is fixed and does not depend on parentPath.
            return "Cannot add the file that represents the ZIP archive itself.";
        }

        protected override string rlppt(string path)
        {
            // The path is normalized by the archive, then trailing characters found in aypmi are
            // stripped. For example, if aypmi holds '/', a normalized "dir/" becomes "dir".
            string ret = zipArchive.NormalizeArchivePath(path).TrimEnd(aypmi);
            // When trimming leaves nothing, as for a path made only of trailing aypmi characters,
            // the root is represented by the single ckqpe separator instead of an empty string.
            if (ret.Length == 0)
                return ((char)ckqpe).ToString();
            return ret;
        }

        protected override void ivvbz()
        {
            // Cancellation is decided by the archive, so the traversal stops through whatever
            // exception ThrowIfCanceled raises.
            zipArchive.ThrowIfCanceled();
        }

        protected override bool oynvp()
        {
            return true;
        }

        protected override Exception hqdgm(Exception arg)
        {
            // Only a cancellation carried as the inner ZipException is rewrapped in a fresh
            // ZipException; any other inner exception, a null argument or a missing inner
            // exception all yield null.
            if (arg == null) return null;
            var ex = arg.InnerException as ZipException;
            if (ex != null && ex.ProblemType == ArchiveProblemType.OperationCanceled)
            { 
                return new ZipException(ex);
            }
            return null;
        }

        protected override bool uvdxz(tbuhz local, tbuhz archived)
        {
            // Both sides must be non-directory items of the expected concrete types; anything else
            // is treated as an internal error rather than a mismatch.
            var li = local.Item as LocalItem;
            if (li == null || li.IsDirectory)
                throw new ZipException("Invalid local item to calculate a checksum.", 
                    ArchiveProblemType.InternalError);
            var zi = archived.Item as ZipItem;
            if (zi == null || zi.IsDirectory)
                throw new ZipException("Invalid zip item to calculate a checksum.", 
                    ArchiveProblemType.InternalError);

            try
            {
                // The value stored on the archive entry is compared with the checksum computed
                // from the local file, so this reads the whole local file.
                return (zi.vlfjh == li.CalculateChecksum());
            }
            catch (FileNotFoundException ex)
            {
                // A local file that has disappeared surfaces as eohoe naming local.Path, with the
                // original exception kept as the inner one.
                throw new eohoe(buqhy.hzwmp(
                    "Cannot calculate checksum of local file ('{0}').", 
                    local.Path), ex);
            }
        }

        protected override void mzqjx(string message, params object[] args)
        {
            // All messages go to the archive's log at Info level, with args formatted into
            // message.
            zipArchive.LogFormat(LogLevel.Info, message, args);
        }

        protected override tbuhz icmim(string path, bool follow, tbuhz baseItem)
        {
            // Link resolution always throws, whatever the arguments.
            throw new ZipException(
                "ResolveLink method not supported.", ArchiveProblemType.InternalError);
        }

        protected override tbuhz ckztf(string path, tbuhz baseItem)
        {
            // Returns null when the archive has no item at this path.
            var zi = zipArchive.FindItem(path, false);
            if (zi == null)
                return null;

            // With no base item, or when baseItem.aktoe is set, the found entry is wrapped as is,
            // keeping the caller's path string.
            if (baseItem == null || baseItem.aktoe)
                return new tbuhz(zi, zi.Name, path);

            var item = baseItem.Item as ZipItem;
            if (item == null)
                throw new ZipException("Invalid item.", ArchiveProblemType.InternalError);

            // Otherwise the item is returned only when the base item names the same entry,
            // compared by NormalizedPath; the wrapper holds the base item's ZipItem, not the one
            // just found.
            if (item.NormalizedPath == zi.NormalizedPath)
                return new tbuhz(item, item.Name, path);

            return null;
        }

        /// <summary>
        /// Enumerates items in a folder.
        /// </summary>
        /// <param name="pathContext">
        /// An object that holds common information about the folder being
        /// processed and that knows how to append a name to the current path.
        /// </param>
        /// <param name="enumerate">Whether to add the matching items of the folder;
        /// otherwise they are only counted.</param>
        /// <returns>The number of items in the folder.</returns>
        protected override int bkyjw(onyqm pathContext, bool enumerate)
        {
            // The items are fetched once and their count is returned whether or not they are
            // enumerated.
            ZipItemCollection items = zipArchive.GetDirectoryItems(pathContext.hmvdn);

            if (enumerate)
            {
                // jfdem is saved here and restored in finally because the loop overwrites it
                // through cbadh for each unsupported item; without the restore, later code would
                // see the last failed item's details.
                var saved = jfdem.uchud();

                try
                {
                    int i;
                    for (i = 0; i < items.Count; i++)
                    {
                        // check if we can read the contents
                        if (downloading && !items[i].Entry.zdzav(true))
                        {
                            // cannot unpack, issue exception

                            // preload error descriptions
                            string sourcePath = wgeaw(
                                pathContext.hmvdn, items[i].Name, true);
                            // Both paths are built before the error so the exception and problem
                            // event can name the item on each side.
                            string destPath = wgeaw(
                                pathContext.eoyoq, items[i].Name, false);

                            // load names and paths
                            jfdem.cbadh(items[i], sourcePath, destPath);

                            // The text only distinguishes this proprietary strong encryption from
                            // every other unsupported type, compression or encryption method.
                            string what = items[i].Entry.UsesPkwareStrongEncryption ?
                                "This file uses PKWARE's proprietary encryption algorithm." :
                                "Item type or compression method or encryption method is not supported.";

                            // cbadh has already run for this item, and mnfut reads jfdem.thyol and
                            // jfdem.fujga into the exception it builds, so that order must be
                            // kept.
                            var error = mnfut(
                                buqhy.nltqp(
                                "Item cannot be extracted ('{0}'): {1}",
                                sourcePath,
                                what),
                                null,
                                TransferProblemType.UnsupportedFeature);

                            ArchiveProblemActions allowed;
                            // The option fixes which reaction the problem handler may pick:
                            // ThrowException allows only throwing, SkipAll allows only skipping,
                            // and any other value is an internal error.
                            switch ((ArchiveUnsupportedFeatureExtractMode)zipArchive.Options.zngxl)
                            {
                                case ArchiveUnsupportedFeatureExtractMode.ThrowException:
                                    allowed = ArchiveProblemActions.ThrowException;
                                    break;
                                case ArchiveUnsupportedFeatureExtractMode.SkipAll:
                                    allowed = ArchiveProblemActions.Skip;
                                    break;
                                default:
                                    throw new ZipException("Invalid ArchiveUnsupportedFeatureExtractMode.", 
                                        ArchiveProblemType.InternalError);
                            }

                            var reaction = default(ArchiveProblemActions);

                            autqs(error, TransferProblemType.UnsupportedFeature, pathContext.Item, null, allowed, 
                                ArchiveProblemActions.Skip, ref reaction);
                            // Whatever the handler does short of throwing, the item is left out
                            // and never reaches alsax.
                            continue;
                        }

                        // is it known not to match the file set?

                        if (sghpa(items[i], true)
                            && !pathContext.vczbd.zbnhy(items[i].Path, ncknr, FileSetMatchMode.MatchFile))
                            continue;

                        // An item is left out only when sghpa reports true and the file set's
                        // zbnhy match fails; when sghpa is false the item is added without
                        // checking the pattern.
                        alsax(pathContext, createItem(items[i]));
                    }
                }
                finally
                {
                    jfdem = saved;
                }
            }

            // The count covers every item in the folder, including the unsupported and filtered
            // ones. For example, a folder of 5 entries with 2 skipped still returns 5.
            return items.Count;
        }

        /// <summary>
        /// Creates a TraversedItem structure that represents the given ZipItem.
        /// </summary>
        /// <param name="item">An item that represents the item.</param>
        /// <returns>The created structure.</returns>
        private tbuhz createItem(ZipItem item)
        {
            // The item's own Path is used for both the logical and the traversal path.
            return new tbuhz(item, item.Name, item.Path);
        }

        /// <summary>
        /// Converts ArchiveOperation to a TransferAction.
        /// </summary>
        private static TransferAction toTransferAction(ArchiveOperation op)
        {
            // This is the inverse of toArchiveOperation: Add maps to Uploading, Extract to
            // Downloading, Delete to Deleting and GetItems to Listing; any other value throws an
            // internal error.
            switch (op)
            {
                case ArchiveOperation.Add:
                    return TransferAction.Uploading;
                case ArchiveOperation.Extract:
                    return TransferAction.Downloading;
                case ArchiveOperation.Delete:
                    return TransferAction.Deleting;
                case ArchiveOperation.GetItems:
                    return TransferAction.Listing;
                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
        }

        private static ArchiveOperation toArchiveOperation(TransferAction action)
        {
            // Used when raising events, where the base class's current TransferAction in
            // jfdem.cnsrb has to be reported back as an ArchiveOperation.
            switch (action)
            {
                case TransferAction.Uploading:
                    return ArchiveOperation.Add;
                case TransferAction.Downloading:
                    return ArchiveOperation.Extract;
                case TransferAction.Deleting:
                    return ArchiveOperation.Delete;
                case TransferAction.Listing:
                    return ArchiveOperation.GetItems;
                default:
                    throw new ZipException("Invalid action.", ArchiveProblemType.InternalError);
            }
        }

        protected override string eqfas(TransferAction action)
        {
            // Only upload and download get archive wording; every other action uses its enum name,
            // so Deleting yields "Deleting".
            switch (action)
            {
                case TransferAction.Uploading:
                    return "Adding";
                case TransferAction.Downloading:
                    return "Extracting";
                default:
                    return action.ToString();
            }
        }

        //
        // public methods
        //

        /// <summary>
        /// Performs archive operation on a FileSet.
        /// </summary>
        /// <param name="op">An Archiveoperation to perform.</param>
        public void zmkjp(ArchiveOperation op, fiqaw fileSet, string destinationPath, 
            TransferMethod moveMethod, ActionOnExistingFiles overwriteAction)
        {
            // The operation is converted first, so an unknown ArchiveOperation throws before any
            // traversal starts; the last argument is null because no single item is targeted.
            mrmrk(toTransferAction(op), fileSet, destinationPath, moveMethod, 
                zipArchive.Options.uphsa, zipArchive.Options.swjdh, 
                overwriteAction, null);
        }

        /// <summary>
        /// Gets all ZipItem objects from a FileSet.
        /// </summary>
        public ZipItemCollection fwqwe(fiqaw fileSet, ArchiveItemTypes types)
        {
            // A listing pass with copy semantics and no destination fills the inherited zavmy
            // list, which the loop below reads.
            mrmrk(TransferAction.Listing, fileSet,
                null, TransferMethod.Copy, MoveMode.All,
                zipArchive.Options.swjdh, ActionOnExistingFiles.ThrowException, null);

            // The collection takes the same rkais option that rjwlq applies to
            // qjyfw.CaseSensitive.
            var ret = ZipItemCollection.Create(zipArchive.Options.rkais);

            // Walked from last to first; the resulting collection order depends on AddItem.
            for (int i = zavmy.Count - 1; i >= 0; --i)
            {
                var t = zavmy[i].Item;
                // Link entries contribute their lircw target instead of the link itself; anything
                // that is not a ZipItem at that point is an internal error.
                var zi = (t.IsLink ? t.lircw : t.Item) as ZipItem;
                if (zi == null)
                    throw new ZipException("A ZipItem expected.", ArchiveProblemType.InternalError);

                // Only entries whose xyzzk kind is included in types are added, so passing a
                // narrower types value filters the result.
                if (gxmkg.eroee.IncludesType(types, zi.xyzzk))
                    ret.AddItem(zi);
            }

            return ret;
        }

        //
        // internal methods
        //

        /// <summary>
        /// Deletes an individual ZipItem.
        /// </summary>
        public void wpcze(ZipItem item, fiqaw fileSet)
        {
            // A null item passes null through, so the delete covers only what fileSet selects.
            mrmrk(TransferAction.Deleting, fileSet,
                null, TransferMethod.Copy, MoveMode.All,
                zipArchive.Options.swjdh, ActionOnExistingFiles.ThrowException,
                (item == null) ? null : createItem(item));
        }

        /// <summary>
        /// Extracts an individual ZipItem to hard drive.
        /// </summary>
        public void zvesl(ZipItem item, string destPath, TraversalMode mode, ActionOnExistingFiles overwriteAction)
        {
            // For a directory, Path.Combine appends "." with the platform separator. For example,
            // "docs" becomes "docs/." or "docs\.", so the single-path set built below addresses
            // the directory's contents.
            var srcPath = (item.IsDirectory) ? Path.Combine(item.Path, ".") : item.Path;

            // A fresh rjwlq for just this path with the Extract operation replaces any caller file
            // set, and the item itself is passed as the target.
            mrmrk(TransferAction.Downloading, new rjwlq(zipArchive.Options, 
                srcPath, mode, ArchiveOperation.Extract),
                destPath, TransferMethod.Copy, MoveMode.All,
                zipArchive.Options.swjdh, overwriteAction,
                createItem(item));
        }

        protected override Exception iymiw(string message)
        {
            return new ZipException(message);
        }

        protected override Exception mrqrc(string message)
        {
            // Missing items are tagged ItemNotFound so callers can tell them apart from generic
            // failures.
            return new ZipException(message, ArchiveProblemType.ItemNotFound);
        }

        protected override Exception mnfut(string message, Exception innerException, TransferProblemType problemType)
        {
            // preserve problem type of the specific archive problems
            for (var ie = innerException; ie != null; ie = ie.InnerException)
            {
                // For example, an IOException wrapping a ZipException of type CrcCheckFailed
                // yields a new exception of type CrcCheckFailed instead of problemType. Any other
                // ZipException in the chain is passed over and the search goes deeper.
                var zex = ie as ZipException;
                if (zex == null) continue;

                switch (zex.ProblemType)
                {
                    case ArchiveProblemType.CorruptedArchive:
                    case ArchiveProblemType.CrcCheckFailed:
                    case ArchiveProblemType.IncorrectPasswordOrCorruptedData:
                        return new ZipException(
                            message,
                            innerException,
                            zex.ProblemType,
                            jfdem.thyol,
                            jfdem.fujga);
                }
            }

            // With no such archive problem in the chain, the caller's problemType is used; both
            // paths attach jfdem.thyol and jfdem.fujga.
            return new ZipException(
                message,
                innerException,
                problemType,
                jfdem.thyol,
                jfdem.fujga);
        }

        protected override void eidew(string path)
        {
            // en/disable empty directory creation according to the option

            if (zipArchive.Options.fodft)
            {
                zipArchive.ybhjy(path, jfdem.fujga, ohcxg.pinei);
            }
            else
            {
                // if the last item is not a file, create the empty directory anyway
                var last = oyjed();
                // With the option off, ybhjy still runs when oyjed returns nothing or an item that
                // is not a file.
                if (last == null || !last.Item.IsFile)
                    zipArchive.ybhjy(path, jfdem.fujga, ohcxg.pinei);
            }
        }

        protected override long hrjob(tbuhz src, tbuhz dst, string sourcePath, string destPath, bool overwriteExisting)
        {
            try
            {
                if (overwriteExisting)
                {
                    // Overwriting requires an existing non-directory ZipItem at the destination,
                    // and uwpup runs on it with false before tliik writes the new data.
                    var dstItem = dst.Item as ZipItem;
                    if (dstItem == null || dstItem.IsDirectory)
                        throw new ZipException("Invalid item to compress.", ArchiveProblemType.InternalError);

                    zipArchive.uwpup(dstItem, false);
                }

                
                // The progress template starts at 0 bytes with FileDataBlockProcessed. It lists
                // destPath before sourcePath, so the archive-side path comes first, as it does for
                // extraction. The returned long is whatever tliik reports.
                return zipArchive.tliik(
                    sourcePath,
                    destPath,
                    new ZipProgressChangedEventArgs(
                        ArchiveOperation.Add,
                        ArchiveOperationStep.FileDataBlockProcessed,
                        destPath,
                        sourcePath,
                        src.Length,
                        src.LastWriteTime,
                        0,
                        jfdem.hatsx,
                        jfdem.uxqlk,
                        jfdem.mlkfx,
                        jfdem.ixlkh,
                        jfdem.muhan));

            }
            catch (UnauthorizedAccessException ex)
            {
                // Access and I/O failures are reported as eohoe naming the archive path, with the
                // original message appended and the exception kept as inner.
                throw new eohoe(buqhy.hzwmp(
                    "Cannot add file ('{0}'). " + ex.Message, destPath), ex);
            }
            catch (IOException ex)
            {
                throw new eohoe(buqhy.hzwmp(
                    "Cannot add file ('{0}'). " + ex.Message, destPath), ex);
            }

        }
         
        protected override long heyio(tbuhz src, tbuhz dst, string sourcePath, string destPath, long srcStart, long dstStart)
        {
            // Appending to entries always throws, whatever the arguments.
            throw new ZipException("Appending data to archive items is not supported.", ArchiveProblemType.InternalError);
        }

        protected override long niknx(tbuhz src, tbuhz dst, string sourcePath, string destPath, bool overwriteExisting)
        {
            try
            {
                var zi = src.Item as ZipItem;
                if (zi == null || zi.IsDirectory)
                    throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);

                // Only non-directory ZipItems can be extracted, and a missing LastWriteTime is
                // reported as DateTime.MinValue in the progress template.
                return zipArchive.cxdss(zi, destPath,
                    new ZipProgressChangedEventArgs(
                        ArchiveOperation.Extract,
                        ArchiveOperationStep.FileDataBlockProcessed,
                        sourcePath,
                        destPath,
                        zi.Length,
                        zi.LastWriteTime ?? DateTime.MinValue,
                        0,
                        jfdem.hatsx,
                        jfdem.uxqlk,
                        jfdem.mlkfx,
                        jfdem.ixlkh,
                        jfdem.muhan));
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new eohoe(buqhy.hzwmp(
                    "Cannot extract file ('{0}'). " + ex.Message, sourcePath), ex);
            }
            catch (IOException ex)
            {
                throw new eohoe(buqhy.hzwmp(
                    "Cannot extract file ('{0}'). " + ex.Message, sourcePath), ex);
            }
            catch (ZipException ex)
            {
                // Only corrupted-archive, password and CRC problems are wrapped as eohoe with the
                // source path; every other ZipException is rethrown unchanged by the bare throw,
                // which keeps its stack trace.
                if (ex.ProblemType == ArchiveProblemType.CorruptedArchive ||
                    ex.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData ||
                    ex.ProblemType == ArchiveProblemType.CrcCheckFailed)
                {
                    throw new eohoe(buqhy.hzwmp(
                        "Cannot extract file ('{0}'). " + ex.Message, sourcePath), ex);
                }
                throw;
            }

        }

        protected override long vxckn(tbuhz src, tbuhz dst, string sourcePath, string destPath, long srcStart, long dstStart)
        {
            // Appending from entries always throws, whatever the arguments.
            throw new ZipException("Appending data from archive items is not supported.", ArchiveProblemType.InternalError);
        }

        protected override void kiiwd(tbuhz dst, string sourcePath)
        {
            var zi = dst.Item as ZipItem;
            if (zi == null)
                throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);

            // The second argument is true only when the current action is Deleting; hrjob passes
            // false when it replaces an entry.
            zipArchive.uwpup(zi, jfdem.cnsrb == TransferAction.Deleting);
        }

        protected override void snoyg(oplix args, tbuhz copiedItem, tbuhz conflictingItem)
        {
            // Without problem handlers nothing happens, and args keeps whatever reaction it
            // already holds.
            if (zipArchive.HasProblemHandlers)
            {
                // trigger the event

                long csize, dsize;
                var cdtime = System.DateTime.MinValue;
                var ddtime = System.DateTime.MinValue;
                var problemException = args.hyohe as ZipException;

                // A missing item is reported with size -1 and DateTime.MinValue, so handlers can
                // tell it apart from an empty file.
                if (copiedItem == null)
                {
                    csize = -1;
                    cdtime = DateTime.MinValue;
                }
                else
                {
                    csize = copiedItem.Length;
                    cdtime = copiedItem.LastWriteTime ?? DateTime.MinValue;
                }

                if (conflictingItem == null)
                {
                    dsize = -1;
                    ddtime = DateTime.MinValue;
                }
                else
                {
                    dsize = conflictingItem.Length;
                    ddtime = conflictingItem.LastWriteTime ?? DateTime.MinValue;
                }

                // Invalid characters come from the archive options while uploading, and from the
                // base class's default set for every other action.
                var ea = new ZipProblemDetectedEventArgs(
                    problemException,
                    args,
                    toArchiveOperation(jfdem.cnsrb),
                    csize,
                    cdtime,
                    dsize,
                    ddtime,
                    uploading ? cwkdx : hvecm.invalidFileNameChars);


                zipArchive.SendEvent(new Action<ZipProblemDetectedEventArgs>(zipArchive.OnProblemDetected), ea);

                // The handler's choices are copied back into args only after SendEvent returns, so
                // this must stay after the event call.
                args.xjqkp = ea.fsumn;
                args.kqybf = ea.pexog;
            }
        }

        protected override void meiwf(BatchOperationStep step)
        {
            // The base class handles the step first, and events are raised only when progress
            // handlers exist.
            base.meiwf(step);

            if (zipArchive.HasProgressHandlers)
            {
                // trigger the event
                if (step != BatchOperationStep.TransferCompleted)
                {
                    // Bytes transferred are reported only for the finished, deleted and failed
                    // file steps. For example, FileDataBlockProcessed reports 0 here;
                    // TransferCompleted raises no event at all.
                    long n = 0;
                    switch ((ArchiveOperationStep)step)
                    {
                        case ArchiveOperationStep.FileProcessed:
                        case ArchiveOperationStep.FileDeleted:
                        case ArchiveOperationStep.FileProcessingFailed:
                            n = zipArchive.BytesTransferred;
                            break;
                    }

                    // The step value is cast straight to ArchiveOperationStep, and size and time
                    // come from jfdem.Item, with a missing time reported as DateTime.MinValue.
                    var ea1 =
                        new ZipProgressChangedEventArgs(
                            toArchiveOperation(jfdem.cnsrb),
                            (ArchiveOperationStep)step,
                            jfdem.thyol,
                            jfdem.fujga,
                            jfdem.Item.Length,
                            jfdem.Item.LastWriteTime ?? DateTime.MinValue,
                            n,
                            jfdem.hatsx,
                            jfdem.uxqlk,
                            jfdem.mlkfx,
                            jfdem.ixlkh,
                            jfdem.muhan);

                    zipArchive.PostEvent(new Action<ZipProgressChangedEventArgs>(zipArchive.OnProgressChanged), ea1);
                }
            }

        }

        protected override object wblgs
        {
            // Always returns null.
            get { return null; }
        }

        protected override void xvhuo(TraversingState state, wsixu folderInfo)
        {
            // These three progress hooks always throw NotSupportedException; this class reports
            // progress through meiwf instead.
            throw new NotSupportedException();
        }

        protected override void sbyhg(TransferProgressState state, wsixu folderInfo, long currentFileBytesTransferred, int currentFileProgress)
        {
            throw new NotSupportedException();
        }

        protected override void ursrr(DeleteProgressState state, wsixu folderInfo)
        {
            throw new NotSupportedException();
        }

    }
}
