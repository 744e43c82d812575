using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable CheckNamespace

namespace Rebex.IO.FileSystem
{
    /// <summary>
    /// Mount operations for file system providers.
    /// </summary>
    internal static class MountOperations
    {
        /// <summary>
        /// The first placeholder takes the link path; every check below formats with the link
        /// except the parent-directory check, which passes the parent path.
        /// </summary>
        private const string MountLinkExists = "Link {0}- Cannot create a file when that file already exists.";
        private const string MountLinkExistsWithDifferentLinkType = "Link {0} - found another link on the mount path. Unmount existing link first and then retry mount operation.";
        private const string MountOperationNotSupported = "Error - file system does not support mounting and unmounting.";
        private const string MountedDirectoryDeleted = "Could not mount deleted directory.";
        private const string LinkMustPointToDirectory = "Invalid link path. Could not resolve path: {0}.";
        private const string CannotUnmountDirectory = "Could not unmount directory.";
        private const string MountLinkDeleted = "Could not unmount already deleted link.";

        /// <summary>
        /// One shared scope instance keys every generated drive name, so names generated here are
        /// unique among themselves.
        /// </summary>
        private static readonly DriveNameScope DriveNameScopeInstance = new DriveNameScope();
        /// <summary>
        /// One lock for the whole process serialises the final attach step of mounts and the
        /// removal and clean-up step of unmounts across all file systems.
        /// </summary>
        private static readonly object MountLockObject = new object();
        private static readonly IUniqueNameGenerator DriveNameGenerator = new UniqueNameGenerator();

        #region MountedProvider

        /// <summary>
        /// Creates a new mounted in-memory <see cref="ReadWriteFileSystemProvider"/> instance with default settings.
        /// </summary>
        /// <returns>A new in-memory read/write provider with default settings.</returns>
        public static ReadWriteFileSystemProvider CreateMountedInMemory()
        {
            // The file system is built eagerly and the Lazy only hands back that instance, so
            // construction errors surface here rather than on first use.
            var fileSystem = InternalFileSystem.Create(FileSystemProviderSettings.Default);
            return new MountableProvider(new Lazy<InternalFileSystem>(() => fileSystem));
        }

        /// <summary>
        /// Creates a new mounted <see cref="ReadWriteFileSystemProvider"/> instance over a default internal file system.
        /// </summary>
        /// <returns>A new read/write provider.</returns>
        public static ReadWriteFileSystemProvider CreateMountedDefault()
        {
            var fileSystem = InternalFileSystem.CreateDefault();
            return new MountableProvider(new Lazy<InternalFileSystem>(() => fileSystem));
        }
        #endregion

        #region CreateProvider

        /// <summary>
        /// Creates a new read/write file system provider instance with default settings.
        /// </summary>
        /// <param name="rootPath">The provider root path.</param>
        /// <returns>A new read/write provider.</returns>
        public static ReadWriteFileSystemProvider CreateMounted(string rootPath)
        {
            return CreateMounted(rootPath, FileSystemType.ReadWrite, null);
        }

        /// <summary>
        /// Creates a new file system provider instance.
        /// </summary>
        /// <param name="rootPath">The provider root path.</param>
        /// <param name="fileSystemType">Output file system type that determines which features are available.</param>
        /// <param name="settings">Settings for the new provider. If <paramref name="settings"/> are missing, defaults to <see cref="FileSystemProviderSettings.Default"/>.</param>
        /// <returns>A new read-only or read/write provider with the specified <paramref name="settings"/>.</returns>
        public static ReadWriteFileSystemProvider CreateMounted(string rootPath, FileSystemType fileSystemType, FileSystemProviderSettings settings)
        {
            settings = settings ?? FileSystemProviderSettings.Default;

            // A null or empty drive name in the settings is replaced by a generated one, so every
            // provider made through this overload has a drive name.
            return CreateMounted(string.IsNullOrEmpty(settings.DriveName) ? CreateDriveName() : settings.DriveName, rootPath, fileSystemType, settings);
        }

        /// <summary>
        /// Creates a new read/write file system provider instance with default settings.
        /// </summary>
        /// <param name="driveName">The drive name (required for Windows UNC path).</param>
        /// <param name="rootPath">The provider root path.</param>
        /// <returns>A new read/write provider.</returns>
        public static ReadWriteFileSystemProvider CreateMounted(string driveName, string rootPath)
        {
            return CreateMounted(driveName, rootPath, FileSystemType.ReadWrite, FileSystemProviderSettings.Default);
        }

