// Written from its callers (jrqzw here, 008 qfmpq, 034 qedcr; readable twins Rebex/IO/Compression/ZipBatchTransfer.cs
// and BatchTransfer.cs): the batch-transfer engine that walks a file set and adds, extracts, deletes or lists its items.
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO;
using Rebex.IO.Tracking;
using PlatformUtils = hlyiy.PlatformUtils;
using TransferProblemType = Rebex.IO.Compression.ArchiveProblemType;
using ArchiveProblemActions = Rebex.IO.Compression.ArchiveProblemActions;

namespace idwzl
{
    /// <summary>
    /// A problem with one item: the subclass wraps an I/O or protocol failure in it so that the
    /// engine hands it to the problem handler instead of aborting the whole batch.
    /// </summary>
    internal class eohoe : Exception
    {
        public eohoe(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public eohoe(Exception innerException)
            : base(innerException.Message, innerException)
        {
        }
    }

    /// <summary>
    /// An item met while traversing, under the name and path the batch uses for it.
    /// </summary>
    internal class tbuhz
    {
        private readonly FileSystemItem item;
        private readonly FileSystemItem link;
        private readonly string name;
        private readonly string path;

        public tbuhz(FileSystemItem item, string name, string path)
            : this(item, null, name, path)
        {
        }

        private tbuhz(FileSystemItem item, FileSystemItem link, string name, string path)
        {
            this.item = item;
            this.link = link;
            this.name = name;
            this.path = path;
        }

        /// <summary>
        /// A directory that is known by its path only (such as the root), without asking the
        /// other side for it.
        /// </summary>
        public static tbuhz hmvct(string path)
        {
            var root = new tbuhz(Rebex.IO.Internal.SimpleFileSystemItem.CreateDirectory(path, path), path, path);
            root.artificial = true;
            return root;
        }

        /// <summary>
        /// The item a followed link points to, keeping the link itself in lircw.
        /// </summary>
        internal tbuhz ulink(tbuhz target)
        {
            return new tbuhz(target.item, item, name, path) { artificial = target.artificial };
        }

        public FileSystemItem Item { get { return item; } }

        /// <summary>
        /// The link entry itself when a link was followed; otherwise the item.
        /// </summary>
        public FileSystemItem lircw { get { return link ?? item; } }

        public string Name { get { return name; } }

        public string Path { get { return path; } }

        /// <summary>
        /// True for an item made from a path only (hmvct).
        /// </summary>
        public bool aktoe { get { return artificial; } }

        private bool artificial;

        public bool IsFile { get { return item.IsFile; } }

        public bool IsDirectory { get { return item.IsDirectory; } }

        public bool IsLink { get { return link != null || item.IsLink; } }

        public long Length { get { return item.Length; } }

        public DateTime? LastWriteTime { get { return item.LastWriteTime; } }
    }

    /// <summary>
    /// An item of the batch with its source path, its target path and the file set it was found by.
    /// </summary>
    internal class onyqm
    {
        private readonly tbuhz item;
        private readonly string sourcePath;
        private string targetPath;
        private readonly fiqaw fileSet;
        internal readonly string relativePath;
        internal bool selected;
        internal bool traverse;

        public onyqm(tbuhz item, string sourcePath, string targetPath, fiqaw fileSet, string relativePath)
        {
            this.item = item;
            this.sourcePath = sourcePath;
            this.targetPath = targetPath;
            this.fileSet = fileSet;
            this.relativePath = relativePath;
        }

        public tbuhz Item { get { return item; } }

        /// <summary>The item's path on the source side.</summary>
        public string hmvdn { get { return sourcePath; } }

        /// <summary>The item's path on the target side (null when nothing is written).</summary>
        public string eoyoq { get { return targetPath; } internal set { targetPath = value; } }

        /// <summary>The file set the item was found by.</summary>
        public fiqaw vczbd { get { return fileSet; } }
    }

    /// <summary>
    /// The state of a batch: its action, the current item with its remote and local paths, and the
    /// counts of files and bytes.
    /// </summary>
    internal class wsixu
    {
        public TransferAction cnsrb;

        public FileSystemItem Item;

        /// <summary>The current item's path on the remote side (the archive).</summary>
        public string thyol;

        /// <summary>The current item's path on the local side.</summary>
        public string fujga;

        /// <summary>Files in the batch.</summary>
        public int hatsx;

        /// <summary>Files processed so far (transferred or skipped).</summary>
        public int uxqlk;

