using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace zalbenor
{
    /// <summary>
    /// Contains methods extending the <see cref="T:ITFileSystem"/> and <see cref="T:FileSystemProvider"/>.
    /// </summary>
    internal static class ecaor
    {
        private static readonly hwfmj CommonPathKey = new hwfmj();
        private static readonly object MountLock = new object();

        private static readonly wpujt PathResolver = new plgta();

        private const string LinkExistsMessage = "Link {0}- Cannot create a file when that file already exists.";
        private const string NestedLinkMessage = "Link {0} - found another link on the mount path. Unmount existing link first and then retry mount operation.";
        private const string MountNotSupportedMessage = "Error - file system does not support mounting and unmounting.";
        private const string DeletedDirectoryMessage = "Could not mount deleted directory.";
        private const string InvalidLinkPathMessage = "Invalid link path. Could not resolve path: {0}.";
        private const string UnmountFailedMessage = "Could not unmount directory.";
        private const string DeletedLinkMessage = "Could not unmount already deleted link.";

        /// <summary>
        /// Gets instance of virtual file system capable of transacted operations that can be committed and rolled back.
        /// The base file system independent virtual file system object in the writable mode.
        /// All changes except the one done using the system's <see cref="T:TransactedFileSystemProvider"/>
        /// are cached at the virtual file system level but do not affect the base file system
        /// until they are committed.
        /// </summary>
        /// <returns>Returns instance of virtual file system capable of transacted operations.
        /// The base file system independent virtual file system object in the writable mode. All changes except the one done using the system's <see cref="T:TransactedFileSystemProvider"/>
        /// are cached at the virtual file system level but do not affect the base file system
        /// until they are committed.</returns>
        public static rsymo cwftf()
        {
            // The file system is created eagerly here, so the Lazy only hands back an instance
            // that already exists; any failure in creating it surfaces from this call, not on
            // first use.
            var fileSystem = cywyr.hmhak(eudhq.rqlmu);
            return new gkptl(new Lazy<cywyr>(() => fileSystem));
        }

        /// <summary>
        /// Gets instance of virtual file system capable of transacted operations that can be committed and rolled back.
        /// The base file system independent virtual file system object in the read-only mode.
        /// All changes except the one done using the system's <see cref="T:TransactedFileSystemProvider"/> are cached at the virtual file system level.
        /// </summary>
        /// <returns>Returns instance of virtual file system capable of transacted operations.
        /// The base file system independent virtual file system object in the read-only mode. All changes except the one done using the system's <see cref="T:TransactedFileSystemProvider"/> are cached at the virtual file system level.</returns>
        public static rsymo nxvro()
        {
            // Same pattern as the writable variant: the instance is built now and the Lazy merely
            // wraps it.
            var fileSystem = cywyr.favbj();
            return new gkptl(new Lazy<cywyr>(() => fileSystem));
        }

        /// <summary>
        /// Gets an <see cref="T:ITFileSystem"/> that takes place of the base file system and contains
        /// the base file system virtual objects.
        /// </summary>
        /// <param name="link">Link in the base file system.</param>
        /// <returns>Returns an <see cref="T:ITFileSystem"/> that takes place of the base file system and contains
        /// the base file system virtual objects.</returns>
        public static rsymo jiutt(string link)
        {
            // Uses the default options and access mode, so the common file system id is chosen by
            // vhvor.
            return vhvor(link, mvlpa.ssttr, null);
        }

        /// <summary>
        /// Gets an <see cref="T:ITFileSystem"/> that takes place of the base file system and contains
        /// the base file system virtual objects.
        /// </summary>
        /// <param name="link">Link in the base file system.</param>
        /// <param name="accessMode">File system access mode.</param>
        /// <param name="evaluationOptions">Objects evaluation options.</param>
        /// <returns>Returns an <see cref="T:ITFileSystem"/> that takes place of the base file system and contains
        /// the base file system virtual objects.</returns>
        public static rsymo vhvor(string link, mvlpa accessMode, eudhq evaluationOptions)
        {
            // A null options argument falls back to the shared default options object, so callers
            // may pass null freely.
            evaluationOptions = evaluationOptions ?? eudhq.rqlmu;

            // An empty or null id in the options means the link joins the common file system
            // rather than a named one.
            return betbz(
                String.IsNullOrEmpty(evaluationOptions.sslyu) ? GetCommonFileSystemId() : evaluationOptions.sslyu,
                link,
                accessMode,
                evaluationOptions);
        }

        /// <summary>
        /// Gets an <see cref="T:ITFileSystem"/> that takes place of the base file system and contains
        /// the base file system virtual objects.
        /// </summary>
        /// <param name="fileSystemId">Unique identifier of the mounted object.</param>
        /// <param name="link">Link in the base file system.</param>
        /// <returns>Returns an <see cref="T:ITFileSystem"/> that takes place of the base file system and contains
        /// the base file system virtual objects.</returns>
        public static rsymo vlnbd(string fileSystemId, string link)
        {
            return betbz(fileSystemId, link, mvlpa.ssttr, eudhq.rqlmu);
        }

        /// <summary>
        /// Gets an <see cref="T:ITFileSystem"/> that takes place of the base file system and contains
        /// the base file system virtual objects.
        /// </summary>
        /// <param name="fileSystemId">Unique identifier of the mounted object.</param>
        /// <param name="link">Link in the base file system.</param>
        /// <param name="accessMode">File system access mode.</param>
        /// <param name="evaluationOptions">Objects evaluation options.</param>
        /// <returns>Returns an <see cref="T:ITFileSystem"/> that takes place of the base file system and contains
        /// the base file system virtual objects.</returns>
        public static rsymo betbz(string fileSystemId, string link, mvlpa accessMode, eudhq evaluationOptions)
        {
            evaluationOptions = evaluationOptions ?? eudhq.rqlmu;

            // The mount context type is picked once per call from a global switch; the two
            // contexts must stay interchangeable behind nxrrz.
            nxrrz mountContext = jcljo.fzsuq ? (nxrrz)
                new wiyyy() : new cbzsm();
            return ecwde.ajklo(mountContext, accessMode, fileSystemId, link, evaluationOptions);
        }

        /// <summary>
        /// Gets the <see cref="T:FileSystemProvider"/> for a common <see cref="T:ITFileSystem"/>
        /// </summary>
        /// <returns>Return the <see cref="T:FileSystemProvider"/> for a common <see cref="T:ITFileSystem"/></returns>
        public static dqtxp tbypg(string link)
        {
            return nroet(GetCommonFileSystemId(), link);
        }

        /// <summary>
        /// Gets the <see cref="T:FileSystemProvider"/> for a common <see cref="T:ITFileSystem"/>
        /// </summary>
        /// <returns>Return the <see cref="T:FileSystemProvider"/> for a common <see cref="T:ITFileSystem"/></returns>
        public static dqtxp nroet(string fileSystemId, string link)
        {
            // The provider is built with access mode fdsng rather than the ssttr default used by
            // the other getters.
            var virtualProvider = betbz(fileSystemId, link, mvlpa.fdsng, eudhq.rqlmu);

            ((jqfjp)virtualProvider).iygvg<cywyr>();

            return virtualProvider;
        }

        /// <summary>
        /// Associates a specified <paramref name="link"/> with a specified directory
        /// which already must be located in the file system of the extension provider.
        /// </summary>
        /// <param name="fileSystem">Virtual object to be associated with the specified directory.</param>
        /// <param name="link">A valid path within the extension provider's file system, where the link
        /// to the specified virtual object will be created. When this parameter is <b>null</b>
        /// or empty, or if it contains an unrecognized scheme or physical path within its scope,
        /// this method throws <see cref="T:System.ArgumentException"/>.</param>
        /// <param name="target">The previously existing extension virtual directory to be associated
        /// with the specified link. When this parameter is <b>null</b>, this method throws
        /// <see cref="T:System.ArgumentNullException"/>.</param>
        /// <returns>The virtual object of the specified <paramref name="target"/>.</returns>
        public static qrtix ngegm(this cywyr fileSystem, gbyuk link, qrtix target,
            bool shareSubtree = false, bool? canLinkHideExistingNode = null)
        {
            // Arguments are checked before any provider state is read, so a bad call leaves
            // nothing half mounted.
            if (fileSystem == null)
            {
                throw new ArgumentNullException("fileSystem");
            }
            if (link == null)
            {
                throw new ArgumentNullException("link");
            }
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // A link that reports nejjy is rejected as invalid even though it is not null.
            if (link.nejjy)
            {
                throw new ArgumentException("link");
            }

            var extensionProvider = fileSystem.hqhdy;
            var capabilities = extensionProvider.xuilh;
            // The link path is resolved against the extension provider's own path, so the same
            // link string maps to different base paths in different providers.
            var baseLinkPath = xtsqy.qpmlo(extensionProvider.uasek, czobe.uttgs(link.pkymd));

            // Providers without mount capability fail here, before any node is created.
            if (!capabilities.fbaqe)
            {
                throw new yoqan(MountNotSupportedMessage);
            }

            // An explicit argument wins; otherwise hiding an existing node is allowed only when
            // the provider is a gwqgf whose settings permit it, and any other provider type yields
            // false.
            bool overwriteExistingNode =
                canLinkHideExistingNode ?? extensionProvider is gwqgf && ((gwqgf)extensionProvider).wrlnx.ssmht;

            // An existing node at the link is an error unless hiding is allowed, and even then it
            // may not already carry a mount of its own.
            if (fileSystem.crtgi(link))
            {
                if (!overwriteExistingNode)
                {
                    throw new yoqan(gwmwj.efmap(LinkExistsMessage, link));
                }

                bool hasNestedMount = fileSystem.mglav(link).hlpmv.ekxex;

                if (hasNestedMount)
                {
                    throw new yoqan(gwmwj.efmap(NestedLinkMessage, link));
                }
            }

            // A deleted target directory cannot be mounted; this is checked after the link checks,
            // so link errors are reported first.
            if (!target.octjb())
            {
                throw new yoqan(gwmwj.umypp(DeletedDirectoryMessage));
            }

            // Throws only when the parent path is found as a node but does not resolve as
            // existing; a parent that is absent altogether passes this check.
            if (fileSystem.crtgi(link.wxtql) && IsParentMissing(fileSystem, link))
            {
                throw new yoqan(gwmwj.efmap(InvalidLinkPathMessage, link.wxtql));
            }

            // The cast result is used without a null check, so the target's provider is expected
            // to implement ileco.
            ileco targetExtension = target.iskxs().zeghf() as ileco;

            // Sharing wraps the target provider so the subtree is shared rather than used
            // directly.
            if (shareSubtree)
            {
                targetExtension = xiofj.ntari(targetExtension);
            }

            var linkTarget = new xknub(targetExtension.lqatu().ixlaf, baseLinkPath);
            var linkData = new ghhmh(targetExtension, linkTarget);

            var extensionTarget = xiofj.raymo(extensionProvider, baseLinkPath);
            var properties = new faobh();
            // The link node records its target in this property under this exact key; readers
            // elsewhere depend on the key string.
            properties.oxfii("Extended property - link node target", targetExtension.lqatu());
            fataz resultContainer = ((aczgz)extensionTarget.dswij).fffbn(link.btesd,
                extensionTarget,
                properties);
            // Creating the container, hiding flags and registering the link must happen as one
            // step relative to other mounts and unmounts, hence the single static lock.
            lock (MountLock)
            {
                // The node is materialised while the mount context flag is set, so hooks see it as
                // part of a mount; the flag is cleared again even if this throws.
                RunInMountContext(resultContainer,
                    overwriteExistingNode,
                    () => { resultContainer = resultContainer.nujpa() as fataz; });

                // The link data is registered both with the extension provider and with the new
                // container's provider; MountContainer skips either when its path equals the
                // link's own.
                MountContainer(extensionProvider, linkData);
                MountContainer(resultContainer.dswij, linkData);

                return abzuf.jkvmh<qrtix>(resultContainer);
            }
        }

        /// <summary>
        /// Associates a specified <paramref name="link"/> with a specified directory
        /// which already must be located in the file system of the extension provider.
        /// </summary>
        /// <param name="fileSystem">Virtual object to be associated with the specified directory.</param>
        /// <param name="link">A valid path within the extension provider's file system, where the link
        /// to the specified virtual object will be created. When this parameter is <b>null</b>
        /// or empty, or if it contains an unrecognized scheme or physical path within its scope,
        /// this method throws <see cref="T:System.ArgumentException"/>.</param>
        /// <param name="target">The previously existing extension virtual directory to be associated
        /// with the specified link. When this parameter is <b>null</b>, this method throws
        /// <see cref="T:System.ArgumentNullException"/>.</param>
        /// <returns>The virtual object of the specified <paramref name="target"/>.</returns>
        public static qrtix fhgzt(this pldmw fileSystem, gbyuk link, qrtix target,
            bool? canLinkHideExistingNode = null)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException("fileSystem");
            }

            // The pldmw overload always shares the subtree.
            return ngegm(fileSystem.iygvg<cywyr>(), link, target, shareSubtree: true, canLinkHideExistingNode);
        }

        /// <summary>
        /// Associates a specified <paramref name="link"/> with a specified directory
        /// which already must be located in the file system of the extension provider.
        /// </summary>
        /// <param name="fileSystem">Virtual object to be associated with the specified directory.</param>
        /// <param name="link">A valid path within the extension provider's file system, where the link
        /// to the specified virtual object will be created. When this parameter is <b>null</b>
        /// or empty, or if it contains an unrecognized scheme or physical path within its scope,
        /// this method throws <see cref="T:System.ArgumentException"/>.</param>
        /// <param name="target">The previously existing extension virtual directory to be associated
        /// with the specified link. When this parameter is <b>null</b>, this method throws
        /// <see cref="T:System.ArgumentNullException"/>.</param>
        /// <returns>The virtual object of the specified <paramref name="target"/>.</returns>
        public static qrtix eyhgf(this cywyr fileSystem, gbyuk link, cywyr target, bool shareSubtree = false,
            bool? canLinkHideExistingNode = null)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            // The cywyr target is reduced to its root directory before delegating.
            return ngegm(fileSystem, link, target.rmszk(), shareSubtree, canLinkHideExistingNode);
        }

        public static qrtix hesgx(this pldmw fileSystem, gbyuk link, pldmw targetProvider, bool? canLinkHideExistingNode = null)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException("fileSystem");
            }

            var source = fileSystem.iygvg<cywyr>();
            var target = targetProvider.iygvg<cywyr>();

            // Provider-to-provider mounting always shares the subtree.
            return eyhgf(source, link, target, true, canLinkHideExistingNode);
        }

        /// <summary>
        /// Associates a specified <paramref name="link"/> with a specified directory
        /// which already must be located in the file system of the extension provider.
        /// </summary>
        /// <param name="fileSystem">Virtual object to be associated with the specified directory.</param>
        /// <param name="link">A valid path within the extension provider's file system, where the link
        /// to the specified virtual object will be created. When this parameter is <b>null</b>
        /// or empty, or if it contains an unrecognized scheme or physical path within its scope,
        /// this method throws <see cref="T:System.ArgumentException"/>.</param>
        /// <param name="targetProvider">The file system containing the target directory.</param>
        /// <param name="targetDirectory">Path of the previously existing directory to be associated
        /// with the specified link.</param>
        /// <returns>The virtual object of the target directory.</returns>
        public static qrtix wsifi(this pldmw fileSystem, gbyuk link, pldmw targetProvider, gbyuk targetDirectory, bool? canLinkHideExistingNode = null)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException("fileSystem");
            }
            if (targetProvider == null)
            {
                throw new ArgumentNullException("targetProvider");
            }
            // Null or empty target directory paths are rejected before the lookup.
            if (gbyuk.wudyr(targetDirectory))
            {
                throw new ArgumentException("targetDirectory");
            }

            var directory = targetProvider.iygvg<cywyr>().mglav(targetDirectory) as qrtix;

            // A path that resolves to something other than a directory is treated the same as a
            // missing one.
            if (directory == null)
            {
                throw new rgrdu(targetDirectory.pkymd);
            }

            return fhgzt(fileSystem, link, directory, canLinkHideExistingNode);
        }

        /// <summary>
        /// Removes an association between a given link and directory which is located in the file system
        /// associated with the same provider. Removing an association does not create a physical discontinuity
        /// in the internal structure of the file system of the virtual file system extension, that means,
        /// it does not remove any objects from the internal structures in the file system.
        /// </summary>
        /// <param name="fileSystem">Virtual object containing the <paramref name="mountedDirectory"/>.</param>
        /// <param name="mountedDirectory">Mounted directory to be removed.</param>
        public static void njfgt(this cywyr fileSystem, qrtix mountedDirectory)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException("fileSystem");
            }
            if (mountedDirectory == null)
            {
                throw new ArgumentNullException("mountedDirectory");
            }

            var extensionNode = fileSystem.hqhdy;
            var capabilities = extensionNode.xuilh;

            if (!capabilities.fbaqe)
            {
                throw new yoqan(MountNotSupportedMessage);
            }

            // A link already deleted cannot be unmounted again.
            if (mountedDirectory.goxcs)
            {
                throw new yoqan(DeletedLinkMessage);
            }

            var linkNode = mountedDirectory.zcnso();

            // Only a node that is itself a mount point can be unmounted; plain directories are
            // refused.
            if (!linkNode.ekxex)
            {
                throw new yoqan(UnmountFailedMessage);
            }

            lock (MountLock)
            {
                // Both nodes are captured before the link is deleted, because afterwards they can
                // no longer be reached through it.
                var containerNode = abzuf.ntfvo(mountedDirectory.hlpmv).dswij;
                var mountedNode = mountedDirectory.vvnbq.dswij;

                // Null means the hide flag is left untouched during unmount; only the mount
                // context flag is toggled.
                RunInMountContext(linkNode, null, () =>
                {
                    linkNode.izdfa();

                    // Empty parents are pruned inside the same context so the removal is seen as
                    // part of the unmount.
                    RemoveEmptyParents(fileSystem, mountedDirectory);
                });

                // The containing provider and the extension provider both forget the mounted
                // subtree.
                RemoveNestedMounts(
                    new fgqyg[] { containerNode, extensionNode },
                    mountedNode);
            }
        }

        /// <summary>
        /// Removes the mounted directory from each of the given containers
        /// and releases the first node that was removed.
        /// </summary>
        private static void RemoveNestedMounts(IEnumerable<fgqyg> containers, fgqyg mountedDirectory)
        {
            // Each container is searched by the mounted node's path, compared without regard to
            // case.
            var oldPath = mountedDirectory.uasek;
            var toBeRemoved = new ConcurrentBag<fgqyg>();

            foreach (var container in containers)
            {
                RemoveNestedMount(oldPath, container, toBeRemoved);
            }

            // Several containers may return the same node, but only one is released so it is not
            // released twice.
            var deletedMount = toBeRemoved.FirstOrDefault();

            if (deletedMount != null)
            {
                xiofj.obafg(deletedMount);
            }
        }

        private static void RemoveNestedMount(string oldPath, fgqyg container, ConcurrentBag<fgqyg> toBeRemoved)
        {
            // A container never unmounts itself; the comparison ignores case to match how paths
            // are stored.
            if (oldPath.Equals(container.uasek, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            var mounted = AsMountable(container);

            if (mounted != null)
            {
                // Passing null removes the entry; the replaced node, if any, is kept for release.
                var child = mounted.swyfa().hcmhi(oldPath, null);

                if (child != null)
                {
                    toBeRemoved.Add(child);
                }

                // After removing the entry, the mounted container's references are rewritten so
                // the path and its children disappear.
                mounted.ceneb(c => c.ruyxk(oldPath));
            }
        }

        /// <summary>
        /// Removes an association between a given link and directory which is located in the file system
        /// associated with the same provider. Removing an association does not create a physical discontinuity
        /// inside the file system of the virtual file system extension, that means, it does not remove any objects
        /// from the internal virtual structures in the file system.
        /// </summary>
        /// <param name="fileSystem">Virtual object containing the <paramref name="mountedDirectory"/>.</param>
        /// <param name="mountedDirectory">Mounted directory to be removed.</param>
        public static void ozlke(this pldmw fileSystem, qrtix mountedDirectory)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException("fileSystem");
            }

            njfgt(fileSystem.iygvg<cywyr>(), mountedDirectory);
        }

        /// <summary>
        /// Removes an association between a given <paramref name="link"/> and directory which is located in the file system
        /// associated with the same provider. Removing an association does not create a physical discontinuity
        /// inside the file system of the virtual file system extension, that means, it does not remove any objects
        /// from the internal virtual structures in the file system.
        /// </summary>
        /// <param name="link">A valid path within the extension provider's file system, from where the mounted
        /// virtual object will be removed.</param>
        /// <param name="fileSystem">Virtual object containing the <paramref name="link"/>.</param>
        public static void ymsvg(this cywyr fileSystem, gbyuk link)
        {
            if (link == null)
            {
                throw new ArgumentNullException("link");
            }
            if (link.nejjy)
            {
                throw new ArgumentException("link");
            }

            var linkObject = fileSystem.mglav(link);

            // The link must resolve to an existing object; otherwise the path message is reported
            // instead of a null argument error.
            if (!linkObject.zccsf)
            {
                throw new yoqan(gwmwj.efmap(InvalidLinkPathMessage, link));
            }

            // If the object is not a directory the cast yields null and njfgt reports it as a null
            // argument.
            njfgt(fileSystem, linkObject as qrtix);
        }

        /// <summary>
        /// Removes an association between a given <paramref name="link"/> and directory which is located in the file system
        /// associated with the same provider. Removing an association does not create a physical discontinuity
        /// inside the file system of the virtual file system extension, that means, it does not remove any objects
        /// from the internal virtual structures in the file system.
        /// </summary>
        /// <param name="link">A valid path within the extension provider's file system, from where the mounted
        /// virtual object will be removed.</param>
        /// <param name="fileSystem">Virtual object containing the <paramref name="link"/>.</param>
        public static void snfll(this pldmw fileSystem, gbyuk link)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException("fileSystem");
            }

            ymsvg(fileSystem.iygvg<cywyr>(), link);
        }

        #region .. Routines ..

        /// <summary>
        /// Removes the topmost parent in the chain of containers which held nothing but the removed link.
        /// </summary>
        private static void RemoveEmptyParents(cywyr fileSystem, qrtix mounted)
        {
            // Walks up from the link while each container is a non-root, non-mount directory whose
            // only child is the one just left, remembering the highest such container.
            bswza toBeRemoved = null;
            bswza linkNode = mounted.zcnso();
            bswza container = fileSystem.mglav(mounted.jphjg.inuaa).zcnso();

            while (!container.tgukk && !container.ekxex && !container.fguui().Any(c => !c.Equals(linkNode)))
            {
                toBeRemoved = container;
                linkNode = container;

                container = fileSystem.mglav((gbyuk)container.mbota.ixlaf.mpaqj).zcnso();
            }

            // If the walk stopped at a mount point, nothing is removed, so a mount's contents are
            // never pruned by an unmount below it.
            if (container.ekxex)
            {
                toBeRemoved = null;
            }

            // Deleting only the topmost empty container removes the whole empty chain beneath it.
            if (toBeRemoved != null)
            {
                toBeRemoved.izdfa();
            }
        }

        private static void RunInMountContext(bswza linkNode, bool? hideExistingNode, Action action)
        {
            try
            {
                if (hideExistingNode != null)
                {
                    // The flag is a property on the node, read while the action runs; it is always
                    // removed in finally, even when it was not set here.
                    linkNode.qgqvl.oxfii("___Rebex.CanLinkHideExistingNode", (bool)hideExistingNode);
                }

                SetMountContext(linkNode, true);

                action();
            }
            finally
            {
                // Clearing in finally keeps a failed mount from leaving nodes marked as in mount
                // context.
                SetMountContext(linkNode, false);
                linkNode.qgqvl.mtvpc("___Rebex.CanLinkHideExistingNode");
            }
        }

        private static void SetMountContext(bswza linkNode, bool singleShareSubtree)
        {
            // Marks every mounted directory on the node's path, not just the node itself.
            uwbrq.nhohh<bswza>(abzuf.fmfeq(linkNode, null),
                x =>
                {
                    var mountedDirectory = x as fkjio;
                    if (mountedDirectory != null)
                    {
                        mountedDirectory.dqcsy.ldzar<bool>(x, "___Rebex.MountContext", singleShareSubtree);
                    }
                });
        }

        private static string GetCommonFileSystemId()
        {
            // The common id is derived from a private marker type, so no other code can produce
            // the same key by accident.
            return PathResolver.Format(CommonPathKey);
        }

        private static void MountContainer(fgqyg container, fgqyg linkData)
        {
            // Registering a container's own link in itself is skipped, matching the check in
            // RemoveNestedMount.
            if (linkData.uasek.Equals(container.uasek, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            var mounted = AsMountable(container);

            // Containers that cannot be mounted are silently ignored.
            if (mounted != null)
            {
                mounted.slqaq(new hywxg(new[] { linkData }));
            }
        }

        private static tqjta AsMountable(fgqyg container)
        {
            return container as tqjta;
        }

        private static bool IsParentMissing(cywyr fileSystem, gbyuk link)
        {
            // True when the parent does not resolve to an existing object.
            return !fileSystem.mglav(link.wxtql).zccsf;
        }

        /// <summary>
        /// Exists only as a unique key type for the common file system id.
        /// </summary>
        private class hwfmj
        {
        }

        #endregion ..
    }
}
