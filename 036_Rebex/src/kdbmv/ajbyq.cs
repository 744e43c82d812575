/*
 * Adapts a ZipArchive to the generic transfer engine inherited from vlrga, so that adding,
 * extracting, deleting and listing archive items all run through one traversal routine. The public
 * methods pick a TransferAction (1 add, 2 extract, 3 delete, 4 list) and pass it with a source set
 * to the inherited nguew. The engine then calls back into the overrides here to list a directory
 * (wdrau), look up an item (mtxue), copy data in or out (cnxhb, wluqu), remove items (umevl),
 * create directories (kgqrq), compare CRCs (apuix) and raise problem and progress events (mcxct,
 * kxfkf). Those callbacks share the archive field and the inherited cmsix object, whose ltnms
 * holds the current action and whose clevl and ahsqp supply the source and target paths placed on
 * events and exceptions. I/O failures are rethrown as znpnz with the file path in the message, and
 * internal inconsistencies as ZipException with InternalError.
 */
using Rebex.IO;
using Rebex.IO.Compression;
using System;
using System.IO;

namespace kdbmv
{
    internal class ajbyq : vlrga
    {
        /// <summary>
        /// Set once by the constructor; every override reads its options from this archive and
        /// delegates the actual ZIP work to it.
        /// </summary>
        private Rebex.IO.Compression.ZipArchive archive;

        public ajbyq(Rebex.IO.Compression.ZipArchive zip)
        {
            this.archive = zip;
        }

        /// <summary>
        /// Converts the public operation with ToTransferAction, so Extract becomes action 2, and
        /// takes move and link modes from the archive options. The null last argument means no
        /// single item is singled out and the whole source set is processed. An unknown operation
        /// throws before any traversal starts.
        /// </summary>
        public void wucjb(
          Rebex.IO.Compression.ArchiveOperation operation,
          oacrk source,
          string targetPath,
          Rebex.IO.TransferMethod method,
          Rebex.IO.ActionOnExistingFiles actionOnExistingFiles)
        {
            this.nguew(ajbyq.ToTransferAction(operation), source, targetPath, method, this.archive.Options.MultiFileMoveMode, this.archive.Options.MultiFileLinkMode, actionOnExistingFiles, (mlhrh)null);
        }