        /// <summary>Files skipped so far.</summary>
        public int mlkfx;

        /// <summary>Bytes of the files in the batch.</summary>
        public long ixlkh;

        /// <summary>Bytes processed so far.</summary>
        public long muhan;

        public wsixu(TransferAction action)
        {
            cnsrb = action;
        }

        public wsixu uchud()
        {
            return (wsixu)MemberwiseClone();
        }

        /// <summary>
        /// Makes the item current; an upload reads from the local side, every other action from
        /// the remote one.
        /// </summary>
        public void cbadh(FileSystemItem item, string sourcePath, string targetPath)
        {
            Item = item;
            if (cnsrb == TransferAction.Uploading)
            {
                fujga = sourcePath;
                thyol = targetPath;
            }
            else
            {
                thyol = sourcePath;
                fujga = targetPath;
            }
        }
    }

    /// <summary>
    /// A problem handed to the problem handler: the reaction it may pick from, the one picked and
    /// a new name for a renamed item.
    /// </summary>
    internal class oplix
    {
        private readonly Exception error;
        private readonly TransferProblemType problemType;
        private readonly ArchiveProblemActions possible;

        public oplix(Exception error, TransferProblemType problemType, ArchiveProblemActions reaction, ArchiveProblemActions possible)
        {
            this.error = error;
            this.problemType = problemType;
            this.possible = possible;
            xjqkp = reaction;
        }

        public Exception hyohe { get { return error; } }

        public TransferProblemType ProblemType { get { return problemType; } }

        /// <summary>The reaction (the default one until the handler picks another).</summary>
        public ArchiveProblemActions xjqkp;

        /// <summary>The reactions that may be picked.</summary>
        public ArchiveProblemActions nipop { get { return possible; } }

        /// <summary>The new name for the Rename reaction.</summary>
        public string kqybf;
    }

    /// <summary>
    /// The batch-transfer engine: the subclass gives access to the remote side (an archive, a
    /// server); the local side is the disk.
    /// </summary>
    internal abstract class hvecm
    {
        /// <summary>Characters a local file name cannot hold.</summary>
        internal static readonly char[] invalidFileNameChars = PlatformUtils.GetInvalidFileNameChars();

        private const ArchiveProblemActions ItemReactions = ArchiveProblemActions.Skip | ArchiveProblemActions.Retry |
            ArchiveProblemActions.Cancel | ArchiveProblemActions.ThrowException;

        private const ArchiveProblemActions ExistingReactions = ArchiveProblemActions.Skip | ArchiveProblemActions.Overwrite |
            ArchiveProblemActions.OverwriteIfOlder | ArchiveProblemActions.OverwriteIfDifferentSize |
            ArchiveProblemActions.OverwriteIfDifferentChecksum | ArchiveProblemActions.Rename | ArchiveProblemActions.Cancel |
            ArchiveProblemActions.ThrowException;

        protected wsixu jfdem = new wsixu(TransferAction.Listing);

        /// <summary>The items of the batch in traversal order (a directory before its content).</summary>
        protected readonly List<onyqm> zavmy = new List<onyqm>();

        private List<onyqm> found;
        private int current;
        private LinkProcessingMode linkMode;
        private char[] sourceSeparators;

        /// <summary>The separators of remote paths.</summary>
        protected char[] aypmi;

        /// <summary>The separators of the source side's paths.</summary>
        protected char[] ncknr;

        /// <summary>True while uploading (local to remote).</summary>
        protected bool uploading;

        /// <summary>True while downloading (remote to local).</summary>
        protected bool downloading;

        //
        // what the remote side gives
        //

        protected virtual Rebex.IO.ChecksumAlgorithm cbuyw { get { return Rebex.IO.ChecksumAlgorithm.CRC32; } }

        /// <summary>The target directory of an upload must exist before the batch.</summary>
        protected abstract bool gjkpy { get; }

        /// <summary>Remote items that are neither files nor directories count as files.</summary>
        protected virtual bool hphnx { get { return false; } }

        /// <summary>The remote side can resolve links (icmim).</summary>
        protected abstract bool dquab { get; }

        /// <summary>A local file that must not be uploaded (null for none).</summary>
        protected virtual string tgcvm { get { return null; } }

        protected abstract char ckqpe { get; }

        protected abstract char izaou { get; }

        /// <summary>Characters a remote name cannot hold.</summary>
        protected abstract char[] cwkdx { get; }

