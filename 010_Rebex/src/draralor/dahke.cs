using System;
using System.Collections.Concurrent;
using System.Linq;
using Rebex.IO.FileSystem;

namespace draralor
{
    internal static class dahke
    {
        #region Error messages

        private const string LinkExistsMessage = "Link {0}- Cannot create a file when that file already exists.";
        private const string MountNotSupportedMessage = "Error - file system does not support mounting and unmounting.";
        private const string DeletedDirectoryMessage = "Could not mount deleted directory.";
        private const string InvalidLinkPathMessage = "Invalid link path. Could not resolve path: {0}.";
        private const string UnmountFailedMessage = "Could not unmount directory.";
        private const string DeletedLinkMessage = "Could not unmount already deleted link.";

        #endregion
        
        #region Instances

        private static readonly ufwhl DirectoryProvider = new goedh();
        private static readonly DirectoryKey DefaultDirectoryKey = new DirectoryKey();
        private static readonly object SyncRoot = new object();
        
        #endregion

        #region Create file system

        public static ReadWriteFileSystemProvider nefea()
        {
            // The file system is built eagerly, so the Lazy only hands back the instance already
            // created here.
            var fileSystem = puudv.eldrl();
            return new ofhns(new Lazy<puudv>(() => fileSystem));
        }

        public static ReadWriteFileSystemProvider kwzez()
        {
            var fileSystem = puudv.vnjoz();
            return new ofhns(new Lazy<puudv>(() => fileSystem));
        }

        /// <param name="rootDirectory">Root directory.</param>
        public static ReadWriteFileSystemProvider iyamy(string rootDirectory)
        {
            return vpixu(rootDirectory, FileSystemType.Physical);
        }

        public static ReadWriteFileSystemProvider vpixu(string rootDirectory, FileSystemType fileSystemType)
        {
            var directory = GetDefaultDirectory();
            return xnaub(directory, rootDirectory, fileSystemType);
        }

        public static ReadWriteFileSystemProvider vvvnd(string directory, string rootDirectory)
        {
            return xnaub(directory, rootDirectory, FileSystemType.Physical);
        }

        public static ReadWriteFileSystemProvider xnaub(
            string directory, string rootDirectory, FileSystemType fileSystemType)
        {
            // The store factory is chosen once per call from vcxwq.cxbqq; every provider built
            // here gets a fresh factory instance.
            qgevu nodeStoreFactory = vcxwq.cxbqq ? (qgevu)new qihgg() : new nazlv();
            var fileSystem = djfxu.brltz(nodeStoreFactory, fileSystemType, directory, rootDirectory);
            return fileSystem;
        }
        
        public static ReadOnlyFileSystemProvider rmajj(string rootDirectory)
        {
            var directory = GetDefaultDirectory();
            return mtdmc(directory, rootDirectory);
        }

        public static ReadOnlyFileSystemProvider mtdmc(string directory, string rootDirectory)
        {
            // A read-only provider is the same store as a read-write one, only opened as
            // FileSystemType.Virtual.
            var fileSystem = xnaub(directory, rootDirectory, FileSystemType.Virtual);
            ((yygay)fileSystem).xojfv<puudv>();
            return fileSystem;
        }

        #endregion

        #region Mount