        /// <summary>
        /// Runs a list-only traversal (action 4) with no target path or move mode, then builds the
        /// result from the entries left in fgffp. Link entries contribute their clhft object
        /// instead of their own Item, and any entry that does not yield a ZipItem aborts with
        /// InternalError. Only items for which pptsz.wwewk accepts the requested itemTypes are
        /// kept.
        /// </summary>
        public Rebex.IO.Compression.ZipItemCollection aubea(
          oacrk source,
          Rebex.IO.Compression.ArchiveItemTypes itemTypes)
        {
            this.nguew((Rebex.IO.TransferAction)4, source, (string)null, (Rebex.IO.TransferMethod)0, (Rebex.IO.MoveMode)0, this.archive.Options.MultiFileLinkMode, (Rebex.IO.ActionOnExistingFiles)0, (mlhrh)null);
            Rebex.IO.Compression.ZipItemCollection result = Rebex.IO.Compression.ZipItemCollection.yhwyv(this.archive.Options.totjr);
            // Walks fgffp from last to first, so the result holds the items in reverse of the
            // order fgffp has them.
            for (int index = this.fgffp.Count - 1; index >= 0; --index)
            {
                mlhrh entry = this.fgffp[index].Item;
                Rebex.IO.Compression.ZipItem zipItem = !entry.IsLink ? entry.Item as Rebex.IO.Compression.ZipItem : entry.clhft as Rebex.IO.Compression.ZipItem;
                if (zipItem == null)
                    throw new Rebex.IO.Compression.ZipException("A ZipItem expected.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
                if (pptsz.wwewk(itemTypes, zipItem.ItemType))
                    result.urcot(zipItem);
            }
            return result;
        }

        /// <summary>
        /// Delete traversal (action 3) over the given source set. When item is non-null it is
        /// wrapped by CreateItem and passed as the single item; when null, nguew receives null
        /// there, as in the other bulk calls.
        /// </summary>
        public void vwbxl(Rebex.IO.Compression.ZipItem item, oacrk source)
        {
            Rebex.IO.TransferAction transferAction = (Rebex.IO.TransferAction)3;
            oacrk oacrk = source;
            Rebex.IO.TransferMethod transferMethod = (Rebex.IO.TransferMethod)0;
            Rebex.IO.MoveMode moveMode = (Rebex.IO.MoveMode)0;
            Rebex.IO.LinkProcessingMode linkMode = this.archive.Options.MultiFileLinkMode;
            int actionOnExistingFiles = 0;
            mlhrh singleItem = item != null ? this.CreateItem(item) : (mlhrh)null;
            this.nguew(transferAction, oacrk, (string)null, transferMethod, moveMode, linkMode, (Rebex.IO.ActionOnExistingFiles)actionOnExistingFiles, singleItem);
        }

        /// <summary>
        /// Extracts one archive item to targetPath. The source set is a new xgevh built for Extract
        /// from the archive options, the item path and the traversal mode, and the item itself is
        /// also passed as the single item.
        /// </summary>
        public void brtxy(
          Rebex.IO.Compression.ZipItem item,
          string targetPath,
          Rebex.IO.TraversalMode traversalMode,
          Rebex.IO.ActionOnExistingFiles actionOnExistingFiles)
        {
            // A directory path gets "." appended by Path.Combine, so "docs" becomes "docs", the
            // platform separator and a dot; a file path is used unchanged.
            string str = item.IsDirectory ? Path.Combine(item.Path, ".") : item.Path;
            this.nguew((Rebex.IO.TransferAction)2, new oacrk((wtwab)new xgevh(this.archive.Options, str, traversalMode, Rebex.IO.Compression.ArchiveOperation.Extract, false)), targetPath, (Rebex.IO.TransferMethod)0, (Rebex.IO.MoveMode)0, this.archive.Options.MultiFileLinkMode, actionOnExistingFiles, this.CreateItem(item));
        }

        /// <summary>
        /// Wraps a ZipItem with its Name and its full in-archive Path, the shape the engine expects
        /// for every entry.
        /// </summary>
        private mlhrh CreateItem(Rebex.IO.Compression.ZipItem item)
        {
            return new mlhrh(item, item.Name, item.Path);
        }

        /// <summary>
        /// Must stay the exact inverse of ToArchiveOperation, because mcxct and kxfkf map
        /// cmsix.ltnms back to an ArchiveOperation for events; an unmapped value throws
        /// InternalError.
        /// </summary>
        private static Rebex.IO.TransferAction ToTransferAction(
          Rebex.IO.Compression.ArchiveOperation operation)
        {
            switch (operation)
            {
                case Rebex.IO.Compression.ArchiveOperation.Add:
                    return (Rebex.IO.TransferAction)1;
                case Rebex.IO.Compression.ArchiveOperation.Extract:
                    return (Rebex.IO.TransferAction)2;
                case Rebex.IO.Compression.ArchiveOperation.Delete:
                    return (Rebex.IO.TransferAction)3;
                case Rebex.IO.Compression.ArchiveOperation.GetItems:
                    return (Rebex.IO.TransferAction)4;
                default:
                    throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }
        }

        /// <summary>
        /// Reverse of ToTransferAction; any action other than 1 to 4 throws InternalError, which
        /// would surface from event raising during a transfer.
        /// </summary>
        private static Rebex.IO.Compression.ArchiveOperation ToArchiveOperation(
          Rebex.IO.TransferAction action)
        {
            switch (action)
            {
                case (Rebex.IO.TransferAction)1:
                    return Rebex.IO.Compression.ArchiveOperation.Add;
                case (Rebex.IO.TransferAction)2:
                    return Rebex.IO.Compression.ArchiveOperation.Extract;
                case (Rebex.IO.TransferAction)3:
                    return Rebex.IO.Compression.ArchiveOperation.Delete;
                case (Rebex.IO.TransferAction)4:
                    return Rebex.IO.Compression.ArchiveOperation.GetItems;
                default:
                    throw new Rebex.IO.Compression.ZipException("Invalid action.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }
        }

        protected override Rebex.IO.ChecksumAlgorithm uwzvo => (Rebex.IO.ChecksumAlgorithm)9;

        protected override bool knzou => false;

        protected override bool glmnk => true;

        protected override bool bftxs => false;

        protected override string lbbyo => this.archive.FilePath;

        /// <summary>
        /// Returns the same fixed message for any path, naming the archive file whose path lbbyo
        /// supplies.
        /// </summary>
        protected override string khhqh(string path) => "Cannot add the file that represents the ZIP archive itself.";

        /// <summary>
        /// Normalizes the path with archive.cyqdi and trims trailing lbvoy characters. If nothing
        /// remains, for example when cyqdi yields only a trailing separator that lbvoy contains,
        /// the single vsxqw character is returned instead of an empty string.
        /// </summary>
        protected override string poowx(string path)
        {
            string str = this.archive.cyqdi(path).TrimEnd(this.lbvoy);
            return str.Length != 0 ? str : this.vsxqw.ToString();
        }

        protected override void grqsv() => this.archive.javrb();

        /// <summary>
        /// Inspects only the direct InnerException: a ZipException there with OperationCanceled is
        /// rewrapped as a new ZipException; any other error, including null, gives null.
        /// </summary>
        protected override System.Exception bgemi(System.Exception error)
        {
            if (error != null && error.InnerException is Rebex.IO.Compression.ZipException innerException && innerException.ProblemType == Rebex.IO.Compression.ArchiveProblemType.OperationCanceled)
                return (System.Exception)new Rebex.IO.Compression.ZipException(innerException);
            return (System.Exception)null;
        }

        /// <summary>
        /// Both entries must be non-directory items of the right kind, else InternalError. The
        /// result is true when the CRC32 stored in the archive equals the CRC32 computed from the
        /// local file; a local file that has disappeared becomes a znpnz naming its path.
        /// </summary>
        protected override bool apuix(mlhrh localEntry, mlhrh zipEntry)
        {
            if (!(localEntry.Item is LocalItem localItem) || localItem.IsDirectory)
                throw new Rebex.IO.Compression.ZipException("Invalid local item to calculate a checksum.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            if (!(zipEntry.Item is Rebex.IO.Compression.ZipItem zipItem) || zipItem.IsDirectory)
                throw new Rebex.IO.Compression.ZipException("Invalid zip item to calculate a checksum.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            try
            {
                return zipItem.Crc32 == localItem.ComputeCrc32();
            }
            catch (FileNotFoundException ex)
            {
                throw new znpnz(svqax.pgisr("Cannot calculate checksum of local file ('{0}').", (object)localEntry.Path), (System.Exception)ex);
            }
        }

        /// <summary>
        /// Link resolution is not available for archive items; any call throws.
        /// </summary>
        protected override mlhrh bwehy(string path, bool flag, mlhrh entry) => throw new Rebex.IO.Compression.ZipException("ResolveLink method not supported.", Rebex.IO.Compression.ArchiveProblemType.InternalError);

        /// <summary>
        /// Looks up path in the archive (second argument false) and returns null when nothing is
        /// found. With no entry to compare, or when entry.rkzhd is set, the found item is wrapped
        /// under the requested path. Otherwise the entry's own ZipItem is returned only when its
        /// gcmhr equals that of the found item, and null when they differ.
        /// </summary>
        protected override mlhrh mtxue(string path, mlhrh entry)
        {
            Rebex.IO.Compression.ZipItem itemByPath = this.archive.eclyi(path, false);
            if (itemByPath == null)
                return (mlhrh)null;
            if (entry == null || entry.rkzhd)
                return new mlhrh((Rebex.IO.FileSystemItem)itemByPath, itemByPath.Name, path);
            if (!(entry.Item is Rebex.IO.Compression.ZipItem item))
                throw new Rebex.IO.Compression.ZipException("Invalid item.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            return item.gcmhr == itemByPath.gcmhr ? new mlhrh((Rebex.IO.FileSystemItem)item, item.Name, path) : (mlhrh)null;
        }

        /// <summary>
        /// Lists the items under directory.updgu. With countOnly the items are only counted. The
        /// returned count is items.Count, which also includes items skipped as unsupported or not
        /// matched by the file set.
        /// </summary>
        protected override int wdrau(jwlkq directory, bool countOnly)
        {
            Rebex.IO.Compression.ZipItemCollection items = this.archive.vrxqc(directory.updgu);
            if (!countOnly)
            {
                // The value from cmsix.grsmx() is assigned back to cmsix in the finally block, so
                // the per-item details given to cmsix.yzdpi while reporting an unsupported item do
                // not outlast the listing, even when an exception escapes.
                hssjz current = cmsix.grsmx();
                try
                {
                    for (int index = 0; index < items.Count; ++index)
                    {
                        // With paagc set, an item whose edpfu.ikpcj(true) is false is reported as
                        // a problem of type 15 and never queued. The reason text depends on
                        // edpfu.isqex.
                        if (this.paagc && !items[index].edpfu.ikpcj(true))
                        {
                            string sourcePath = this.mzzuq(directory.updgu, ((Rebex.IO.FileSystemItem)items[index]).Name, true);
                            string targetPath = this.mzzuq(directory.owdoq, ((Rebex.IO.FileSystemItem)items[index]).Name, false);
                            cmsix.yzdpi((Rebex.IO.FileSystemItem)items[index], sourcePath, targetPath);
                            string reason = !items[index].edpfu.isqex ? "Item type or compression method or encryption method is not supported." : "This file uses PKWARE's proprietary encryption algorithm.";
                            System.Exception innerException = this.pytks(svqax.yvpdy("Item cannot be extracted ('{0}'): {1}", (object)sourcePath, (object)reason), (System.Exception)null, (Rebex.IO.TransferProblemType)15);
                            gjufe doCancel;
                            // Cancel maps to gjufe 32768 and SkipAll to gjufe 1, passed to ftltd;
                            // any other mode throws InternalError rather than defaulting.
                            switch (this.archive.Options.UnsupportedFeatureExtractMode)
                            {
                                case Rebex.IO.Compression.ArchiveUnsupportedFeatureExtractMode.Cancel:
                                    doCancel = (gjufe)32768;
                                    break;
                                case Rebex.IO.Compression.ArchiveUnsupportedFeatureExtractMode.SkipAll:
                                    doCancel = (gjufe)1;
                                    break;
                                default:
                                    throw new Rebex.IO.Compression.ZipException("Invalid ArchiveUnsupportedFeatureExtractMode.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
                            }
                            this.ftltd(innerException, (Rebex.IO.TransferProblemType)15, directory.Item, (mlhrh)null, doCancel, (gjufe)1, out gjufe _);
                            // Continues to the next item so the unsupported one is not handed to
                            // wsdoi.
                            continue;
                        }
                        // An item is queued when ufsuu rejects it or when the directory's file set
                        // matches its path with match mode 1.
                        if (!this.ufsuu((Rebex.IO.FileSystemItem)items[index], true) || directory.gfjdp.wleek(items[index].Path, rfydx, (Rebex.IO.FileSetMatchMode)1))
                            this.wsdoi(directory, this.CreateItem(items[index]));
                    }
                }
                finally
                {
                    cmsix = current;
                }
            }
            return items.Count;
        }

        protected override char vsxqw => mnhgh.gxstk;

        protected override char qrwkv => mnhgh.jgapt;

        protected override char[] xskuh => this.archive.Options.mhrxo;

        protected override bool pmhwu() => true;

        protected override System.Exception jsbav(string message) => (System.Exception)new Rebex.IO.Compression.ZipException(message);

        protected override System.Exception cenrm(string message) => (System.Exception)new Rebex.IO.Compression.ZipException(message, Rebex.IO.Compression.ArchiveProblemType.ItemNotFound);

        /// <summary>
        /// Walks the whole InnerException chain. The first ZipException with problem type 102, 103
        /// or IncorrectPasswordOrCorruptedData supplies the problem type of the result; otherwise
        /// the caller's problemType is used. Either way the original innerException is kept, and
        /// cmsix.clevl and ahsqp are attached.
        /// </summary>
        protected override System.Exception pytks(System.String message, System.Exception innerException, Rebex.IO.TransferProblemType problemType)
        {
            System.Exception exception = innerException;
            while (exception != null)
            {
                if (exception is Rebex.IO.Compression.ZipException zipException)
                {
                    Rebex.IO.Compression.ArchiveProblemType zipProblemType = zipException.ProblemType;
                    if ((int)zipProblemType == 102 || (int)zipProblemType == 103 || zipProblemType == Rebex.IO.Compression.ArchiveProblemType.IncorrectPasswordOrCorruptedData)
                        return (System.Exception)new Rebex.IO.Compression.ZipException(message, innerException, zipException.ProblemType, cmsix.clevl, cmsix.ahsqp);
                }
                exception = exception.InnerException;
            }
            return (System.Exception)new Rebex.IO.Compression.ZipException(message, innerException, problemType, cmsix.clevl, cmsix.ahsqp);
        }

        /// <summary>
        /// With CreateDirectoryEntries off, nothing is created when rlxav() returns an entry whose
        /// Item is a file. In every other case the directory entry is added at path.
        /// </summary>
        protected override void kgqrq(string path)
        {
            if (!this.archive.Options.CreateDirectoryEntries)
            {
                jwlkq jwlkq = this.rlxav();
                if (jwlkq != null && ((Rebex.IO.FileSystemItem)jwlkq.Item).IsFile)
                    return;
            }
            this.archive.qfnzk(path, cmsix.ahsqp, qejvi.swcjq);
        }

        /// <summary>
        /// When overwriting, the existing target must be a ZipItem file, and it is removed with
        /// bzaks(existing, false) before the new data is added, so the archive never holds both.
        /// Returns what ozizm returns. Access and I/O failures become znpnz with the source path
        /// and the original message.
        /// </summary>
        protected override long cnxhb(mlhrh source, mlhrh target, string targetPath, string sourcePath, bool overwrite)
        {
            try
            {
                if (overwrite)
                {
                    if (!(target.Item is Rebex.IO.Compression.ZipItem existing) || existing.IsDirectory)
                        throw new Rebex.IO.Compression.ZipException("Invalid item to compress.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
                    this.archive.bzaks(existing, false);
                }
                return this.archive.ozizm(targetPath, sourcePath, new Rebex.IO.Compression.ZipProgressChangedEventArgs(Rebex.IO.Compression.ArchiveOperation.Add, Rebex.IO.Compression.ArchiveOperationStep.FileDataBlockProcessed, sourcePath, targetPath, ((FileSystemItem)source).Length, ((FileSystemItem)source).LastWriteTime ?? DateTime.MinValue, 0L, cmsix.bmaze, cmsix.vetzl, cmsix.uyumi, cmsix.oulch, cmsix.fwxbt));
            }
            catch (System.UnauthorizedAccessException ex)
            {
                throw new znpnz(svqax.pgisr("Cannot add file ('{0}'). " + ex.Message, (object)sourcePath), (System.Exception)ex);
            }
            catch (IOException ex)
            {
                throw new znpnz(svqax.pgisr("Cannot add file ('{0}'). " + ex.Message, (object)sourcePath), (System.Exception)ex);
            }
        }

        /// <summary>
        /// Appending into an archive item is unsupported; every call throws.
        /// </summary>
        protected override long xrlhu(
          mlhrh source,
          mlhrh target,
          string targetPath,
          string sourcePath,
          long offset,
          long length)
        {
            throw new Rebex.IO.Compression.ZipException("Appending data to archive items is not supported.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
        }

        /// <summary>
        /// The source must be a ZipItem file. The InternalError thrown otherwise is caught below
        /// and rethrown unchanged, since only CorruptedArchive, IncorrectPasswordOrCorruptedData
        /// and CrcCheckFailed are converted to znpnz; like access and I/O failures, those three
        /// name the source path.
        /// </summary>
        protected override long wluqu(
          mlhrh source,
          mlhrh target,
          string sourcePath,
          string targetPath,
          bool overwrite)
        {
            try
            {
                if (!(source.Item is Rebex.IO.Compression.ZipItem item) || item.IsDirectory)
                    throw new Rebex.IO.Compression.ZipException("Invalid item to extract.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
                return this.archive.jgzse(item, targetPath, new Rebex.IO.Compression.ZipProgressChangedEventArgs((Rebex.IO.Compression.ArchiveOperation)2, (Rebex.IO.Compression.ArchiveOperationStep)13, sourcePath, targetPath, item.Length, item.LastWriteTime ?? DateTime.MinValue, 0L, cmsix.bmaze, cmsix.vetzl, cmsix.uyumi, cmsix.oulch, cmsix.fwxbt));
            }
            catch (System.UnauthorizedAccessException ex)
            {
                throw new znpnz(svqax.pgisr("Cannot extract file ('{0}'). " + ex.Message, (object)sourcePath), (System.Exception)ex);
            }
            catch (IOException ex)
            {
                throw new znpnz(svqax.pgisr("Cannot extract file ('{0}'). " + ex.Message, (object)sourcePath), (System.Exception)ex);
            }
            catch (Rebex.IO.Compression.ZipException ex)
            {
                if (ex.ProblemType == Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive || ex.ProblemType == Rebex.IO.Compression.ArchiveProblemType.IncorrectPasswordOrCorruptedData || ex.ProblemType == Rebex.IO.Compression.ArchiveProblemType.CrcCheckFailed)
                    throw new znpnz(svqax.pgisr("Cannot extract file ('{0}'). " + ex.Message, (object)sourcePath), (System.Exception)ex);
                throw;
            }
        }

        /// <summary>
        /// Appending from an archive item is unsupported; every call throws.
        /// </summary>
        protected override long kqwtg(
          mlhrh source,
          mlhrh target,
          string sourcePath,
          string targetPath,
          long offset,
          long length)
        {
            throw new Rebex.IO.Compression.ZipException("Appending data from archive items is not supported.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
        }

        /// <summary>
        /// Removes the item from the archive. The second argument to bzaks is true only when the
        /// current action is 3, the value ToTransferAction gives for Delete.
        /// </summary>
        protected override void umevl(mlhrh entry, string path)
        {
            if (!(entry.Item is Rebex.IO.Compression.ZipItem zipItem))
                throw new Rebex.IO.Compression.ZipException("Invalid item to extract.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            this.archive.bzaks(zipItem, cmsix.ltnms == (Rebex.IO.TransferAction)3);
        }

        /// <summary>
        /// Does nothing while archive.ljtqc is set. A missing source or target gives length -1 and
        /// DateTime.MinValue, and an unset LastWriteTime also becomes MinValue. The event carries
        /// the problem's mneoe only when it is a ZipException, otherwise null.
        /// </summary>
        protected override void mcxct(
          uorju problem,
          mlhrh source,
          mlhrh target)
        {
            if (this.archive.ljtqc)
                return;
            long length1 = source != null ? ((FileSystemItem)source).Length : -1L;
            DateTime lastWriteTime1 = source == null ? DateTime.MinValue : (((FileSystemItem)source).LastWriteTime.HasValue ? ((FileSystemItem)source).LastWriteTime.Value : DateTime.MinValue);
            long length2;
            DateTime dateTime;
            if (target == null)
            {
                length2 = -1L;
                dateTime = DateTime.MinValue;
            }
            else
            {
                length2 = ((FileSystemItem)target).Length;
                dateTime = ((FileSystemItem)target).LastWriteTime.HasValue ? ((FileSystemItem)target).LastWriteTime.Value : DateTime.MinValue;
            }
            Rebex.IO.Compression.ZipException exception = problem.mneoe as Rebex.IO.Compression.ZipException;
            // The character set passed is xskuh when llzol is set, otherwise vlrga.dgonr.
            Rebex.IO.Compression.ZipProblemDetectedEventArgs e = new Rebex.IO.Compression.ZipProblemDetectedEventArgs(exception, problem, ajbyq.ToArchiveOperation(cmsix.ltnms), length1, lastWriteTime1, length2, dateTime, this.llzol ? this.xskuh : vlrga.dgonr);
            this.archive.ccnrv<Rebex.IO.Compression.ZipProblemDetectedEventArgs>(new Action<Rebex.IO.Compression.ZipProblemDetectedEventArgs>(this.archive.qhhnp), e);
            // Copied back only after the handler has run, so the Action and NewName the handler
            // chose decide how the engine continues with this problem.
            problem.hgxea = e.Action;
            problem.neuin = e.NewName;
        }

        /// <summary>
        /// The base handler always runs first. No event is raised when archive.pzufy is false or
        /// for step 20. The step is cast numerically to ArchiveOperationStep, so the two
        /// enumerations must share values.
        /// </summary>
        protected override void kxfkf(cmchy step)
        {
            base.kxfkf(step);
            if (!this.archive.pzufy || step == (cmchy)20)
                return;
            Rebex.IO.Compression.ArchiveOperationStep operationStep = (Rebex.IO.Compression.ArchiveOperationStep)step;
            long bytesTransfered = 0L;
            // Only FileProcessed, FileDeleted and FileProcessingFailed report archive.jnkpu as
            // bytes transferred; every other step reports 0.
            switch (operationStep)
            {
                case Rebex.IO.Compression.ArchiveOperationStep.FileProcessed:
                case Rebex.IO.Compression.ArchiveOperationStep.FileDeleted:
                case Rebex.IO.Compression.ArchiveOperationStep.FileProcessingFailed:
                    bytesTransfered = this.archive.jnkpu;
                    break;
            }
            Rebex.IO.Compression.ZipProgressChangedEventArgs e = new Rebex.IO.Compression.ZipProgressChangedEventArgs(ajbyq.ToArchiveOperation(cmsix.ltnms), operationStep, cmsix.clevl, cmsix.ahsqp, cmsix.Item.Length, cmsix.Item.LastWriteTime ?? DateTime.MinValue, bytesTransfered, cmsix.bmaze, cmsix.vetzl, cmsix.uyumi, cmsix.oulch, cmsix.fwxbt);
            this.archive.alnom<Rebex.IO.Compression.ZipProgressChangedEventArgs>(new Action<Rebex.IO.Compression.ZipProgressChangedEventArgs>(this.archive.wrscq), e);
        }

        protected override object naofa => (object)null;

        protected override bool rhabz => false;

        protected override bool fpflx => false;

        protected override bool vzeeu => false;

        /// <summary>
        /// acqeg, xvlpl and lolto throw NotSupportedException whatever state they receive.
        /// </summary>
        protected override void acqeg(object state) => throw new NotSupportedException();

        protected override void xvlpl(object state) => throw new NotSupportedException();

        protected override void lolto(object state) => throw new NotSupportedException();
    }
}