        protected abstract object wblgs { get; }

        protected abstract bool qkimp { get; }

        protected abstract bool dhzvk { get; }

        protected abstract bool ffmun { get; }

        protected virtual string cqmvg(string path)
        {
            return buqhy.hzwmp("Cannot process the file ('{0}').", path);
        }

        /// <summary>Normalizes a remote path to its full form.</summary>
        protected abstract string rlppt(string path);

        /// <summary>Throws when the operation was canceled.</summary>
        protected abstract void ivvbz();

        /// <summary>Whether the remote side can be used now.</summary>
        protected abstract bool oynvp();

        /// <summary>The exception that ends the batch for a failure that is a cancellation, or null.</summary>
        protected abstract Exception hqdgm(Exception error);

        /// <summary>Whether the local and the remote file have the same checksum.</summary>
        protected virtual bool uvdxz(tbuhz local, tbuhz remote)
        {
            throw iymiw("Checksums cannot be compared.");
        }

        protected virtual void mzqjx(string message, params object[] args)
        {
        }

        protected abstract tbuhz icmim(string path, bool failIfNotFound, tbuhz link);

        /// <summary>The remote item at a path (null if there is none or it is not the expected one).</summary>
        protected abstract tbuhz ckztf(string path, tbuhz expected);

        /// <summary>Hands each item of a remote directory to alsax; returns their number.</summary>
        protected abstract int bkyjw(onyqm directory, bool enumerate);

        protected abstract Exception iymiw(string message);

        protected virtual Exception mrqrc(string message)
        {
            return iymiw(message);
        }

        protected abstract Exception mnfut(string message, Exception innerException, TransferProblemType problemType);

        protected abstract void eidew(string path);

        protected abstract long hrjob(tbuhz source, tbuhz target, string sourcePath, string targetPath, bool overwrite);

        protected abstract long heyio(tbuhz source, tbuhz target, string sourcePath, string targetPath, long sourceOffset, long targetOffset);

        protected abstract long niknx(tbuhz source, tbuhz target, string sourcePath, string targetPath, bool overwrite);

        protected abstract long vxckn(tbuhz source, tbuhz target, string sourcePath, string targetPath, long sourceOffset, long targetOffset);

        protected abstract void kiiwd(tbuhz item, string path);

        /// <summary>Lets the handler pick a reaction to a problem (remote item first, then local).</summary>
        protected abstract void snoyg(oplix problem, tbuhz remote, tbuhz local);

        protected abstract void xvhuo(TraversingState state, wsixu info);

        protected abstract void sbyhg(TransferProgressState state, wsixu info, long bytesProcessed, int percentage);

        protected abstract void ursrr(DeleteProgressState state, wsixu info);

        protected virtual string eqfas(TransferAction action)
        {
            return action.ToString();
        }

        //
        // the batch
        //