        /// <summary>
        /// Creates a mount to a target directory inside a source file system.<br/>
        /// A mounted directory acts like a link. All calls to
        /// the link path will redirected to the target directory.
        /// </summary>
        /// <param name="fileSystem">File system instance in which the link is created.</param>
        /// <param name="link">The path of the mounted directory to mount </param>
        /// <param name="target">The target <see cref="DirectoryNode"/> to which calls on the mounted directory are redirected.</param>
        /// <param name="verify">Specifies whether the target node should be verified.</param>
        /// <exception cref="ArgumentNullException">A given parameter is invalid.</exception>
        /// <exception cref="ArgumentException"><c>link</c> is an empty path.</exception>
        /// <exception cref="FileSystemException">Failed to create mount. Reason written in message.</exception>
        public static DirectoryNode sdeye(this puudv fileSystem, NodePath link, DirectoryNode target, bool verify = false)
        {
            if (fileSystem == null) 
                throw new ArgumentNullException("fileSystem");
            if (link == null)
                throw new ArgumentNullException("link");
            if (target == null)
                throw new ArgumentNullException("target");
            // An empty link has no file name, and the link node below is created under
            // link.FileName.
            if (link.IsEmpty)
                throw new ArgumentException("link");

            var fileSystemStore = fileSystem.bdrlu;
            dhzpv fileSystemCapabilities = fileSystemStore.agfus;
            var fileSystemRoot = fileSystemStore.lcjlf;
            // The link path is the store root joined with the link, so mount bookkeeping is keyed
            // by root-based paths rather than by the caller's relative path.
            var linkPath = dxtkw.oanko(fileSystemRoot, new[] { upmen.fubzf(link.StringPath) });

            if (!fileSystemCapabilities.yesbz)
                throw new FileSystemException(MountNotSupportedMessage);
            // A link is never created over an existing node, whether it is a file or a directory.
            if (fileSystem.tncoy(link))
                throw new FileSystemException(licmh.cubxy(LinkExistsMessage, link));
            if (!target.Exists())
                throw new FileSystemException(licmh.cubxy(DeletedDirectoryMessage));
            // The parent check runs only when the parent exists; a missing parent passes here and
            // is resolved by igtwx.eqovq below.
            if (fileSystem.tncoy(link.ParentPath) && IsParentNotDirectory(fileSystem, link))
                throw new FileSystemException(licmh.cubxy(InvalidLinkPathMessage, link.ParentPath));

            var fileNodeAtTarget = target.cygty().zfnnh() as mhcfz;

            // With verify set, the target node is replaced by what igtwx.gqoog returns, and that
            // result is what the link points to.
            if (verify)
                fileNodeAtTarget = igtwx.gqoog(fileNodeAtTarget);

            var mountContext = new xucke(fileNodeAtTarget.ltbav().uspbh, linkPath);
            var newNodeStore = new wvizg(fileNodeAtTarget, mountContext);
            var destinationNodeToMount = igtwx.eqovq(fileSystemStore, linkPath);

            var properties = new rppwj();
            // The link node carries its target under this property name, so the name must stay the
            // same wherever the target is read back.
            properties.bgzpm("Extended property - link node target", fileNodeAtTarget.ltbav());

            xupth mountedDirectory =
                ((djtzj)destinationNodeToMount.ceqlv).oaadk(
                    link.FileName, destinationNodeToMount, properties);

            // Setting the mount flag and registering the new store in both stores happen under one
            // lock, so an unmount can never see a mount that is only half registered.
            lock (SyncRoot)
            {
                // The flag is set only while ugcol runs and is cleared in a finally block, even if
                // ugcol throws.
                RunWithMountFlag(mountedDirectory,
                    () => mountedDirectory = mountedDirectory.ugcol() as xupth);

                // The new store is registered in the link's own store and in the store that holds
                // the mounted directory; AddNodeStore skips either one that shares a root with the
                // new store.
                AddNodeStore(fileSystemStore, newNodeStore);
                AddNodeStore(mountedDirectory.ceqlv, newNodeStore);

                return qgkqf.qourj<DirectoryNode>(mountedDirectory);
            }
        }

        /// <summary>
        /// Creates a mount to a target directory inside the file system of the specified provider.
        /// The target node is verified.
        /// </summary>
        /// <param name="fileSystem">The file system provider in which the link is created.</param>
        /// <param name="link">The path of the mounted directory to mount </param>
        /// <param name="target">The target <see cref="DirectoryNode"/> to which calls on the mounted directory are redirected.</param>
        /// <exception cref="ArgumentNullException">A given parameter is invalid.</exception>
        /// <exception cref="FileSystemException">Failed to create mount. Reason written in message.</exception>
        public static DirectoryNode pofig(this FileSystemProvider fileSystem, NodePath link, DirectoryNode target)
        {
            if (fileSystem == null)
                throw new ArgumentNullException("fileSystem");

            // The provider must be a yygay wrapping a puudv, or this cast throws
            // InvalidCastException instead of ArgumentNullException.
            var innerFileSystem = ((yygay)fileSystem).xojfv<puudv>();
            return sdeye(innerFileSystem, link, target, true);
        }

