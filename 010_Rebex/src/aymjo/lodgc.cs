/*
 * Adapts a provider held in zciji to the iaxgz interface. Each operation turns the path string
 * into a wqmsy value and resolves it to a ghsrh node, following nodes whose qidfh flag is set
 * through rnlak. It then lists, opens, creates, deletes, copies, moves or updates that node on the
 * provider. Opening a file goes through OpenNode, which picks a strategy by ktcge mode, and then
 * OpenContent, which yields the NodeContent a FileHandle reads, writes and seeks on; listing wraps
 * the filtered children in a DirectoryHandle. Provider exceptions are translated into vkudl
 * errors, and the lqxld flag decides whether content goes through in-memory buffers and is handed
 * back to the provider through zfyyp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace aymjo
{
    /// <summary>
    /// Holds no state besides the provider, the lqxld flag and ProviderInfo; each public operation
    /// resolves its path anew through zciji, so nothing is cached between calls.
    /// </summary>
    internal class lodgc : iaxgz
    {
        /// <summary>
        /// Message for general I/O failures; ThrowIoError pairs it with NoErrorCode, and
        /// OpenContent raises it as a FileSystemException when the access value is none of Read,
        /// Write or ReadWrite.
        /// </summary>
        private const string IoErrorMessage = "I/O error";
        private const int NoErrorCode = 0;

        /// <summary>
        /// Used by dncym when source and target convert to equal wqmsy values;
        /// InvalidPathPartMessage is formatted through yvbhm.qjjot with the kftdj of the offending
        /// path.
        /// </summary>
        private const string SamePathMessage = "Source path and target path should be different.";
        private const string InvalidPathPartMessage = "Part of the path {0} is invalid.";

        /// <summary>
        /// Public text that GetCanceledMessage substitutes for the provider's fixed cancellation
        /// message; any other cancellation message passes through unchanged.
        /// </summary>
        public const string kqyhp = "Operation not allowed.";

        /// <summary>
        /// -1 cast to NodeType; hmade passes it to tqxpu in place of a specific NodeType member
        /// when fetching children.
        /// </summary>
        private const NodeType AnyNodeType = (NodeType)(-1);

        #region Constructors
        /// <summary>
        /// A null provider is rejected at once. lqxld starts false, so by default OpenContent
        /// returns provider content unwrapped, and SetDelayedWriteContent and Flush skip zfyyp.
        /// ProviderInfo is filled from olfsk only when the provider is also a waxvl; otherwise it
        /// stays null.
        /// </summary>
        public lodgc(ejbpv vfsProvider)
        {
            if (vfsProvider is null)
            {
                throw new ArgumentNullException("vfsProvider");
            }
            zciji = vfsProvider;
            lqxld = false;

            waxvl adapter = vfsProvider as waxvl;
            if (!(adapter is null))
            {
                ProviderInfo = adapter.olfsk();
            }
        }
        #endregion

        #region Properties
        public ejbpv zciji { get; private set; }
        /// <summary>
        /// Read at the moment of use rather than captured, so changing it affects later opens,
        /// length updates and flushes, including flushes of handles that are already open.
        /// </summary>
        public bool lqxld { get; set; }
        private hhnbh ProviderInfo { get; set; }
        #endregion

        #region Helpers
        /// <summary>
        /// Keeps only the message; the original exception object is not passed to the CustomError
        /// vkudl.
        /// </summary>
        private static vkudl ToVfsException(FileSystemException exception)
        {
            return new vkudl(zuewr.CustomError, exception.Message);
        }
        /// <summary>
        /// Never returns normally: it throws an OperationCanceled vkudl carrying the message chosen
        /// by GetCanceledMessage.
        /// </summary>
        private void ThrowCanceled(FileSystemOperationCanceledException exception)
        {
            string str = GetCanceledMessage(exception);
            throw new vkudl(zuewr.OperationCanceled, str);
        }
        /// <summary>
        /// The comparison ignores case, so the provider's fixed text in any casing is replaced by
        /// kqyhp, while every other message is returned as it is.
        /// </summary>
        private static string GetCanceledMessage(FileSystemOperationCanceledException exception)
        {
            if (!exception.Message.Equals("VfsProvider operation canceled by the user.", StringComparison.OrdinalIgnoreCase))
            {
                return exception.Message;
            }
            return kqyhp;
        }
        /// <summary>
        /// The exception argument is ignored; the thrown VfsIsReadonly vkudl carries only its code.
        /// </summary>
        private static void ThrowReadOnly(Exception exception)
        {
            throw new vkudl(zuewr.VfsIsReadonly);
        }
        /// <summary>
        /// Only the literal "*" counts as match-all; masks such as "*.*" still go through
        /// hkvtd.twnvi in hmade.
        /// </summary>
        private bool IsMatchAllPattern(string pattern)
        {
            return "*".Equals(pattern, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Yields the NodeContent a FileHandle will use. Content already opened by OpenTruncated is
        /// reused; otherwise zciji.wokcz opens new content with parameters that xndsz.ggsrv builds
        /// from the access value. An access value outside Read, Write and ReadWrite raises a
        /// FileSystemException, which ruyvs turns into a CustomError vkudl through ToVfsException.
        /// </summary>
        private NodeContent OpenContent(OpenResult result, somoe access)
        {
            NodeContent previousContent = null;
            try
            {
                Stream stream;
                NodeContent content = result.Content;
                if (content != null)
                {
                    stream = result.Content.GetStream();
                }
                else if (access == somoe.Read || access == somoe.Write || access == somoe.ReadWrite)
                {
                    NodeContentParameters parameters = new NodeContentParameters(xndsz.ggsrv(access));
                    content = zciji.wokcz(result.Node, parameters);
                    stream = content.GetStream();
                }
                else
                {
                    throw new FileSystemException(IoErrorMessage);
                }
                // When lqxld is set, the caller gets immediate-write content over a stream the
                // adapter owns, and the provider content is disposed in the finally block when
                // its stream was replaced by a memory buffer.
                if (lqxld)
                {
                    // Example: opening a 10-byte file for ReadWrite copies all 10 bytes into the
                    // MemoryStream and rewinds it to 0, so reads start at the beginning and later
                    // writes change only the copy until it is handed back.
                    if (access == somoe.ReadWrite)
                    {
                        MemoryStream memoryStream = new MemoryStream();
                        stream.CopyTo(memoryStream);
                        memoryStream.Position = 0L;
                        stream = memoryStream;
                    }
                    // Write access starts from an empty buffer without reading the provider
                    // stream, so the handle sees length 0 whatever the file held.
                    if (access == somoe.Write)
                    {
                        stream = new MemoryStream();
                    }
                    // Read keeps the provider content's own stream inside the wrapper, so that
                    // content is not queued for disposal.
                    if (access != somoe.Read)
                    {
                        previousContent = content;
                    }
                    content = NodeContent.CreateImmediateWriteContent(stream);
                }
                return content;
            }
            finally
            {
                previousContent?.Dispose();
            }
        }
        /// <summary>
        /// Builds the godus that nzndc returns and that each DirectoryHandle entry holds. The kind
        /// (Directory when gvuww is set, File otherwise) comes from the resolved target, while the
        /// attributes (mapped through xndsz.smayk), the name gxlco, the length urvlq and the three
        /// times come from the node as found. A godus stored under the fixed key in target.svezz
        /// only has its hvbpt flag set for the duration of this call, and the finally block resets
        /// it; the returned value is a new godus.
        /// </summary>
        private static godus ToItemInfo(ghsrh node)
        {
            ghsrh target = node;
            if (node.qidfh)
            {
                target = ((dmqrs)node).rnlak();
            }
            object storedInfo;
            godus info = null;
            try
            {
                if (target.svezz.ewwyp("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", out storedInfo))
                {
                    info = storedInfo as godus;
                    info.hvbpt = true;
                }
                NodeTimeInfo timeInfo = node.rmved;
                // The godus constructor takes creation, last write, then last access time, while
                // NodeTimeInfo in UpdateTimes takes creation, last access, then last write; keep
                // each call's order when editing either.
                return new godus(target.gvuww ? ItemType.Directory : ItemType.File, xndsz.smayk(node.fjpyn.FileAttributes),
                    node.gxlco, node.urvlq, timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);
            }
            finally
            {
                if (info != null)
                {
                    info.hvbpt = false;
                }
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Lists a directory. An empty path throws ArgumentException, and a null or empty mask
        /// becomes "*". The path is resolved, followed through rnlak when qidfh is set, and must be
        /// an onxet, or PathNotFound is raised. Children of any NodeType are fetched, filtered on
        /// gxlco through hkvtd.twnvi unless the mask is match-all, and handed to a DirectoryHandle,
        /// which adds the "." and ".." entries.
        /// </summary>
        public override zmfow hmade(string path, string mask)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path");
            }
            string pattern = mask;
            if (string.IsNullOrEmpty(pattern))
            {
                pattern = "*";
            }
            DirectoryHandle handle = null;
            try
            {
                ghsrh node;
                onxet directory;
                IEnumerable<ghsrh> children;
                // The cjutz scope from jjjff covers only the tccpn lookup and is disposed even if
                // the lookup throws; the null-conditional dispose allows jjjff to return null.
                cjutz scope = cjutz.jjjff();
                try
                {
                    node = ((cukxo)zciji).tccpn((wqmsy)path);
                }
                finally
                {
                    scope?.Dispose();
                }
                if (node is null)
                {
                    ThrowNotFound();
                }
                // A node that does not resolve to an onxet, such as a file, is reported as not
                // found rather than as a wrong type.
                directory = (node.qidfh ? ((dmqrs)node).rnlak() : node) as onxet;
                if (directory is null)
                {
                    ThrowNotFound();
                }
                children = zciji.tqxpu<ghsrh>(directory, AnyNodeType);
                IEnumerable<ghsrh> filtered;
                if (!IsMatchAllPattern(pattern))
                {
                    filtered = hkvtd.twnvi<ghsrh>(children, n => n.gxlco, pattern);
                }
                else
                {
                    filtered = children;
                }
                handle = new DirectoryHandle(this, directory, filtered);
                return handle;
            }
            catch (vkudl)
            {
                throw;
            }
            catch (MissingNodeException)
            {
                ThrowNotFound();
            }
            catch (FileSystemOperationCanceledException exception)
            {
                ThrowCanceled(exception);
            }
            catch (FileSystemException exception2)
            {
                throw ToVfsException(exception2);
            }
            catch (Exception exception3)
            {
                ThrowIoError(exception3);
            }
            // Never reached at run time: every catch above ends in a helper that throws, but C#
            // does not treat those calls as ending the method, so a return is still required.
            return handle;
        }
        /// <summary>
        /// Opens a file handle. The mode and access pair is first passed to xsata. OpenNode then
        /// produces the node and possibly already-open content, and OpenContent settles the content
        /// before FileHandle takes ownership of it and disposes it on close. The path string is
        /// kept on the handle as OriginalFilePath.
        /// </summary>
        public override ssnce ruyvs(string path, ktcge mode, somoe access)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path");
            }
            xsata(mode, access);
            FileHandle handle = null;
            try
            {
                OpenResult result = OpenNode(path, mode, access);
                // Arguments are evaluated in order, so OpenContent runs before the FileHandle
                // constructor performs its null checks.
                handle = new FileHandle(this, result.Node, path,
                    OpenContent(result, access), access);
                return handle;
            }
            catch (vkudl)
            {
                throw;
            }
            catch (MissingNodeException)
            {
                ThrowNotFound();
            }
            catch (FileSystemIsReadOnlyException exception)
            {
                ThrowReadOnly(exception);
            }
            catch (FileSystemOperationCanceledException exception2)
            {
                ThrowCanceled(exception2);
            }
            catch (FileSystemException exception3)
            {
                throw ToVfsException(exception3);
            }
            catch (Exception exception4)
            {
                ThrowIoError(exception4);
            }
            return handle;
        }
        /// <summary>
        /// Creates a directory. dyvuy.zqroa supplies the parent onxet, jhxbe on the provider cast
        /// to tyaqu builds the new node from the path's flnsg, and ieclj attaches it. Only
        /// ArgumentException, read-only, cancellation and FileSystemException are translated here;
        /// other exceptions reach the caller unchanged.
        /// </summary>
        public override void luwwd(string path)
        {
            wqmsy directoryPath = (wqmsy)path;
            try
            {
                onxet parent = dyvuy.zqroa(zciji, directoryPath);
                onxet directory = ((tyaqu)zciji).jhxbe(directoryPath.flnsg, parent, new qgalv());
                zciji.ieclj(parent, directory);
            }
            catch (ArgumentException exception)
            {
                // A duplicate is recognised only by this message prefix, compared ignoring case;
                // any other ArgumentException is rethrown as it is.
                if (exception.Message.StartsWith("Node already exists.", StringComparison.OrdinalIgnoreCase))
                {
                    ThrowAlreadyExists();
                }
                throw;
            }
            catch (FileSystemIsReadOnlyException exception2)
            {
                ThrowReadOnly(exception2);
            }
            catch (FileSystemOperationCanceledException exception3)
            {
                ThrowCanceled(exception3);
            }
            catch (FileSystemException exception4)
            {
                throw ToVfsException(exception4);
            }
        }
        /// <summary>
        /// Removes a directory; DeleteNode reports a non-directory as not found and a directory
        /// with children as DirectoryNotEmpty.
        /// </summary>
        public override void ixaiq(string path)
        {
            DeleteNode(path, NodeType.Directory);
        }
        /// <summary>
        /// Removes a file; DeleteNode reports a directory at the path as not found through
        /// EnsureNodeType.
        /// </summary>
        public override void rwwpk(string path)
        {
            DeleteNode(path, NodeType.File);
        }
        /// <summary>
        /// Returns metadata for a path, or null when tccpn finds nothing; a MissingNodeException
        /// raises PathNotFound instead. ToItemInfo runs after the try, so exceptions it raises are
        /// not translated by these catch blocks.
        /// </summary>
        public override godus nzndc(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path");
            }
            ghsrh node = null;
            try
            {
                cjutz scope = cjutz.jjjff();
                try
                {
                    node = ((cukxo)zciji).tccpn((wqmsy)path);
                }
                finally
                {
                    scope?.Dispose();
                }
                if (node is null)
                {
                    return null;
                }
            }
            catch (vkudl)
            {
                throw;
            }
            catch (MissingNodeException)
            {
                ThrowNotFound();
            }
            catch (FileSystemOperationCanceledException exception)
            {
                ThrowCanceled(exception);
            }
            catch (FileSystemException exception2)
            {
                throw ToVfsException(exception2);
            }
            catch (Exception exception3)
            {
                ThrowIoError(exception3);
            }
            return ToItemInfo(node);
        }
        /// <summary>
        /// Applies a godus to an existing node: UpdateTimes runs first, then UpdateLength, and each
        /// does nothing unless its bits are set in wgann.
        /// </summary>
        public override void tiyiu(string path, godus info)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path");
            }
            try
            {
                ghsrh node = ((cukxo)zciji).tccpn((wqmsy)path);
                UpdateTimes(node, info);
                UpdateLength(node, info);
            }
            catch (MissingNodeException)
            {
                ThrowNotFound();
            }
            catch (FileSystemIsReadOnlyException exception)
            {
                ThrowReadOnly(exception);
            }
            catch (FileSystemOperationCanceledException exception2)
            {
                ThrowCanceled(exception2);
            }
            catch (FileSystemException exception3)
            {
                throw ToVfsException(exception3);
            }
            catch (Exception exception4)
            {
                ThrowIoError(exception4);
            }
        }
        /// <summary>
        /// Copies a single node. Both paths are required and must convert to different wqmsy
        /// values, the target must not exist, its parent must resolve to an onxet, and the source
        /// must exist with jlxur set. These checks run before the try, so their FileSystemException
        /// reaches the caller without ToVfsException; only CopyFile's errors are translated.
        /// </summary>
        public override void dncym(string sourcePath, string targetPath)
        {
            if (string.IsNullOrEmpty(sourcePath))
            {
                throw new ArgumentException("sourcePath");
            }
            if (string.IsNullOrEmpty(targetPath))
            {
                throw new ArgumentException("targetPath");
            }
            wqmsy source = (wqmsy)sourcePath;
            wqmsy target = (wqmsy)targetPath;
            if (source == target)
            {
                throw new FileSystemException(SamePathMessage);
            }
            string targetName = target.flnsg;
            wqmsy targetParentPath = target.czyhg;
            if (((cukxo)zciji).kkjze(target))
            {
                ThrowAlreadyExists();
            }
            onxet targetParent = ((cukxo)zciji).tccpn(targetParentPath) as onxet;
            if (targetParent is null)
            {
                throw new FileSystemException(yvbhm.qjjot(InvalidPathPartMessage, target.kftdj));
            }
            ghsrh sourceNode = ((cukxo)zciji).tccpn((wqmsy)sourcePath);
            if (sourceNode is null || !sourceNode.jlxur)
            {
                throw new FileSystemException(yvbhm.qjjot(InvalidPathPartMessage, source.kftdj));
            }
            try
            {
                CopyFile(targetName, targetParent, sourceNode);
            }
            catch (FileSystemIsReadOnlyException exception)
            {
                ThrowReadOnly(exception);
            }
            catch (FileSystemOperationCanceledException exception2)
            {
                ThrowCanceled(exception2);
            }
            catch (FileSystemException exception3)
            {
                throw ToVfsException(exception3);
            }
        }
        /// <summary>
        /// Moves or renames a node; the source must exist and the target must not. When hkvtd.pkivp
        /// yields the same string for both paths, compared ignoring case so "/A" and "/a" match,
        /// pvfqg renames the node in place. Otherwise pyftp moves it to the target's pkivp value,
        /// and pxpdx then renames it if the name still differs.
        /// </summary>
        public override void vysca(string sourcePath, string targetPath)
        {
            if (string.IsNullOrEmpty(sourcePath))
            {
                throw new ArgumentException("sourcePath");
            }
            if (string.IsNullOrEmpty(targetPath))
            {
                throw new ArgumentException("targetPath");
            }
            string source = sourcePath;
            string target = targetPath;
            if (!((cukxo)zciji).kkjze((wqmsy)sourcePath))
            {
                ThrowNotFound();
            }
            if (((cukxo)zciji).kkjze((wqmsy)target))
            {
                ThrowAlreadyExists();
            }
            string targetName = hkvtd.ohzir(target);
            string targetDirectory = hkvtd.pkivp(target);
            string sourceDirectory = hkvtd.pkivp(source);
            try
            {
                if (PathsEqual(targetDirectory, sourceDirectory))
                {
                    zciji.pvfqg((wqmsy)source, targetName);
                }
                else
                {
                    ghsrh sourceNode = cuplv.gcdls(((cukxo)zciji).tccpn((wqmsy)source));
                    ghsrh movedNode = zciji.pyftp(sourceNode, (wqmsy)targetDirectory);
                    // The name test ignores case, so a target name that differs from the moved
                    // node's name only in letter case is not passed to pxpdx.
                    if (!movedNode.gxlco.Equals(targetName, StringComparison.OrdinalIgnoreCase))
                    {
                        zciji.pxpdx(movedNode, targetName);
                    }
                }
            }
            catch (FileSystemIsReadOnlyException exception)
            {
                ThrowReadOnly(exception);
            }
            catch (FileSystemOperationCanceledException exception2)
            {
                ThrowCanceled(exception2);
            }
            catch (FileSystemException exception3)
            {
                throw ToVfsException(exception3);
            }
        }
        /// <summary>
        /// Reports path conventions: '/' as both separators, ':' as the volume separator, two false
        /// flags and no special characters. The last flag is true only when
        /// NodePath.AllowBackslashInFileName is true and zciji.hmkbv.arpdr is set;
        /// allowCasingOfNames is 0 exactly in the first case.
        /// </summary>
        public override dwxmd tmiuu()
        {
            char directorySeparator = '/';
            char altDirectorySeparatorChar = '/';
            char volumeSeparatorChar = ':';
            bool firstFlag = false;
            bool secondFlag = false;
            char[] specialChars = new char[0];
            int allowCasingOfNames;
            if (NodePath.AllowBackslashInFileName)
            {
                allowCasingOfNames = 0;
            }
            else
            {
                allowCasingOfNames = 1;
            }
            return new dwxmd(directorySeparator, altDirectorySeparatorChar, volumeSeparatorChar, firstFlag, secondFlag, specialChars, (allowCasingOfNames == 0 && zciji.hmkbv.arpdr));
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Creates an empty gkoqf child named name under parent and passes it through ieclj, then
        /// gives the result the source's bytes as read-only content. The result of ieclj is cast
        /// with as, so a non-rsthc result becomes null. The source stream is disposed in finally
        /// even if zfyyp throws.
        /// </summary>
        private void CopyFile(string name, onxet parent, ghsrh source)
        {
            rsthc target = new gkoqf(name, parent, null, null, null, null);
            target = zciji.ieclj(parent, target) as rsthc;
            Stream stream = zciji.wokcz(source, NodeContentParameters.ReadAccess).GetStream();
            try
            {
                zciji.zfyyp(target, NodeContent.CreateReadOnlyContent(stream));
            }
            finally
            {
                stream?.Dispose();
            }
        }
        /// <summary>
        /// Dispatches on mode. Only OpenExistingFile can return null, for a missing path, and
        /// CreateFile and OpenTruncated always build a result, so a null here means Open mode found
        /// nothing and PathNotFound is raised. An unknown mode raises a GeneralError.
        /// </summary>
        private OpenResult OpenNode(string path, ktcge mode, somoe access)
        {
            OpenResult result = null;
            switch (mode)
            {
                case ktcge.CreateNew:
                    result = CreateNewFile(path, mode, access);
                    break;
                case ktcge.Create:
                    result = CreateOrTruncateFile(path, mode, access);
                    break;
                case ktcge.Truncate:
                    result = TruncateFile(path, access);
                    break;
                case ktcge.Open:
                    result = OpenExistingFile(path, mode, access);
                    break;
                case ktcge.OpenOrCreate:
                    result = OpenOrCreateFile(path, mode, access);
                    break;
                default:
                    ThrowIoError(null);
                    break;
            }
            if (result == null)
            {
                ThrowNotFound();
            }
            return result;
        }
        /// <summary>
        /// Tries the existing file first; CreateNewFile runs only when the lookup returns null.
        /// </summary>
        private OpenResult OpenOrCreateFile(string path, ktcge mode, somoe access)
        {
            OpenResult result = OpenExistingFile(path, mode, access);
            if (result == null)
            {
                result = CreateNewFile(path, mode, access);
            }
            return result;
        }
        /// <summary>
        /// Resolves the path inside a cjutz scope as hmade does and follows qidfh nodes through
        /// rnlak. Returns null only for a missing path; a node that is not an rsthc still yields a
        /// result whose Node is null. Content stays null, so OpenContent opens it with the
        /// requested access.
        /// </summary>
        private OpenResult OpenExistingFile(string path, ktcge mode, somoe access)
        {
            ghsrh node;
            cjutz scope = cjutz.jjjff();
            try
            {
                node = ((cukxo)zciji).tccpn((wqmsy)path);
            }
            finally
            {
                scope?.Dispose();
            }
            if (node is null)
            {
                return null;
            }
            if (node.qidfh)
            {
                node = ((dmqrs)node).rnlak();
            }
            rsthc file = node as rsthc;
            return new OpenResult { Node = file, Content = null };
        }
        /// <summary>
        /// Truncate mode shares OpenTruncated with Create on an existing path.
        /// </summary>
        private OpenResult TruncateFile(string path, somoe access)
        {
            return OpenTruncated(path, access);
        }
        /// <summary>
        /// Example: Create on a missing path builds the file with CreateFile and opens no content
        /// yet; on an existing path OpenTruncated cuts the content to length 0.
        /// </summary>
        private OpenResult CreateOrTruncateFile(string path, ktcge mode, somoe access)
        {
            if (!((cukxo)zciji).kkjze((wqmsy)path))
            {
                return CreateFile(path);
            }
            return OpenTruncated(path, access);
        }
        /// <summary>
        /// Opens the resolved file's content with the parameters for the access value, sets its
        /// length to 0 through EnsureLength, and, when lqxld is on, hands it back as delayed-write
        /// content. The opened content is returned in OpenResult, so OpenContent reuses it instead
        /// of opening another.
        /// </summary>
        private OpenResult OpenTruncated(string path, somoe access)
        {
            ghsrh node = ((cukxo)zciji).tccpn((wqmsy)path);
            if (node.qidfh)
            {
                node = ((dmqrs)node).rnlak();
            }
            rsthc file = node as rsthc;
            // With Read access, zfyyp first gives the file the content from NodeContent.yfkkm, and
            // only then is the content opened.
            if (access == somoe.Read)
            {
                zciji.zfyyp(file, NodeContent.yfkkm());
            }
            NodeContent content = zciji.wokcz(node, new NodeContentParameters(xndsz.ggsrv(access)));
            Stream stream = content.GetStream();
            EnsureLength(stream, 0L);
            SetDelayedWriteContent(node, stream);
            return new OpenResult { Content = content, Node = file };
        }
        /// <summary>
        /// An existing path is reported as a GeneralError with the I/O message, not as
        /// AlreadyExists.
        /// </summary>
        private OpenResult CreateNewFile(string path, ktcge mode, somoe access)
        {
            if (((cukxo)zciji).kkjze((wqmsy)path))
            {
                ThrowIoError(null);
            }
            return CreateFile(path);
        }
        /// <summary>
        /// Splits the path with hkvtd.ohzir and hkvtd.pkivp and resolves the parent, following
        /// rnlak when qidfh is set. ceyij, called on the parent's mpmlb cast to tyaqu, builds the
        /// rsthc, and sxwix adds it; its result is cast back to rsthc. Content is left null for
        /// OpenContent.
        /// </summary>
        private OpenResult CreateFile(string path)
        {
            string name = hkvtd.ohzir(path);
            string parentPath = hkvtd.pkivp(path);
            ghsrh parentNode = ((cukxo)zciji).tccpn((wqmsy)parentPath);
            ghsrh parent = parentNode.qidfh ? ((dmqrs)parentNode).rnlak() : parentNode;
            rsthc file = ((tyaqu)parent.mpmlb).ceyij(name, parent as onxet, new qgalv());
            file = (rsthc)zciji.sxwix((wqmsy)parentPath, file);
            return new OpenResult { Node = file, Content = null };
        }
        /// <summary>
        /// Ordinal comparison that ignores case, with no culture rules.
        /// </summary>
        private static bool PathsEqual(string first, string second)
        {
            return first.Equals(second, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Runs only when bit 8 of wgann is set. The content is opened read-write, resized to
        /// info.cklqy, offered back as delayed-write content when lqxld is on, and disposed in
        /// finally whether or not those steps succeed.
        /// </summary>
        private void UpdateLength(ghsrh node, godus info)
        {
            if (!HasLengthChange(info))
            {
                return;
            }
            NodeContent content = zciji.wokcz(node, NodeContentParameters.ReadWriteAccess);
            try
            {
                Stream stream = content.GetStream();
                EnsureLength(stream, info.cklqy);
                SetDelayedWriteContent(node, stream);
            }
            finally
            {
                content?.Dispose();
            }
        }
        /// <summary>
        /// SetLength is skipped when the length already matches: a 0-byte stream asked for 0 is
        /// left alone, while a 10-byte stream asked for 4 is cut to 4. The same stream is returned.
        /// </summary>
        private Stream EnsureLength(Stream stream, long length)
        {
            if (stream.Length != length)
            {
                stream.SetLength(length);
            }
            return stream;
        }
        /// <summary>
        /// Does nothing unless lqxld is on; then the stream is passed to zfyyp wrapped by
        /// NodeContent.CreateDelayedWriteContent.
        /// </summary>
        private void SetDelayedWriteContent(ghsrh node, Stream stream)
        {
            if (lqxld)
            {
                zciji.zfyyp(node, NodeContent.CreateDelayedWriteContent(stream));
            }
        }
        /// <summary>
        /// Each time is taken from info only when its bit in wgann is set; otherwise it is kept
        /// from node.rmved. Example: wgann 48 (16 + 32) takes the creation and last-write times
        /// from info and keeps the node's last-access time.
        /// </summary>
        private void UpdateTimes(ghsrh node, godus info)
        {
            if (!HasTimeChanges(info))
            {
                return;
            }
            DateTime lastAccessTime =
                ((int)info.wgann & 64) == 64 ? info.oukyq : node.rmved.LastAccessTime;
            DateTime lastWriteTime =
                ((int)info.wgann & 32) == 32 ? info.zmsdf : node.rmved.LastWriteTime;
            DateTime creationTime;
            if (((int)info.wgann & 16) == 16)
            {
                creationTime = info.cwrux;
            }
            else
            {
                creationTime = node.rmved.CreationTime;
            }
            NodeTimeInfo nodeTimeInfo = new NodeTimeInfo(creationTime, lastAccessTime, lastWriteTime);
            zciji.vthza(node, nodeTimeInfo);
        }
        /// <summary>
        /// 112 is 16 + 32 + 64, the three time bits UpdateTimes tests; any one of them set counts
        /// as a change.
        /// </summary>
        private static bool HasTimeChanges(godus info)
        {
            return ((int)info.wgann & 112) > 0;
        }
        /// <summary>
        /// Bit 8 of wgann marks a requested length in info.cklqy; both UpdateLength and
        /// FileHandle.SetItemInfo test it.
        /// </summary>
        private bool HasLengthChange(godus info)
        {
            return ((int)info.wgann & 8) != 0;
        }
        /// <summary>
        /// Always throws a GeneralError with NoErrorCode and the I/O message, passing the given
        /// exception to the vkudl constructor; OpenNode and CreateNewFile pass null.
        /// </summary>
        private static void ThrowIoError(Exception exception)
        {
            throw new vkudl(zuewr.GeneralError, NoErrorCode, IoErrorMessage, exception);
        }
        /// <summary>
        /// Shared by ixaiq and rwwpk. The type and emptiness checks run before phbex, so a type
        /// mismatch or a directory with children leaves the node in place. The type test follows
        /// rnlak for qidfh nodes, but the emptiness test and the deletion use the node as found.
        /// </summary>
        private void DeleteNode(string path, NodeType type)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path");
            }
            try
            {
                ghsrh node = ((cukxo)zciji).tccpn((wqmsy)path);
                EnsureNodeType(node, type);
                EnsureDirectoryEmpty(node);
                zciji.phbex(node);
            }
            catch (vkudl)
            {
                throw;
            }
            catch (MissingNodeException)
            {
                ThrowNotFound();
            }
            catch (FileSystemIsReadOnlyException exception)
            {
                ThrowReadOnly(exception);
            }
            catch (FileSystemOperationCanceledException exception2)
            {
                ThrowCanceled(exception2);
            }
            catch (FileSystemException exception3)
            {
                throw ToVfsException(exception3);
            }
            catch (Exception exception4)
            {
                ThrowIoError(exception4);
            }
        }
        private void EnsureDirectoryEmpty(ghsrh node)
        {
            // gvuww gates the check, so a node without it skips vzyxt entirely; Any stops at the
            // first child.
            if (node.gvuww && node.vzyxt().Any())
            {
                throw new vkudl(zuewr.DirectoryNotEmpty);
            }
        }
        /// <summary>
        /// A wrong type is reported as PathNotFound, the same error as a missing path.
        /// </summary>
        private void EnsureNodeType(ghsrh node, NodeType type)
        {
            ghsrh target = node;
            if (node.qidfh)
            {
                target = ((dmqrs)node).rnlak();
            }
            if (target.eozae != type)
            {
                ThrowNotFound();
            }
        }
        /// <summary>
        /// Throws whatever iaxgz.jwnox returns for PathNotFound.
        /// </summary>
        private static void ThrowNotFound()
        {
            throw iaxgz.jwnox(zuewr.PathNotFound);
        }
        private void ThrowAlreadyExists()
        {
            throw new vkudl(zuewr.AlreadyExists);
        }
        #endregion

        #region Nested types
        /// <summary>
        /// Common base of both handles: it remembers the owning adapter and the node and makes
        /// trddv.agcap run OnClose once. The setters are private, so Owner and Node are fixed after
        /// construction.
        /// </summary>
        private abstract class HandleBase : trddv
        {
            private bool closed;
            private lodgc owner;
            private ghsrh node;

            protected lodgc Owner
            {
                get
                {
                    return owner;
                }
                private set
                {
                    owner = value;
                }
            }

            protected ghsrh Node
            {
                get
                {
                    return node;
                }
                private set
                {
                    node = value;
                }
            }

            protected abstract void OnClose(bool forceClose);

            protected HandleBase(lodgc owner, ghsrh node)
            {
                Owner = owner;
                Node = node;
                closed = false;
            }

            /// <summary>
            /// closed is set only after OnClose returns, so if OnClose throws, the handle stays
            /// open and a later call runs OnClose again; after a successful close, repeated calls
            /// do nothing.
            /// </summary>
            void trddv.agcap(bool forceClose)
            {
                if (closed)
                {
                    return;
                }
                OnClose(forceClose);
                closed = true;
            }

            /// <summary>
            /// Fails with ObjectDisposedException on a closed handle before any metadata is
            /// touched.
            /// </summary>
            void trddv.scslf(godus info)
            {
                EnsureNotClosed();
                SetItemInfo(info);
            }

            protected void EnsureNotClosed()
            {
                if (closed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }
            }

            /// <summary>
            /// Applies only the time bits through the owner's UpdateTimes; any exception, including
            /// a vkudl, is rewrapped as a GeneralError.
            /// </summary>
            protected virtual void SetItemInfo(godus info)
            {
                try
                {
                    Owner.UpdateTimes(Node, info);
                }
                catch (Exception exception)
                {
                    lodgc.ThrowIoError(exception);
                }
            }
        }

        /// <summary>
        /// Reads, writes and seeks on the NodeContent given at open and tracks whether anything was
        /// written, so close knows whether to flush.
        /// </summary>
        private class FileHandle : HandleBase, ssnce, trddv
        {
            private readonly somoe access;
            private bool modified;
            private string originalFilePath;
            private NodeContent content;

            public string OriginalFilePath
            {
                get
                {
                    return originalFilePath;
                }
                private set
                {
                    originalFilePath = value;
                }
            }

            public NodeContent Content
            {
                get
                {
                    return content;
                }
                private set
                {
                    content = value;
                }
            }

            /// <summary>
            /// The base constructor stores the owner and node before these checks run.
            /// </summary>
            public FileHandle(lodgc owner, rsthc fileNode, string originalFilePath, NodeContent content, somoe access) :
                 base(owner, fileNode)
            {
                if (fileNode is null)
                {
                    throw new ArgumentNullException("fileNode");
                }
                if (originalFilePath is null)
                {
                    throw new ArgumentNullException("originalFilePath");
                }
                if (content is null)
                {
                    throw new ArgumentNullException("content");
                }
                OriginalFilePath = originalFilePath;
                Content = content;
                modified = false;
                this.access = access;
            }

            /// <summary>
            /// Maps origin through xndsz.rkiqh and seeks the content's stream; failures other than
            /// FileSystemException become SeekFailed through iaxgz.zyxka.
            /// </summary>
            long ssnce.oibyu(smllf origin, long offset)
            {
                try
                {
                    SeekOrigin seekOrigin = xndsz.rkiqh(origin);
                    return Content.GetStream().Seek(offset, seekOrigin);
                }
                catch (FileSystemException exception)
                {
                    throw lodgc.ToVfsException(exception);
                }
                catch (Exception exception2)
                {
                    throw iaxgz.zyxka(zuewr.SeekFailed, exception2);
                }
            }

            /// <summary>
            /// mcfml.omnqz and jaozs.ukewy run before the try, so anything they throw is not
            /// translated into ReadFailed.
            /// </summary>
            int ssnce.fejqu(byte[] buffer, int offset, int count)
            {
                mcfml.omnqz(buffer, offset, count);
                jaozs.ukewy(access);
                try
                {
                    return Content.GetStream()
                        .Read(buffer, offset, count);
                }
                catch (FileSystemException exception)
                {
                    throw lodgc.ToVfsException(exception);
                }
                catch (Exception exception2)
                {
                    throw iaxgz.zyxka(zuewr.ReadFailed, exception2);
                }
            }

            /// <summary>
            /// MarkModified runs before Write, so even a write that throws leaves the handle
            /// marked, and close will Flush.
            /// </summary>
            void ssnce.ulsmg(byte[] buffer, int offset, int count)
            {
                mcfml.omnqz(buffer, offset, count);
                jaozs.tqpmx(access);
                try
                {
                    MarkModified();
                    Content.GetStream().Write(buffer, offset, count);
                }
                catch (FileSystemIsReadOnlyException exception)
                {
                    lodgc.ThrowReadOnly(exception);
                }
                catch (FileSystemException exception2)
                {
                    throw lodgc.ToVfsException(exception2);
                }
                catch (Exception exception3)
                {
                    throw iaxgz.zyxka(zuewr.WriteFailed, exception3);
                }
            }

            /// <summary>
            /// This handle operation always throws NotSupportedException.
            /// </summary>
            void ssnce.dbjfl()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// The base method applies the times first. Then, when bit 8 of wgann is set, the open
            /// stream is resized to info.cklqy and flushed at once, which also clears the modified
            /// flag.
            /// </summary>
            protected override void SetItemInfo(godus info)
            {
                base.SetItemInfo(info);
                try
                {
                    if (Owner.HasLengthChange(info))
                    {
                        Content.GetStream().SetLength(info.cklqy);
                        Flush();
                    }
                }
                catch (FileSystemException exception)
                {
                    throw lodgc.ToVfsException(exception);
                }
                catch (Exception exception2)
                {
                    lodgc.ThrowIoError(exception2);
                }
            }

            /// <summary>
            /// Order matters: uthwz receives the inverse of forceClose before any flush, a modified
            /// handle is flushed next, and only then is Content disposed. If any step throws,
            /// Content is not disposed and HandleBase leaves the handle open.
            /// </summary>
            protected override void OnClose(bool forceClose)
            {
                try
                {
                    Content.uthwz(!forceClose);
                    if (modified)
                    {
                        Flush();
                    }
                    Content.Dispose();
                }
                catch (FileSystemException exception)
                {
                    throw lodgc.ToVfsException(exception);
                }
                catch (Exception exception2)
                {
                    lodgc.ThrowIoError(exception2);
                }
            }

            /// <summary>
            /// With lqxld on, rewinds the stream to 0 and passes the whole Content to zfyyp for
            /// Node, so it is handed over positioned at its start. Without lqxld nothing is passed
            /// and only the flag is cleared.
            /// </summary>
            private void Flush()
            {
                lodgc adapter = Owner;
                if (adapter.lqxld)
                {
                    Content.GetStream().Position = 0L;
                    adapter.zciji.zfyyp(Node, Content);
                }
                ClearModified();
            }

            private void MarkModified()
            {
                modified = true;
            }

            private void ClearModified()
            {
                modified = false;
            }
        }

        /// <summary>
        /// Yields one godus per kspuc call from the listing built at construction, then null.
        /// </summary>
        private class DirectoryHandle : HandleBase, zmfow, trddv
        {
            private readonly IEnumerator<godus> items;

            public DirectoryHandle(lodgc owner, onxet directory, IEnumerable<ghsrh> children) : base(owner, directory)
            {
                if (directory is null)
                {
                    throw new ArgumentNullException("directory");
                }
                if (children is null)
                {
                    throw new ArgumentNullException("children");
                }
                // The "." and ".." entries both carry the listed directory's own times, null
                // attributes and length 0; the real parent's data is not looked up.
                NodeTimeInfo timeInfo = directory.rmved;
                godus currentItem = new godus(ItemType.Directory, null, ".", 0L,
                    timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);
                godus parentItem = new godus(ItemType.Directory, null,
                    "..", 0L, timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);
                // children.Select(ToItemInfo) is deferred, so each child's godus is built only
                // when the sequence is enumerated. qlfed.omapf combines that sequence first with
                // parentItem and then with currentItem.
                IEnumerable<godus> enumerable = qlfed.omapf(qlfed.omapf(children.Select(ToItemInfo), parentItem), currentItem);
                items = enumerable.GetEnumerator();
            }

            /// <summary>
            /// Returns null once the enumerator is exhausted; a FileSystemException raised while
            /// advancing is converted, and other exceptions propagate.
            /// </summary>
            godus zmfow.kspuc()
            {
                EnsureNotClosed();
                try
                {
                    return items.MoveNext() ? items.Current : null;
                }
                catch (FileSystemException exception)
                {
                    throw lodgc.ToVfsException(exception);
                }
            }

            /// <summary>
            /// Disposes the enumerator; forceClose has no effect here.
            /// </summary>
            protected override void OnClose(bool forceClose)
            {
                items.Dispose();
            }
        }

        /// <summary>
        /// Result of OpenNode: the file node plus Content, which only OpenTruncated fills; a null
        /// Content tells OpenContent to open one.
        /// </summary>
        private class OpenResult
        {
            public rsthc Node { get; set; }
            public NodeContent Content { get; set; }
        }
        #endregion
    }
}