        /// <summary>
        /// Runs a batch: the items of the file set are found, then transferred (uploaded to or
        /// downloaded from the remote side), deleted or only listed into zavmy.
        /// </summary>
        protected void mrmrk(TransferAction action, fiqaw fileSet, string targetPath, TransferMethod method,
            MoveMode moveMode, LinkProcessingMode linkProcessing, ActionOnExistingFiles existing, tbuhz expectedRoot)
        {
            if (!oynvp())
                throw iymiw("The object cannot be used now.");

            linkMode = linkProcessing;
            uploading = action == TransferAction.Uploading;
            downloading = action == TransferAction.Downloading;
            aypmi = ckqpe == izaou ? new char[] { ckqpe } : new char[] { ckqpe, izaou };
            sourceSeparators = uploading ? PlatformUtils.DirectorySeparators : aypmi;
            ncknr = sourceSeparators;
            jfdem = new wsixu(action);
            zavmy.Clear();

            // the root of the set on the source side
            string basePath = fileSet.BasePath ?? string.Empty;
            string sourceRoot;
            tbuhz root;
            if (uploading)
            {
                sourceRoot = Path.GetFullPath(basePath.Length == 0 ? "." : basePath);
                var local = new LocalItem(sourceRoot);
                root = local.Exists ? new tbuhz(local, local.Name, sourceRoot) : null;
            }
            else
            {
                sourceRoot = rlppt(basePath);
                root = ckztf(sourceRoot, expectedRoot);
                if (root == null && expectedRoot == null && sourceRoot.TrimEnd(aypmi).Length == 0)
                    root = tbuhz.hmvct(sourceRoot);
            }
            if (root == null)
                throw mrqrc(buqhy.hzwmp("Path not found ('{0}').", basePath));

            string target = null;
            if (targetPath != null)
                target = uploading ? rlppt(targetPath) : Path.GetFullPath(targetPath);
            if (uploading && gjkpy)
            {
                var dir = ckztf(target, null);
                if (dir == null || !dir.IsDirectory)
                    throw mrqrc(buqhy.hzwmp("Directory not found ('{0}').", target));
            }

            mzqjx("{0} '{1}'.", eqfas(action), sourceRoot);

            var start = new onyqm(root, sourceRoot, target, fileSet, string.Empty);
            jfdem.cbadh(root.Item, sourceRoot, target);
            meiwf(BatchOperationStep.HierarchyRetrievalStarted);
            try
            {
                if (root.IsDirectory)
                {
                    // A directory named without a trailing separator is itself recreated under the target.
                    if (fileSet.iOverwriteSubdirectory && !root.aktoe)
                    {
                        start.eoyoq = wgeaw(target, root.Name, false);
                        Add(start);
                    }
                    Traverse(start);
                }
                else
                {
                    start.eoyoq = wgeaw(target, root.Name, false);
                    Add(start);
                }
            }
            catch
            {
                meiwf(BatchOperationStep.HierarchyRetrievalFailed);
                throw;
            }
            meiwf(BatchOperationStep.HierarchyRetrieved);

            switch (action)
            {
                case TransferAction.Uploading:
                case TransferAction.Downloading:
                    for (current = 0; current < zavmy.Count; current++)
                    {
                        ivvbz();
                        var item = zavmy[current];
                        jfdem.cbadh(item.Item.Item, item.hmvdn, item.eoyoq);
                        if (item.Item.IsDirectory)
                            CreateDirectory(item);
                        else
                            TransferFile(item, method, existing);
                    }
                    if (method == TransferMethod.Move && moveMode == MoveMode.All)
                        RemoveMovedDirectories();
                    break;

                case TransferAction.Deleting:
                    for (current = zavmy.Count - 1; current >= 0; current--)
                    {
                        ivvbz();
                        DeleteItem(zavmy[current]);
                    }
                    break;
            }

            meiwf(BatchOperationStep.TransferCompleted);
        }

        /// <summary>
        /// The item of the batch that follows the one being processed (null at the end).
        /// </summary>
        protected onyqm oyjed()
        {
            int next = current + 1;
            return (next >= 0 && next < zavmy.Count) ? zavmy[next] : null;
        }

        /// <summary>
        /// Takes an item of a directory being read: it is added to the batch when the file set
        /// matches it, and a directory is read in turn when the set reaches into it.
        /// </summary>
        protected void alsax(onyqm parent, tbuhz item)
        {
            string relativePath = parent.relativePath.Length == 0 ? item.Name : parent.relativePath + sourceSeparators[0] + item.Name;
            var entry = new onyqm(item, wgeaw(parent.hmvdn, item.Name, true), wgeaw(parent.eoyoq, item.Name, false), parent.vczbd, relativePath);

            if (item.IsLink)
            {
                ArchiveProblemActions reaction = ArchiveProblemActions.FollowLink;
                if (linkMode == LinkProcessingMode.SkipLinks)
                    return;
                if (linkMode == LinkProcessingMode.ThrowExceptionOnLinks)
                {
                    var error = mnfut(buqhy.hzwmp("Link detected ('{0}').", entry.hmvdn), null, TransferProblemType.LinkDetected);
                    autqs(error, TransferProblemType.LinkDetected, item, null, ArchiveProblemActions.ThrowException, ArchiveProblemActions.Skip | ArchiveProblemActions.FollowLink, ref reaction);
                    if (reaction != ArchiveProblemActions.FollowLink)
                        return;
                }
                if (!uploading && dquab)
                {
                    var target = icmim(entry.hmvdn, true, item);
                    if (target == null)
                        return;
                    entry = new onyqm(item.ulink(target), entry.hmvdn, entry.eoyoq, entry.vczbd, relativePath);
                }
            }

            string matchPath = MatchPath(entry);
            if (entry.Item.IsDirectory)
            {
                entry.selected = entry.vczbd.zbnhy(matchPath, sourceSeparators, FileSetMatchMode.MatchDirectory);
                entry.traverse = entry.vczbd.zbnhy(matchPath, sourceSeparators, FileSetMatchMode.TraverseDirectory);
            }
            else if (sghpa(entry.Item.Item, !uploading))
            {
                entry.selected = entry.vczbd.zbnhy(matchPath, sourceSeparators, FileSetMatchMode.MatchFile);
            }
            else
            {
                mzqjx("Item of an unknown type skipped ('{0}').", entry.hmvdn);
            }

            if (entry.selected || entry.traverse)
                found.Add(entry);
        }