        /// <summary>
        ///   Creates a mount to the root directory of a target file system inside a source file system and returns the mounted destination <see cref="DirectoryNode"/>.
        /// </summary>
        /// <param name="fileSystem">File system instance in which the link is created.</param>
        /// <param name="link">The link node path.</param>
        /// <param name="target">The mounted file system.</param>
        /// <param name="verify">Specifies whether to verify the target node.</param>
        /// <exception cref="ArgumentNullException">Specified parameters are invalid.</exception>
        /// <exception cref="FileSystemException">Failed to create mount. Reason in message.</exception>
        public static DirectoryNode bxqys(this puudv fileSystem, NodePath link, puudv target, bool verify = false)
        {
            if (target == null)
                throw new ArgumentNullException("target");

            // Mounting a whole file system is a mount of its root directory, with the same checks
            // and lock.
            return sdeye(fileSystem, link, target.ooowd(), verify);
        }

        
        /// <summary>
        /// Creates a mount to a target file system inside a source file system.<br/>
        /// A mounted directory acts like a link. All calls to
        /// the link path will redirected to the target directory.
        /// </summary>
        /// <param name="fileSystem">The file system provider in which the link is created.</param>
        /// <param name="link">The path of the mounted directory to mount </param>
        /// <param name="target">The target <see cref="FileSystemProvider"/> to which calls on the mounted directory are redirected.</param>
        /// <exception cref="ArgumentNullException">A given parameter is invalid.</exception>
        /// <exception cref="ArgumentException"><c>link</c> is an empty path.</exception>
        /// <exception cref="FileSystemException">Failed to create mount. Reason written in message.</exception>
        public static DirectoryNode rjrad(this Rebex.IO.FileSystem.FileSystemProvider fileSystem, NodePath link,
            FileSystemProvider target)
        {
            if (fileSystem == null)
                throw new ArgumentNullException("fileSystem");

            var sourceFileSystem = ((yygay)fileSystem).xojfv<puudv>();
            // A null target reaches this cast without a check; only the source provider is checked
            // for null.
            var targetFileSystem = ((yygay)target).xojfv<puudv>();

            return bxqys(sourceFileSystem, link, targetFileSystem, true);
        }

        /// <summary>
        /// Creates a mount to a directory inside the target file system.<br/>
        /// A mounted directory acts like a link. All calls to
        /// the link path will redirected to the target directory.
        /// </summary>
        /// <param name="fileSystem">The file system provider in which the link is created.</param>
        /// <param name="link">The path of the mounted directory to mount </param>
        /// <param name="targetProvider">The file system calls on the mounted directory are redirected to.</param>
        /// <param name="targetDirectory">The target directory inside the <c>targetProvider</c> to which calls on link are redirected to.</param>
        /// <exception cref="ArgumentNullException">A given parameter is invalid.</exception>
        /// <exception cref="ArgumentException"><c>targetDirectory</c> is a null or empty path.</exception>
        /// <exception cref="MissingNodeException"><paramref name="targetDirectory"/> doesn't exist in specified <paramref name="targetProvider"/>. </exception>
        /// <exception cref="FileSystemException">Failed to create mount. Reason written in message.</exception>
        public static DirectoryNode xwech(this Rebex.IO.FileSystem.FileSystemProvider fileSystem, NodePath link,
            FileSystemProvider targetProvider, NodePath targetDirectory)
        {
            if (fileSystem == null)
                throw new ArgumentNullException("fileSystem");
            if (targetProvider == null)
                throw new ArgumentNullException("targetProvider");
            if (NodePath.IsNullOrEmpty(targetDirectory))
                throw new ArgumentException("targetDirectory");

            var targetFileSystem = ((yygay)targetProvider).xojfv<puudv>();
            // A path that exists but names a file also ends up null here, so it is reported as a
            // missing node.
            var target = targetFileSystem.kyxcz(targetDirectory) as DirectoryNode;
            if (target == null)
                throw new MissingNodeException(targetDirectory.StringPath);

            return pofig(fileSystem, link, target);
        }