        /// <summary>
        /// Creates a new file system provider instance.
        /// </summary>
        /// <param name="driveName">The drive name (required for Windows UNC path).</param>
        /// <param name="rootPath">The provider root path.</param>
        /// <param name="fileSystemType">Output file system type that determines which features are available.</param>
        /// <param name="settings">Settings for the new provider. If <paramref name="settings"/> are missing, defaults to <see cref="FileSystemProviderSettings.Default"/>.</param>
        /// <returns>A new read-only or read/write provider with the specified <paramref name="settings"/>.</returns>
        public static ReadWriteFileSystemProvider CreateMounted(string driveName, string rootPath, FileSystemType fileSystemType, FileSystemProviderSettings settings)
        {
            settings = settings ?? FileSystemProviderSettings.Default;
            // The global backend switch picks the storage; the drive name and root path are
            // interpreted by the wrapping step, not by the storage object.
            IFileSystemStorageProvider storage = StorageEnvironment.UsePhysicalBackend ? (IFileSystemStorageProvider)new LocalFileSystemStorageProvider() : new InMemoryStorageProvider();

            return ProviderWrapping.WrapIfNeeded(storage, fileSystemType, driveName, rootPath, settings);
        }

        /// <summary>
        /// Creates a new read-only file system provider instance with a generated drive name.
        /// </summary>
        /// <param name="rootPath">The provider root path.</param>
        /// <returns>A new read-only provider.</returns>
        public static ReadOnlyFileSystemProvider CreateMountedReadOnly(string rootPath)
        {
            return CreateMountedReadOnly(CreateDriveName(), rootPath);
        }

        /// <summary>
        /// Creates a new read-only file system provider instance.
        /// </summary>
        /// <param name="driveName">The drive name (required for Windows UNC path).</param>
        /// <param name="rootPath">The provider root path.</param>
        /// <returns>A new read-only provider.</returns>
        public static ReadOnlyFileSystemProvider CreateMountedReadOnly(string driveName, string rootPath)
        {
            ReadWriteFileSystemProvider provider = CreateMounted(driveName, rootPath, FileSystemType.ReadOnly, FileSystemProviderSettings.Default);
            ((IInternalFileSystemHost)provider).GetFileSystem<InternalFileSystem>();
            return provider;
        }
        #endregion

        #region MountFileSystem

        /// <summary>
        /// Mounts the specified <paramref name="target"/> <see cref="DirectoryNode"/> to the provided <paramref name="link"/> <see cref="NodePath"/> directory in the specified <paramref name="fileSystem"/>.
        /// </summary>
        /// <param name="fileSystem">The file system provider.</param>
        /// <param name="link">The location of the link directory in the source file system.</param>
        /// <param name="target">The target directory that is mounted to the <paramref name="link"/> directory.</param>
        /// <param name="mount">A flag indicating whether the provider of the <paramref name="target"/> is replaced by its terminating file system.</param>
        /// <param name="hideExisting">A flag indicating whether to hide existing children nodes.</param>
        /// <returns>The <paramref name="link"/> directory in the specified <paramref name="fileSystem"/>.</returns>
        /// <exception cref="FileSystemException">Thrown when <paramref name="target"/> does not exist or the <paramref name="link"/> cannot be created.</exception>
        public static DirectoryNode MountFileSystem(this InternalFileSystem fileSystem, NodePath link, DirectoryNode target, bool mount = false, bool? hideExisting = null)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException(nameof(fileSystem));
            }

            if (link == null)
            {
                throw new ArgumentNullException(nameof(link));
            }

            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            if (link.IsEmpty)
            {
                throw new ArgumentException(nameof(link));
            }

            // All path checks and node creation below work on the inner sandbox provider, not on
            // the wrapper passed in.
            var innerFileSystem = fileSystem.VfsProvider;
            var sandboxFeature = innerFileSystem.SandboxProviderFeature;
            // The link is made absolute under the provider's normalized root with its slashes
            // reversed, so it matches the form the mount features compare against.
            var linkNormalized = VfsPath.Combine(innerFileSystem.NormalizedRootPath, PathUtilities.ReverseSlash(link.StringPath));
            if (!sandboxFeature.IsMountSupported)
            {
                throw new FileSystemException(MountOperationNotSupported);
            }