        /// <summary>
        /// Whether an item counts as a file: remote items of an unknown type do when hphnx says so.
        /// </summary>
        protected bool sghpa(FileSystemItem item, bool remote)
        {
            if (item.IsFile)
                return true;
            return remote && hphnx && !item.IsDirectory;
        }

        /// <summary>
        /// Joins a name to a path of the source side (source true) or the target side.
        /// </summary>
        protected string wgeaw(string path, string name, bool source)
        {
            if (path == null)
                return null;
            if (path.Length == 0)
                return name;

            bool remote = source ? !uploading : uploading;
            char[] separators = remote ? aypmi : PlatformUtils.DirectorySeparators;
            if (Array.IndexOf(separators, path[path.Length - 1]) >= 0)
                return path + name;
            return path + (remote ? ckqpe : PlatformUtils.DirectorySeparatorChar) + name;
        }

        /// <summary>
        /// Hands a problem to the problem handler, starting from the given reaction; throws the
        /// error when the reaction is ThrowException, and cancels the batch for Cancel.
        /// </summary>
        protected void autqs(Exception error, TransferProblemType problemType, tbuhz item, tbuhz other,
            ArchiveProblemActions initial, ArchiveProblemActions possible, ref ArchiveProblemActions reaction)
        {
            var problem = new oplix(error, problemType, initial, possible | initial);
            if (uploading)
                snoyg(problem, other, item);
            else
                snoyg(problem, item, other);

            reaction = problem.xjqkp;
            newName = problem.kqybf;
            mzqjx("Problem ({0}): {1} Reaction: {2}.", problemType, error.Message, reaction);

            if (reaction == ArchiveProblemActions.ThrowException)
                throw error;
            if (reaction == ArchiveProblemActions.Cancel)
                throw mnfut("Operation was canceled.", error, TransferProblemType.OperationCanceled);
        }

        private string newName;

        /// <summary>
        /// Raises the generic traversal, transfer and delete progress of a step where handlers
        /// are attached.
        /// </summary>
        protected virtual void meiwf(BatchOperationStep step)
        {
            if (qkimp)
            {
                switch (step)
                {
                    case BatchOperationStep.HierarchyRetrievalStarted: xvhuo(TraversingState.HierarchyRetrieving, jfdem); break;
                    case BatchOperationStep.HierarchyRetrieved: xvhuo(TraversingState.HierarchyRetrieved, jfdem); break;
                    case BatchOperationStep.DirectoryRetrievalStarted: xvhuo(TraversingState.DirectoryRetrieving, jfdem); break;
                    case BatchOperationStep.DirectoryRetrieved: xvhuo(TraversingState.DirectoryRetrieved, jfdem); break;
                }
            }

            if (jfdem.cnsrb == TransferAction.Deleting)
            {
                if (!ffmun)
                    return;
                switch (step)
                {
                    case BatchOperationStep.FileProcessingStarted: ursrr(DeleteProgressState.FileDeleting, jfdem); break;
                    case BatchOperationStep.FileDeleted: ursrr(DeleteProgressState.FileDeleted, jfdem); break;
                    case BatchOperationStep.DirectoryProcessingStarted: ursrr(DeleteProgressState.DirectoryProcessing, jfdem); break;
                    case BatchOperationStep.DirectoryDeleted: ursrr(DeleteProgressState.DirectoryDeleted, jfdem); break;
                    case BatchOperationStep.TransferCompleted: ursrr(DeleteProgressState.DeleteCompleted, jfdem); break;
                }
            }
            else if (dhzvk && jfdem.cnsrb != TransferAction.Listing)
            {
                TransferProgressState state;
                switch (step)
                {
                    case BatchOperationStep.DirectoryProcessingStarted: state = TransferProgressState.DirectoryProcessing; break;
                    case BatchOperationStep.FileTransferStarting: state = TransferProgressState.FileTransferring; break;
                    case BatchOperationStep.FileTransferred: state = TransferProgressState.FileTransferred; break;
                    case BatchOperationStep.FileDataBlockProcessed: state = TransferProgressState.DataBlockProcessed; break;
                    case BatchOperationStep.TransferCompleted: state = TransferProgressState.TransferCompleted; break;
                    default: return;
                }
                int percentage = jfdem.ixlkh > 0 ? (int)(jfdem.muhan * 100 / jfdem.ixlkh) : 100;
                sbyhg(state, jfdem, jfdem.muhan, percentage);
            }
        }