        /// <summary>
        ///   Unmounts a specified directory node.
        /// </summary>
        /// <param name="fileSystem">The file system.</param>
        /// <param name="mountedDirectory">The mounted directory to unmount.</param>
        /// <exception cref="ArgumentNullException">Invalid parameter.</exception>
        /// <exception cref="FileSystemException">Failed to unmount specified directory.</exception>
        public static void vyrcm(this puudv fileSystem, DirectoryNode mountedDirectory)
        {
            if (fileSystem == null)
                throw new ArgumentNullException("fileSystem");
            if (mountedDirectory == null)
                throw new ArgumentNullException("mountedDirectory");

            var fileSystemCapabilities = fileSystem.bdrlu;

            if (!fileSystemCapabilities.agfus.yesbz)
                throw new FileSystemException(MountNotSupportedMessage);

            // Deleted links are rejected before the mount context is read from the node.
            if(mountedDirectory.IsDeleted)
            {
                throw new FileSystemException(DeletedLinkMessage);
            }

            var mountContext = mountedDirectory.dapew();

            // Only a node whose context reports lshrr can be unmounted; any other directory is
            // refused.
            if (!mountContext.lshrr)
                throw new FileSystemException(UnmountFailedMessage);

            lock (SyncRoot)
            {
                // Both stores are read before the unmount runs, because ftrlf may detach the node
                // from them.
                var parentFileSystemCapabilities = qgkqf.lyfvb(mountedDirectory.mbkwg).ceqlv;
                var destinationFileSystemCapabilities = mountedDirectory.omdai.ceqlv;
                RunWithMountFlag(mountContext, () =>
                {
                    mountContext.ftrlf();
                    ReleaseUnusedParents(fileSystem, mountedDirectory);
                });
                // Invalidation runs after the flag is cleared, still inside the lock.
                InvalidateNodeStores(new vnyuc[] { parentFileSystemCapabilities, fileSystemCapabilities }, destinationFileSystemCapabilities);
            }
        }

        private static void InvalidateNodeStores(System.Collections.Generic.IEnumerable<vnyuc> nodeStoreCapabilities,
            vnyuc destinationFileStore)
        {
            string root = destinationFileStore.lcjlf;
            var toRemove = new ConcurrentBag<vnyuc>();

            foreach (var nodeStoreCapability in nodeStoreCapabilities)
            {
                InvalidateNodeStore(root, nodeStoreCapability, toRemove);
            }

            // Only the first removed store is released, even when both stores gave one back.
            var fileStore = toRemove.FirstOrDefault();

            if (fileStore != null)
                igtwx.vwgcr(fileStore);
        }

        private static void InvalidateNodeStore(string root, vnyuc nodeStoreCapability, ConcurrentBag<vnyuc> toRemove)
        {
            string rootLocal = root;
            // A store whose root equals the root being removed is skipped, compared
            // case-insensitively like AddNodeStore.
            if (rootLocal.Equals(nodeStoreCapability.lcjlf, StringComparison.OrdinalIgnoreCase))
                return;

            var invalidatingFileStore = AsInvalidatingStore(nodeStoreCapability);
            if (invalidatingFileStore == null)
                return;

            // The entry for this root is removed first, then every remaining store is told to drop
            // the same root.
            var removedStore = invalidatingFileStore.hekul().ozwtn(rootLocal, null);
            if (removedStore != null)
            {
                toRemove.Add(removedStore);
            }
            invalidatingFileStore.ctopo(store => store.xcyxy(rootLocal));
        }
        
        /// <summary>
        /// Unmounts the specified directory and invalidates it.
        /// </summary>
        /// <param name="fileSystem">The file system provider.</param>
        /// <param name="mountedDirectory">The mounted directory to unmount.</param>
        /// <exception cref="ArgumentNullException">Invalid parameter.</exception>
        /// <exception cref="FileSystemException">Failed to unmount specified directory.</exception>
        public static void ihroa(this Rebex.IO.FileSystem.FileSystemProvider fileSystem, DirectoryNode mountedDirectory)
        {
            if (fileSystem == null)
                throw new ArgumentNullException("fileSystem");

            vyrcm(((yygay)fileSystem).xojfv<puudv>(), mountedDirectory);
        }