            var memory = innerFileSystem as InternalMemoryFileSystem;
            // An explicit hideExisting from the caller always wins; only when it is null does an
            // in-memory file system supply its own default.
            if (!hideExisting.HasValue && memory != null)
            {
                hideExisting = memory.Options.HideExistingWithMountLink;
            }

            var hide = hideExisting ?? false;
            // An existing node at the link is allowed only when hiding; otherwise mounting would
            // shadow it.
            if (fileSystem.Exists(link) && !hide)
            {
                throw new FileSystemException(ErrorText.Format(MountLinkExists, link));
            }

            // Even when hiding is requested, an existing mount at the link must be unmounted
            // first; mounts are never stacked on one path.
            if (fileSystem.Exists(link) && fileSystem.GetNode(link).VfsNode.IsMountNode)
            {
                throw new FileSystemException(ErrorText.Format(MountLinkExistsWithDifferentLinkType, link));
            }

            if (!target.Exists())
            {
                throw new FileSystemException(ErrorText.FormatArgs(MountedDirectoryDeleted));
            }

            var parentPath = link.ParentPath;
            // The parent must be a directory. A missing parent passes this check and is created by
            // GetOrCreateNode below.
            if (fileSystem.Exists(parentPath) && PathLink(fileSystem, link))
            {
                throw new FileSystemException(ErrorText.Format(LinkMustPointToDirectory, parentPath));
            }

            var providerToMount = target.ToVfsNode().GetProvider() as IVfsProvider;
            // With mount set, the target's provider is swapped for its terminating file system, so
            // the link points at the end of any provider chain.
            if (mount)
            {
                providerToMount = providerToMount.TerminatingFileSystem();
            }

            // The mount feature records the target root path and the normalized link path;
            // clean-up later finds it again by the mounted provider's root path.
            var mountNode = new MountNodeVfsFeature(((IVfsNode)((IRootNodeProvider)providerToMount).GetRootNode()).Path, linkNormalized);
            var mountNodeScope = new MountScopeVfsFeature(providerToMount, mountNode);
            var linkNode = VfsProviderExtensions.GetOrCreateNode(innerFileSystem, VfsPath.Combine(innerFileSystem.NormalizedRootPath, PathUtilities.ReverseSlash(parentPath.StringPath)));

            var linkProvider = ((IVfsNode)linkNode).Provider;
            var properties = new NodeProperties();
            // The link directory carries the target root node as a property, so it can resolve to
            // the target.
            properties.SetValue("Extended property - link node target", ((IRootNodeProvider)providerToMount).GetRootNode());
            VfsDirectoryNode directoryNode = ((IVfsDirectoryFactory)linkProvider).CreateDirectory(link.FileName, linkNode, properties);