        //
        // traversal
        //

        private void Add(onyqm entry)
        {
            zavmy.Add(entry);
            if (!entry.Item.IsDirectory)
            {
                jfdem.hatsx++;
                jfdem.ixlkh += entry.Item.Length;
            }
        }

        private string MatchPath(onyqm entry)
        {
            string basePath = entry.vczbd.BasePath ?? string.Empty;
            if (basePath.Length == 0)
                return entry.relativePath;
            return basePath.TrimEnd(sourceSeparators) + sourceSeparators[0] + entry.relativePath;
        }

        private void Traverse(onyqm directory)
        {
            List<onyqm> saved = found;
            List<onyqm> items = found = new List<onyqm>();
            try
            {
                jfdem.cbadh(directory.Item.Item, directory.hmvdn, directory.eoyoq);
                meiwf(BatchOperationStep.DirectoryRetrievalStarted);
                while (true)
                {
                    try
                    {
                        if (uploading)
                            ReadLocalDirectory(directory);
                        else
                            bkyjw(directory, true);
                        break;
                    }
                    catch (eohoe ex)
                    {
                        items.Clear();
                        if (!Retried(ex, TransferProblemType.CannotReadFromDirectory, BatchOperationStep.DirectoryRetrievalFailed, directory.Item))
                        {
                            meiwf(BatchOperationStep.DirectoryRetrievalSkipped);
                            return;
                        }
                    }
                }
                meiwf(BatchOperationStep.DirectoryRetrieved);
            }
            finally
            {
                found = saved;
            }

            foreach (var entry in items)
            {
                if (entry.selected)
                    Add(entry);
                if (entry.traverse)
                    Traverse(entry);
            }
        }