        /// <summary>
        /// Unmounts a specified mount path and invalidates it.
        /// </summary>
        /// <param name="fileSystem">The file system.</param>
        /// <param name="link">The path of the mounted directory to unmount. </param>
        /// <exception cref="ArgumentNullException">Invalid parameter.</exception>
        /// <exception cref="ArgumentException"><c>link</c> is an empty path.</exception>
        /// <exception cref="FileSystemException">Failed to unmount specified directory.</exception>
        public static void uwbqr(this puudv fileSystem, NodePath link)
        {
            if (link == null)
                throw new ArgumentNullException("link");
            if (link.IsEmpty)
                throw new ArgumentException("link");

            var mountedDirectoryNode = fileSystem.kyxcz(link);
            // A missing node is handled by kyxcz; a node that is a file is reported as an invalid
            // link path.
            if(!mountedDirectoryNode.IsDirectory)
                throw new FileSystemException(licmh.cubxy(InvalidLinkPathMessage, link));

            vyrcm(fileSystem, mountedDirectoryNode as DirectoryNode);
        }

        /// <summary>
        /// Unmounts a specified mount path and invalidates it.
        /// </summary>
        /// <param name="fileSystem">The file system provider.</param>
        /// <param name="link">The path of the mounted directory to unmount. </param>
        /// <exception cref="ArgumentNullException">Invalid parameter.</exception>
        /// <exception cref="ArgumentException"><c>link</c> is an empty path.</exception>
        /// <exception cref="FileSystemException">Failed to unmount specified directory.</exception>
        public static void dbdjf(this Rebex.IO.FileSystem.FileSystemProvider fileSystem, NodePath link)
        {
            if (fileSystem == null)
                throw new ArgumentNullException("fileSystem");

            uwbqr(((yygay)fileSystem).xojfv<puudv>(), link);
        }

        private static void ReleaseUnusedParents(puudv fileSystem, DirectoryNode mountedDirectory)
        {
            var previous = mountedDirectory.dapew();
            mjaeq unusedParent = null;
            var parent = fileSystem.kyxcz(mountedDirectory.Parent.Path).dapew();

            // Walk upward while the parent is not jipml, not a mount itself, and has no child
            // other than the one just left; previous tracks that child.
            while (!parent.jipml && !parent.lshrr && !parent.hmrtt().Any(child => !child.Equals(previous)))
            {
                unusedParent = parent;
                previous = parent;
                parent = fileSystem.kyxcz((NodePath)parent.ztjlc.uspbh.zjrsv).dapew();
            }

            // If the walk stopped at a mount, nothing is released, so a chain of empty parents
            // that ends at a mount stays in place.
            if (parent.lshrr)
                unusedParent = null;

            // Only the topmost unused parent is released, and so one call frees the whole chain
            // under it.
            if (unusedParent != null)
                unusedParent.ftrlf();
        }

        private static void RunWithMountFlag(mjaeq node, Action action)
        {
            try
            {
                SetMountFlag(node, true);
                action();
            }
            finally
            {
                SetMountFlag(node, false);
            }
        }
        
        private static void SetMountFlag(mjaeq node, bool isMounting)
        {
            // The flag is written on the node and its chain as kabuc yields them; nodes that are
            // not efgxi are skipped.
            ssrqg.jfciu<mjaeq>(qgkqf.kabuc(node, null), current =>
            {
                var mountedNode = current as efgxi;
                if (mountedNode != null)
                    mountedNode.bizwj.qudog(current, "___Rebex.MountContext", isMounting);
            });
        }
        #endregion

        #region Helpers

        private static string GetDefaultDirectory()
        {
            string directory = DirectoryProvider.vjwaf<DirectoryKey>(DefaultDirectoryKey);
            return directory;
        }

        private static void AddNodeStore(vnyuc node, vnyuc addNodeStore)
        {
            // A store is never registered in itself; roots are compared case-insensitively.
            if (addNodeStore.lcjlf.Equals(node.lcjlf, StringComparison.OrdinalIgnoreCase))
                return;

            var capabilities = AsInvalidatingStore(node);
            if (capabilities == null)
                return;

            capabilities.mktgc(new wfktx(new vnyuc[] { addNodeStore }));
        }

        private static rozqo AsInvalidatingStore(vnyuc node)
        {
            var capabilities = node as rozqo;
            return capabilities;
        }
        
        private static bool IsParentNotDirectory(puudv fileSystem, NodePath link)
        {
            return !fileSystem.kyxcz(link.ParentPath).IsDirectory;
        }

        #endregion

        #region wrappers

        /// <summary>
        /// Empty key type used only to look up the default directory.
        /// </summary>
        private class DirectoryKey
        {
        }
        #endregion
    }
}