            lock (MountLockObject)
            {
                // The hide flag is set on the node only while the callback runs and the mount
                // context is on; the callback swaps in the resolved node, so the attach calls and
                // the result use the resolved directory.
                CanLinkHideExistingNode(directoryNode, hide, () => directoryNode = ((IVfsNode)directoryNode).Resolve() as VfsDirectoryNode);

                // Both the host provider and the link's own provider get the scope;
                // AttachMountScope skips a provider whose root equals the scope's root.
                AttachMountScope(innerFileSystem, mountNodeScope);
                AttachMountScope(((IVfsNode)directoryNode).Provider, mountNodeScope);

                return VfsNodeExtensions.ToNode<DirectoryNode>(directoryNode);
            }
        }

        /// <summary>
        /// Mounts the specified <paramref name="target"/> <see cref="DirectoryNode"/> to the provided <paramref name="link"/> <see cref="NodePath"/> directory in the specified <paramref name="fileSystem"/> <see cref="FileSystemProvider"/>.
        /// </summary>
        /// <param name="fileSystem">The file system provider.</param>
        /// <param name="link">The location of the link directory in the source <paramref name="fileSystem"/>.</param>
        /// <param name="target">The target directory that is mounted to the <paramref name="link"/>.</param>
        /// <param name="hideExisting">A flag indicating whether to hide existing children nodes.</param>
        /// <returns>The <paramref name="link"/> directory in the specified source <paramref name="fileSystem"/>.</returns>
        /// <exception cref="FileSystemException">Thrown when <paramref name="target"/> does not exist or the <paramref name="link"/> cannot be created.</exception>
        public static DirectoryNode MountFileSystem(this FileSystemProvider fileSystem, NodePath link, DirectoryNode target, bool? hideExisting = null)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException(nameof(fileSystem));
            }

            // Provider-level mounts always pass mount as true, so the target is always replaced by
            // its terminating file system.
            return MountFileSystem(((IInternalFileSystemHost)fileSystem).GetFileSystem<InternalFileSystem>(), link, target, true, hideExisting);
        }

        /// <summary>
        /// Mounts the root directory of the specified <paramref name="target"/> to the provided <paramref name="link"/> <see cref="NodePath"/> directory in the specified <paramref name="fileSystem"/>.
        /// </summary>
        /// <param name="fileSystem">The source file system.</param>
        /// <param name="link">The location of the link directory in the source <paramref name="fileSystem"/>.</param>
        /// <param name="target">The target file system that is mounted to the <paramref name="link"/>.</param>
        /// <param name="mount">A flag indicating whether the provider of the <paramref name="target"/> is replaced by its terminating file system.</param>
        /// <param name="hideExisting">A flag indicating whether to hide existing children nodes.</param>
        /// <returns>The <paramref name="link"/> directory in the specified source <paramref name="fileSystem"/>.</returns>
        /// <exception cref="FileSystemException">Thrown when <paramref name="target"/> does not exist or the <paramref name="link"/> cannot be created.</exception>
        public static DirectoryNode MountFileSystem(this InternalFileSystem fileSystem, NodePath link, InternalFileSystem target, bool mount = false, bool? hideExisting = null)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            return fileSystem.MountFileSystem(link, target.Directory(), mount, hideExisting);
        }

        /// <summary>
        /// Mounts the root directory of the <paramref name="target"/> provider to the provided <paramref name="link"/> directory in the <paramref name="fileSystem"/> provider.
        /// </summary>
        /// <returns>The <paramref name="link"/> directory in the specified source <paramref name="fileSystem"/>.</returns>
        /// <exception cref="FileSystemException">Thrown when the <paramref name="link"/> cannot be created.</exception>
        public static DirectoryNode MountFileSystem(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider target, bool? hideExisting = null)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException(nameof(fileSystem));
            }

            var sourceFileSystem = ((IInternalFileSystemHost)fileSystem).GetFileSystem<InternalFileSystem>();
            var targetFileSystem = ((IInternalFileSystemHost)target).GetFileSystem<InternalFileSystem>();
            return MountFileSystem(sourceFileSystem, link, targetFileSystem, true, hideExisting);
        }

        /// <summary>
        /// Mounts the specified <paramref name="targetDirectory"/> from the <paramref name="targetProvider"/> <see cref="FileSystemProvider"/> to the provided <paramref name="link"/> <see cref="NodePath"/> directory in <paramref name="fileSystem"/>.
        /// </summary>
        /// <exception cref="MissingNodeException"><paramref name="targetDirectory"/> does not exist in the target file system provider.</exception>
        /// <returns>The <paramref name="link"/> directory in the specified source <paramref name="fileSystem"/>.</returns>
        /// <inheritdoc cref="MountFileSystem(FileSystemProvider,Rebex.IO.FileSystem.NodePath,Rebex.IO.FileSystem.DirectoryNode,System.Nullable{bool})"/>
        public static DirectoryNode MountFileSystem(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider targetProvider, NodePath targetDirectory, bool? hideExisting = null)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException(nameof(fileSystem));
            }

            if (targetProvider == null)
            {
                throw new ArgumentNullException(nameof(targetProvider));
            }

            if (NodePath.IsNullOrEmpty(targetDirectory))
            {
                throw new ArgumentException(nameof(targetDirectory));
            }

            // A path that exists but is a file also gives null here and is reported as a missing
            // node.
            var target = ((IInternalFileSystemHost)targetProvider).GetFileSystem<InternalFileSystem>().GetNode(targetDirectory) as DirectoryNode;
            if (target == null)
            {
                throw new MissingNodeException(targetDirectory.StringPath);
            }

            return MountFileSystem(fileSystem, link, target, hideExisting);
        }
        #endregion

        #region UnmountFileSystem

        /// <summary>
        /// Unmounts the mounted <see cref="DirectoryNode"/> from the <paramref name="fileSystem"/>.
        /// </summary>
        public static void UnmountFileSystem(this InternalFileSystem fileSystem, DirectoryNode mountedDirectory)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException(nameof(fileSystem));
            }

            if (mountedDirectory == null)
            {
                throw new ArgumentNullException(nameof(mountedDirectory));
            }

            var vsfs = fileSystem.VfsProvider;
            if (!vsfs.SandboxProviderFeature.IsMountSupported)
            {
                throw new FileSystemException(MountOperationNotSupported);
            }

            if (mountedDirectory.IsDeleted)
            {
                throw new FileSystemException(MountLinkDeleted);
            }

            // The effective node is checked, so a link that has already resolved elsewhere is
            // rejected unless it is still a mount node.
            var originalNode = mountedDirectory.GetEffectiveVfsNode();
            if (!originalNode.IsMountNode)
            {
                throw new FileSystemException(CannotUnmountDirectory);
            }

            lock (MountLockObject)
            {
                // Both providers are captured before removal, since removing the node can make
                // them unreachable from the directory.
                var vfsProviderNew = VfsNodeExtensions.GetLinkNode(mountedDirectory.VfsNode).Provider;
                var vfsProviderOld = mountedDirectory.SourceVfsNode.Provider;
                CanLinkHideExistingNode(originalNode, null, () =>
                {
                    originalNode.Remove();
                    // Runs with the mount context on, so removing the node and tidying empty
                    // virtual parents behave as mount operations.
                    HideOrDeleteVirtualNode(fileSystem, mountedDirectory);
                });
                // The scope is removed from the link's provider and from the host, matching the
                // two providers that mount attached it to.
                CleanUpMountChanges(new ISandboxVfsProvider[] { vfsProviderNew, vsfs }, vfsProviderOld);
            }
        }

        private static void CleanUpMountChanges(IEnumerable<ISandboxVfsProvider> vfsProvidersToCleanUp, ISandboxVfsProvider mountedVfsProvider)
        {
            // The mounted provider's root path is the key under which its scope was registered by
            // AttachMountScope.
            var basePaths = mountedVfsProvider.NormalizedRootPath;
            var mountProviders = new ConcurrentBag<ISandboxVfsProvider>();
            foreach (var mountProvider in vfsProvidersToCleanUp)
            {
                CleanProvider(basePaths, mountProvider, mountProviders);
            }

            // Every provider found is invalidated, so no provider keeps stale mount content.
            foreach (var mountProvider1 in mountProviders.Distinct())
            {
                VfsProviderExtensions.Invalidate(mountProvider1);
            }
        }

        private static void CleanProvider(string basePaths, ISandboxVfsProvider vfsProviderToCleanUp, ConcurrentBag<ISandboxVfsProvider> mountProviders)
        {
            // Case-insensitive root comparison mirrors AttachMountScope: a provider whose root
            // equals the mounted root never received a scope.
            if (basePaths.Equals(vfsProviderToCleanUp.NormalizedRootPath, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            var mountFeature = GetMountFeature(vfsProviderToCleanUp);
            if (mountFeature == null)
            {
                return;
            }

            var sameProvider = mountFeature.ActiveNodeFeaturesCollection().GetNodeFeature(basePaths, null);
            if (sameProvider != null)
            {
                mountProviders.Add(sameProvider);
            }

            // The scope is removed even when no active feature was found, so repeated clean-up is
            // harmless.
            mountFeature.UpdateNodeFeatures(features => features.Without(basePaths));
        }

        /// <summary>
        /// Unmounts the mounted <see cref="DirectoryNode"/> from the <paramref name="fileSystem"/>.
        /// </summary>
        public static void UnmountFileSystem(this FileSystemProvider fileSystem, DirectoryNode mountedDirectory)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException(nameof(fileSystem));
            }

            UnmountFileSystem(((IInternalFileSystemHost)fileSystem).GetFileSystem<InternalFileSystem>(), mountedDirectory);
        }
        #endregion

        #region UnmountByLinkFileSystem

        /// <summary>
        /// Unmounts the mounted <see cref="DirectoryNode"/> from the <paramref name="fileSystem"/>.
        /// </summary>
        /// <param name="link">The path of the link directory to unmount.</param>
        /// <param name="fileSystem">The affected filesystem.</param>
        public static void UnmountFileSystem(this InternalFileSystem fileSystem, NodePath link)
        {
            if (link == null)
            {
                throw new ArgumentNullException(nameof(link));
            }

            if (link.IsEmpty)
            {
                throw new ArgumentException(nameof(link));
            }

            var directoryNode = fileSystem.GetNode(link);
            // Unmount by path needs a directory; a file at the link gives the same error text as a
            // bad mount parent.
            if (!directoryNode.IsDirectory)
            {
                throw new FileSystemException(ErrorText.Format(LinkMustPointToDirectory, link));
            }

            UnmountFileSystem(fileSystem, directoryNode as DirectoryNode);
        }

        /// <summary>
        /// Unmounts the link <see cref="DirectoryNode" /> from the <paramref name="fileSystem"/> provider.
        /// </summary>
        /// <inheritdoc cref="UnmountFileSystem(InternalFileSystem, NodePath)"/>
        public static void UnmountFileSystem(this FileSystemProvider fileSystem, NodePath link)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException(nameof(fileSystem));
            }

            UnmountFileSystem(((IInternalFileSystemHost)fileSystem).GetFileSystem<InternalFileSystem>(), link);
        }
        #endregion

        #region Auxiliary methods

        /// <summary>
        /// Walks up from the unmounted link's parent and removes the topmost ancestor whose only
        /// child was on the path just walked, so folders created only to hold the link disappear.
        /// Stops at the root or at a mount node; if it stops at a mount node nothing is removed.
        /// </summary>
        private static void HideOrDeleteVirtualNode(InternalFileSystem fileSystem, DirectoryNode mountedDirectory)
        {
            IVfsNode emptyNode = null;
            var previousNode = mountedDirectory.GetEffectiveVfsNode();
            var currentNode = fileSystem.GetNode(mountedDirectory.Parent.Path).GetEffectiveVfsNode();
            // A parent counts as empty when every child equals the previous node in the walk. With
            // a link at /a/b/link where a and b held nothing else, a is removed, along with b
            // under it.
            while (!currentNode.IsRoot && !currentNode.IsMountNode && !currentNode.GetChildren().Any(child => !child.Equals(previousNode)))
            {
                emptyNode = currentNode;
                previousNode = currentNode;
                currentNode = fileSystem.GetNode((NodePath)currentNode.Parent.Path.Value).GetEffectiveVfsNode();
            }

            if (currentNode.IsMountNode)
            {
                emptyNode = null;
            }

            if (emptyNode != null)
            {
                emptyNode.Remove();
            }
        }

        /// <summary>
        /// Whatever the callback does, the finally always clears the mount context and removes the
        /// hide flag, so a throwing callback leaves no marker behind.
        /// </summary>
        private static void CanLinkHideExistingNode(IVfsNode node, bool? hideExisting, Action action)
        {
            try
            {
                if (hideExisting.HasValue)
                {
                    node.Properties.SetValue("___Rebex.CanLinkHideExistingNode", hideExisting);
                }

                SetMountProviders(node, true);
                action();
            }
            finally
            {
                SetMountProviders(node, false);
                node.Properties.Remove("___Rebex.CanLinkHideExistingNode");
            }
        }

        private static void SetMountProviders(IVfsNode node, bool value)
        {
            // The flag is applied to every node the enumeration returns for this node, not only
            // the node itself.
            var nodesToSet = VfsNodeExtensions.EnumerateNodes(node, null);
            nodesToSet.ForEach(current =>
            {
                var contextNode = current as IMountContextNode;
                if (contextNode != null)
                {
                    contextNode.Context.SetValue<bool>(current, "___Rebex.MountContext", value);
                }
            });
        }

        private static string CreateDriveName() => DriveNameGenerator.CreateName<DriveNameScope>(DriveNameScopeInstance);

        private static void AttachMountScope(ISandboxVfsProvider vfsProvider, ISandboxVfsProvider mountScope)
        {
            // Attaching a provider's own root as a scope would make it mount itself, so that case
            // is skipped.
            if (mountScope.NormalizedRootPath.Equals(vfsProvider.NormalizedRootPath, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            var mountFeature = GetMountFeature(vfsProvider);
            if (mountFeature != null)
            {
                mountFeature.EnableNodeFeatures(new NodeFeatureCollection(new ISandboxVfsProvider[] { mountScope }));
            }
        }

        private static MountFeatureVfsProvider GetMountFeature(ISandboxVfsProvider sequence)
        {
            return sequence as MountFeatureVfsProvider;
        }

        /// <summary>
        /// True when the parent of the link exists as a file rather than a directory.
        /// </summary>
        private static bool PathLink(InternalFileSystem innerFileSystem, NodePath link)
        {
            var parentNodePath = link.ParentPath;
            var parentNode = innerFileSystem.GetNode(parentNodePath);
            return !parentNode.IsDirectory;
        }
        #endregion

        private class DriveNameScope
        {
        }
    }
}