        private void ReadLocalDirectory(onyqm directory)
        {
            try
            {
                var local = new LocalItem(directory.hmvdn);
                // Files before subdirectories, so a directory's own entry is followed by its files.
                foreach (var file in local.GetFiles())
                    alsax(directory, new tbuhz(file, file.Name, wgeaw(directory.hmvdn, file.Name, true)));
                foreach (var dir in local.GetDirectories())
                    alsax(directory, new tbuhz(dir, dir.Name, wgeaw(directory.hmvdn, dir.Name, true)));
            }
            catch (IOException ex)
            {
                throw new eohoe(buqhy.hzwmp("Cannot read directory ('{0}'). " + ex.Message, directory.hmvdn), ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new eohoe(buqhy.hzwmp("Cannot read directory ('{0}'). " + ex.Message, directory.hmvdn), ex);
            }
        }

        //
        // processing
        //

        private tbuhz GetTarget(string path)
        {
            if (uploading)
                return ckztf(path, null);
            var local = new LocalItem(path);
            return local.Exists ? new tbuhz(local, local.Name, path) : null;
        }

        private void CreateDirectory(onyqm entry)
        {
            meiwf(BatchOperationStep.DirectoryProcessingStarted);
            while (true)
            {
                try
                {
                    if (uploading)
                    {
                        var existing = ckztf(entry.eoyoq, null);
                        if (existing == null)
                            eidew(entry.eoyoq);
                        else if (!existing.IsDirectory)
                            throw new eohoe(buqhy.hzwmp("Cannot create directory ('{0}'); a file of that name exists.", entry.eoyoq), null);
                    }
                    else
                    {
                        LocalCall(delegate { Directory.CreateDirectory(entry.eoyoq); }, "Cannot create directory ('{0}'). ", entry.eoyoq);
                    }
                    meiwf(BatchOperationStep.DirectoryCreated);
                    return;
                }
                catch (eohoe ex)
                {
                    if (!Retried(ex, TransferProblemType.CannotCreateDirectory, BatchOperationStep.DirectoryProcessingFailed, entry.Item))
                    {
                        meiwf(BatchOperationStep.DirectorySkipped);
                        return;
                    }
                }
            }
        }

        private void TransferFile(onyqm entry, TransferMethod method, ActionOnExistingFiles existing)
        {
            meiwf(BatchOperationStep.FileProcessingStarted);
            while (true)
            {
                try
                {
                    if (uploading && tgcvm != null && string.Equals(Path.GetFullPath(tgcvm), entry.hmvdn, StringComparison.Ordinal))
                        throw new eohoe(cqmvg(entry.hmvdn), null);

                    string targetPath = entry.eoyoq;
                    tbuhz target = GetTarget(targetPath);
                    bool overwrite = false;
                    bool resume = false;
                    if (target != null)
                    {
                        if (target.IsDirectory)
                            throw new eohoe(buqhy.hzwmp("Cannot overwrite a directory with a file ('{0}').", targetPath), null);

                        ArchiveProblemActions reaction;
                        newName = null;
                        switch (existing)
                        {
                            case ActionOnExistingFiles.SkipAll: reaction = ArchiveProblemActions.Skip; break;
                            case ActionOnExistingFiles.OverwriteAll: reaction = ArchiveProblemActions.Overwrite; break;
                            case ActionOnExistingFiles.OverwriteOlder: reaction = ArchiveProblemActions.OverwriteIfOlder; break;
                            case ActionOnExistingFiles.OverwriteDifferentSize: reaction = ArchiveProblemActions.OverwriteIfDifferentSize; break;
                            case ActionOnExistingFiles.OverwriteDifferentChecksum: reaction = ArchiveProblemActions.OverwriteIfDifferentChecksum; break;
                            case ActionOnExistingFiles.Rename: reaction = ArchiveProblemActions.Rename; break;
                            case ActionOnExistingFiles.ResumeIfPossible: reaction = 0; resume = target.Length < entry.Item.Length; break;
                            default:
                                reaction = default(ArchiveProblemActions);
                                var error = mnfut(buqhy.hzwmp("File already exists ('{0}').", targetPath), null, TransferProblemType.FileExists);
                                autqs(error, TransferProblemType.FileExists, entry.Item, target, ArchiveProblemActions.ThrowException, ExistingReactions, ref reaction);
                                break;
                        }

                        tbuhz local = uploading ? entry.Item : target;
                        tbuhz remote = uploading ? target : entry.Item;
                        switch (reaction)
                        {
                            case 0:
                                overwrite = !resume;
                                break;
                            case ArchiveProblemActions.Skip:
                                Skipped();
                                return;
                            case ArchiveProblemActions.Overwrite:
                                overwrite = true;
                                break;
                            case ArchiveProblemActions.OverwriteIfOlder:
                                if (!(entry.Item.LastWriteTime > target.LastWriteTime)) { Skipped(); return; }
                                overwrite = true;
                                break;
                            case ArchiveProblemActions.OverwriteIfDifferentSize:
                                if (entry.Item.Length == target.Length) { Skipped(); return; }
                                overwrite = true;
                                break;
                            case ArchiveProblemActions.OverwriteIfDifferentChecksum:
                                mzqjx("Comparing {0} checksums ('{1}').", cbuyw, targetPath);
                                if (uvdxz(local, remote)) { Skipped(); return; }
                                overwrite = true;
                                break;
                            case ArchiveProblemActions.Rename:
                                targetPath = Rename(targetPath, newName);
                                target = null;
                                break;
                            default:
                                throw iymiw(buqhy.hzwmp("Unsupported reaction ({0}).", reaction));
                        }
                    }

                    meiwf(BatchOperationStep.FileTransferStarting);
                    long bytes;
                    if (uploading)
                    {
                        bytes = resume
                            ? heyio(entry.Item, target, entry.hmvdn, targetPath, target.Length, target.Length)
                            : hrjob(entry.Item, target, entry.hmvdn, targetPath, overwrite);
                    }
                    else
                    {
                        string directory = Path.GetDirectoryName(targetPath);
                        if (!string.IsNullOrEmpty(directory))
                            LocalCall(delegate { Directory.CreateDirectory(directory); }, "Cannot create directory ('{0}'). ", directory);
                        bytes = resume
                            ? vxckn(entry.Item, target, entry.hmvdn, targetPath, target.Length, target.Length)
                            : niknx(entry.Item, target, entry.hmvdn, targetPath, overwrite);
                    }
                    jfdem.muhan += bytes;

                    if (method == TransferMethod.Move)
                    {
                        if (uploading)
                            LocalCall(delegate { File.Delete(entry.hmvdn); }, "Cannot delete file ('{0}'). ", entry.hmvdn);
                        else
                            kiiwd(entry.Item, entry.hmvdn);
                    }

                    jfdem.uxqlk++;
                    meiwf(BatchOperationStep.FileTransferred);
                    return;
                }
                catch (eohoe ex)
                {
                    if (!Retried(ex, TransferProblemType.CannotProcessFile, BatchOperationStep.FileProcessingFailed, entry.Item))
                    {
                        Skipped();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// An item's operation failed: the failed step is reported and the problem handler asked;
        /// true when it asks for a retry (an abort is thrown).
        /// </summary>
        private bool Retried(eohoe ex, TransferProblemType type, BatchOperationStep failedStep, tbuhz item)
        {
            var abort = hqdgm(ex);
            if (abort != null)
                throw abort;
            meiwf(failedStep);
            var reaction = default(ArchiveProblemActions);
            autqs(mnfut(ex.Message, ex, type), type, item, null, ArchiveProblemActions.ThrowException, ItemReactions, ref reaction);
            return reaction == ArchiveProblemActions.Retry;
        }

        private void Skipped()
        {
            jfdem.uxqlk++;
            jfdem.mlkfx++;
            meiwf(BatchOperationStep.FileSkipped);
        }

        /// <summary>
        /// The target path under the new name given by the problem handler, or under the first
        /// free name "name (n).ext" beside it.
        /// </summary>
        private string Rename(string targetPath, string name)
        {
            char[] separators = uploading ? aypmi : PlatformUtils.DirectorySeparators;
            int slash = targetPath.LastIndexOfAny(separators);
            string directory = slash >= 0 ? targetPath.Substring(0, slash + 1) : string.Empty;
            if (!string.IsNullOrEmpty(name))
                return directory + name;

            string file = targetPath.Substring(slash + 1);
            string extension = Path.GetExtension(file);
            string stem = file.Substring(0, file.Length - extension.Length);
            for (int n = 1; ; n++)
            {
                string candidate = directory + stem + " (" + n + ")" + extension;
                if (GetTarget(candidate) == null)
                    return candidate;
            }
        }

        private void DeleteItem(onyqm entry)
        {
            jfdem.cbadh(entry.Item.Item, entry.hmvdn, null);
            bool file = !entry.Item.IsDirectory;
            meiwf(file ? BatchOperationStep.FileProcessingStarted : BatchOperationStep.DirectoryProcessingStarted);
            while (true)
            {
                try
                {
                    kiiwd(entry.Item, entry.hmvdn);
                    if (file)
                        jfdem.uxqlk++;
                    meiwf(file ? BatchOperationStep.FileDeleted : BatchOperationStep.DirectoryDeleted);
                    return;
                }
                catch (eohoe ex)
                {
                    if (!Retried(ex, file ? TransferProblemType.CannotDeleteFile : TransferProblemType.CannotDeleteDirectory,
                        file ? BatchOperationStep.FileProcessingFailed : BatchOperationStep.DirectoryProcessingFailed, entry.Item))
                    {
                        if (file)
                            Skipped();
                        else
                            meiwf(BatchOperationStep.DirectorySkipped);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// After a move, the source directories that the move has emptied are removed, deepest first.
        /// </summary>
        private void RemoveMovedDirectories()
        {
            for (int i = zavmy.Count - 1; i >= 0; i--)
            {
                var entry = zavmy[i];
                if (!entry.Item.IsDirectory)
                    continue;
                try
                {
                    if (uploading)
                    {
                        if (Directory.Exists(entry.hmvdn) && Directory.GetFileSystemEntries(entry.hmvdn).Length == 0)
                            LocalCall(delegate { Directory.Delete(entry.hmvdn); }, "Cannot delete directory ('{0}'). ", entry.hmvdn);
                    }
                    else if (bkyjw(entry, false) == 0)
                    {
                        kiiwd(entry.Item, entry.hmvdn);
                    }
                }
                catch (eohoe ex)
                {
                    var abort = hqdgm(ex);
                    if (abort != null)
                        throw abort;
                    mzqjx("Directory not removed after the move ('{0}'): {1}", entry.hmvdn, ex.Message);
                }
            }
        }

        private static void LocalCall(Action call, string message, string path)
        {
            try
            {
                call();
            }
            catch (IOException ex)
            {
                throw new eohoe(buqhy.hzwmp(message + ex.Message, path), ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new eohoe(buqhy.hzwmp(message + ex.Message, path), ex);
            }
        }
    }
}
