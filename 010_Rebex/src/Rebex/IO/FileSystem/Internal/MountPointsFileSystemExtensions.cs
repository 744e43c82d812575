/*
 * Extension methods that create providers and attach or detach one directory tree under a link
 * path of a virtual file system. Mount checks its inputs, builds a MountedDriver that maps the
 * target root path onto the link path, and creates the link directory holding the target root as a
 * property. Then, under a shared lock, it refreshes the link with the mount context flag set and
 * records the mounted driver in mount registries. Unmount deletes the link and its empty parents
 * under the same flag, removes registry entries keyed by the target protocol, and invalidates one
 * removed driver. FileSystemProvider overloads unwrap their VirtualFileSystem and ask for the
 * target driver to be wrapped.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem.Internal;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal
{
	internal static class MountPointsFileSystemExtensions
	{
		private const string MountInfoInvalidNodeAlreadyExist =
			"Link {0}- Cannot create a file when that file already exists.";
		private const string ErrorLinksNotSupported =
			"Error - file system does not support mounting and unmounting.";
		private const string ErrorLinkSourceNode =
			"Could not mount deleted directory.";
		private const string ErrorInvalidLinkParentPath =
			"Invalid link path. Could not resolve path: {0}.";
		private const string ErrorLinkUnmount =
			"Could not unmount directory.";
		private const string ErrorLinkUnmountAlreadyUnmounted =
			"Could not unmount already deleted link.";

		/// <summary>
		/// Key instance passed to PathProvider to obtain the default root path for disk providers.
		/// </summary>
		private static readonly DefaultRootKey RootKey = new DefaultRootKey();
		/// <summary>
		/// Serializes the refresh, registry and delete steps of Mount and Unmount across threads.
		/// </summary>
		private static readonly object SyncRoot = new object();
		private static readonly IUniquePathProvider PathProvider = new UniquePathProvider();

		public static ReadWriteFileSystemProvider CreateProvider()
		{
			VirtualFileSystem fileSystem = VirtualFileSystem.Create();
			// The lambda captures the already created file system, so the Lazy hands back that
			// same instance and does not defer creation.
			return new VirtualFileSystemProvider(new Lazy<VirtualFileSystem>(() => fileSystem));
		}

		public static ReadWriteFileSystemProvider CreateAlternateProvider()
		{
			VirtualFileSystem fileSystem = VirtualFileSystem.CreateAlternate();
			return new VirtualFileSystemProvider(new Lazy<VirtualFileSystem>(() => fileSystem));
		}

		public static ReadWriteFileSystemProvider CreateDiskProvider(string name)
		{
			return CreateDiskProvider(name, FileSystemType.ReadWrite);
		}

		public static ReadWriteFileSystemProvider CreateDiskProvider(string name, FileSystemType type)
		{
			string rootPath = GetDefaultRootPath();
			return CreateDiskProvider(rootPath, name, type);
		}

		public static ReadWriteFileSystemProvider CreateDiskProvider(string rootPath, string name)
		{
			return CreateDiskProvider(rootPath, name, FileSystemType.ReadWrite);
		}

		public static ReadWriteFileSystemProvider CreateDiskProvider(string rootPath, string name, FileSystemType type)
		{
			IFileApi api;
			// Win32FileApi is used on platforms that are not Unix-like, ManagedFileApi on the
			// rest.
			if (!PlatformInfo.IsUnixLike)
			{
				api = new Win32FileApi();
			}
			else
			{
				api = new ManagedFileApi();
			}

			return LocalFileSystemFactory.Create(api, type, rootPath, name);
		}

		public static ReadOnlyFileSystemProvider CreateReadOnlyDiskProvider(string name)
		{
			string rootPath = GetDefaultRootPath();
			return CreateReadOnlyDiskProvider(rootPath, name);
		}

		public static ReadOnlyFileSystemProvider CreateReadOnlyDiskProvider(string rootPath, string name)
		{
			// The same disk factory is used with FileSystemType.ReadOnly.
			ReadWriteFileSystemProvider provider = CreateDiskProvider(rootPath, name, FileSystemType.ReadOnly);
			((IInnerServiceProvider)provider).GetInnerService<VirtualFileSystem>();
			return provider;
		}

		public static DirectoryNode Mount(this VirtualFileSystem fileSystem, NodePath link, DirectoryNode target, bool wrapTarget = false)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			if (link == null) throw new ArgumentNullException("link");
			if (target == null) throw new ArgumentNullException("target");
			if (link.IsEmpty) throw new ArgumentException("link");

			IModifying driver = fileSystem.Driver;
			ProviderCapabilities capabilities = ((ProviderDriver)driver).Capabilities;
			string protocol = ((ProviderDriver)driver).Protocol;
			// The normalized link path is qualified with the host driver's protocol and becomes
			// the destination side of the mount mapping.
			InternalPath linkPath = InternalPath.Create(protocol, new[] { PathNormalizer.Normalize(link.StringPath) });

			if (!capabilities.SupportsMountCommand)
				throw new FileSystemException(ErrorLinksNotSupported);

			if (fileSystem.NodeExists(link))
				throw new FileSystemException(string.Format(MountInfoInvalidNodeAlreadyExist, link));

			if (!target.Exists())
				throw new FileSystemException(ErrorLinkSourceNode);

			// The parent is checked only when it exists; a missing parent is created later by
			// EnsureParentDirectory.
			if (fileSystem.NodeExists(link.ParentPath) && IsParentNotDirectory(fileSystem, link))
				throw new FileSystemException(string.Format(ErrorInvalidLinkParentPath, link.ParentPath));

			IModifying targetDriver = target.GetNodeInfo().GetDriver() as IModifying;
			// The FileSystemProvider overloads pass true, so their target driver goes through
			// DriverUtils.Wrap.
			if (wrapTarget)
			{
				targetDriver = DriverUtils.Wrap(targetDriver);
			}

			// Maps the target driver's root path onto the link path.
			var mapping = new MountPathMapping(((InternalNode)((IRootProvider)targetDriver).GetRoot()).Path, linkPath);
			var mountedDriver = new MountedDriver(targetDriver, mapping);
			InternalDirectory parent = DriverUtils.EnsureParentDirectory(driver, linkPath);

			var properties = new NodeProperties();
			// The link directory carries the target root under this property key.
			properties.Add("Extended property - link node target", ((IRootProvider)targetDriver).GetRoot());
			NodeContainer linkNode = ((IDirectoryFactory)parent.FileSystemProvider).CreateDirectory(link.FileName, parent, properties);

			lock (SyncRoot)
			{
				// The refresh runs with the mount context flag set on the link and its ancestors;
				// the flag is cleared afterwards.
				RunInMountContext(linkNode, () =>
				{
					linkNode = linkNode.Refresh() as NodeContainer;
				});
				// The mounted driver is registered with the host driver and with the link node's
				// provider; RegisterMount skips any provider whose protocol equals the mounted
				// one.
				RegisterMount(driver, mountedDriver);
				RegisterMount(linkNode.FileSystemProvider, mountedDriver);
				return NodeHelper.ToPublicNode<DirectoryNode>(linkNode);
			}
		}

		public static DirectoryNode Mount(this FileSystemProvider fileSystem, NodePath link, DirectoryNode target)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");

			VirtualFileSystem virtualFileSystem = ((IInnerServiceProvider)fileSystem).GetInnerService<VirtualFileSystem>();
			return Mount(virtualFileSystem, link, target, true);
		}

		public static DirectoryNode Mount(this VirtualFileSystem fileSystem, NodePath link, VirtualFileSystem target, bool wrapTarget = false)
		{
			if (target == null) throw new ArgumentNullException("target");

			// A whole virtual file system is mounted through its root directory.
			return Mount(fileSystem, link, target.GetRoot(), wrapTarget);
		}

		public static DirectoryNode Mount(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider target)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");

			VirtualFileSystem virtualFileSystem = ((IInnerServiceProvider)fileSystem).GetInnerService<VirtualFileSystem>();
			VirtualFileSystem targetFileSystem = ((IInnerServiceProvider)target).GetInnerService<VirtualFileSystem>();
			return Mount(virtualFileSystem, link, targetFileSystem, true);
		}

		public static DirectoryNode Mount(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider targetProvider, NodePath targetDirectory)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			if (targetProvider == null) throw new ArgumentNullException("targetProvider");
			if (NodePath.IsNullOrEmpty(targetDirectory)) throw new ArgumentException("targetDirectory");

			VirtualFileSystem targetFileSystem = ((IInnerServiceProvider)targetProvider).GetInnerService<VirtualFileSystem>();
			// The cast yields null for a file as well as for a missing node; both end in
			// MissingNodeException.
			DirectoryNode directory = targetFileSystem.GetNode(targetDirectory) as DirectoryNode;
			if (directory == null)
				throw new MissingNodeException(targetDirectory.StringPath);

			return Mount(fileSystem, link, directory);
		}

		public static void Unmount(this VirtualFileSystem fileSystem, DirectoryNode mountedDirectory)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			if (mountedDirectory == null) throw new ArgumentNullException("mountedDirectory");

			IModifying driver = fileSystem.Driver;
			ProviderCapabilities capabilities = ((ProviderDriver)driver).Capabilities;
			if (!capabilities.SupportsMountCommand)
				throw new FileSystemException(ErrorLinksNotSupported);

			// A deleted directory and a directory that is not a mount point are rejected before
			// the lock is taken.
			if (mountedDirectory.IsDeleted)
				throw new FileSystemException(ErrorLinkUnmountAlreadyUnmounted);

			InternalNode linkNode = mountedDirectory.GetInternalNode();
			if (!linkNode.IsMountPoint)
				throw new FileSystemException(ErrorLinkUnmount);

			lock (SyncRoot)
			{
				// Both providers are read before the link node is deleted inside the mount
				// context.
				ProviderDriver linkProvider = NodeHelper.RepelteDorde(mountedDirectory.LinkNode).FileSystemProvider;
				ProviderDriver targetProvider = mountedDirectory.TargetNode.FileSystemProvider;
				RunInMountContext(linkNode, () =>
				{
					linkNode.Delete();
					RemoveEmptyParents(fileSystem, mountedDirectory);
				});
				// Registry entries are removed from the link's provider and the host driver, keyed
				// by the target provider's protocol.
				UnregisterMount(new ProviderDriver[] { linkProvider, driver }, targetProvider);
			}
		}

		private static void UnregisterMount(IEnumerable<ProviderDriver> providers, ProviderDriver mounted)
		{
			string protocol = mounted.Protocol;
			var removed = new ConcurrentBag<ProviderDriver>();
			foreach (ProviderDriver provider in providers)
			{
				RemoveMount(protocol, provider, removed);
			}

			// Only the first driver collected from the registries is invalidated, even when
			// several were removed.
			ProviderDriver first = removed.FirstOrDefault();
			if (first != null)
			{
				DriverUtils.Invalidate(first);
			}
		}

		private static void RemoveMount(string protocol, ProviderDriver provider, ConcurrentBag<ProviderDriver> removed)
		{
			// Skips a provider sharing the mounted protocol, mirroring RegisterMount.
			if (protocol.Equals(provider.Protocol, StringComparison.OrdinalIgnoreCase))
				return;

			IMountRegistry registry = AsMountRegistry(provider);
			if (registry != null)
			{
				// The mounted driver is read before its key is removed so the caller can
				// invalidate it.
				ProviderDriver mounted = registry.GetMounts().GetValueOrDefault(protocol, default(ProviderDriver));
				if (mounted != null)
				{
					removed.Add(mounted);
				}

				registry.UpdateMounts(mounts => mounts.Remove(protocol));
			}
		}

		public static void Unmount(this FileSystemProvider fileSystem, DirectoryNode mountedDirectory)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");

			VirtualFileSystem virtualFileSystem = ((IInnerServiceProvider)fileSystem).GetInnerService<VirtualFileSystem>();
			Unmount(virtualFileSystem, mountedDirectory);
		}

		public static void Unmount(this VirtualFileSystem fileSystem, NodePath link)
		{
			if (link == null) throw new ArgumentNullException("link");
			if (link.IsEmpty) throw new ArgumentException("link");

			NodeBase node = fileSystem.GetNode(link);
			// A node that is not a directory is rejected with the invalid path message.
			if (!node.IsDirectory)
				throw new FileSystemException(string.Format(ErrorInvalidLinkParentPath, link));

			Unmount(fileSystem, node as DirectoryNode);
		}

		public static void Unmount(this FileSystemProvider fileSystem, NodePath link)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");

			VirtualFileSystem virtualFileSystem = ((IInnerServiceProvider)fileSystem).GetInnerService<VirtualFileSystem>();
			Unmount(virtualFileSystem, link);
		}

		/// <summary>
		/// Deletes parent directories of an unmounted link which hold nothing else.
		/// </summary>
		private static void RemoveEmptyParents(VirtualFileSystem fileSystem, DirectoryNode mountedDirectory)
		{
			InternalNode toDelete = null;
			InternalNode child = mountedDirectory.GetInternalNode();
			InternalNode current = fileSystem.GetNode(mountedDirectory.Parent.Path).GetInternalNode();

			// Walks up from the link's parent while the current directory is not the root, not a
			// mount point, and has no child other than the one on the way to the link. Example:
			// for /a/b/link where b holds only link and a holds only b, toDelete becomes b and
			// then a, and the walk stops at the root.
			for (; !current.IsRootDirectory && !current.IsMountPoint && !current.GetChildren().Any(n => !n.Equals(child));
				current = fileSystem.GetNode((NodePath)current.ParentNode.Path.LocalPath).GetInternalNode())
			{
				toDelete = current;
				child = current;
			}

			// When the walk stops at a mount point, nothing is deleted, so for /m/x/link with m a
			// mount point the empty x is kept.
			if (current.IsMountPoint)
			{
				toDelete = null;
			}

			if (toDelete != null)
			{
				// A single Delete call on the topmost directory found by the walk.
				toDelete.Delete();
			}
		}

		private static void RunInMountContext(InternalNode node, Action action)
		{
			try
			{
				SetMountContext(node, true);
				action();
			}
			finally
			{
				// The flag is cleared in finally, so it does not stay set when the action throws.
				SetMountContext(node, false);
			}
		}

		private static void SetMountContext(InternalNode node, bool value)
		{
			// Only the nodes in the parent chain that are PropertyNode instances get the flag.
			EnumerableUtils.ForEach<InternalNode>(NodeHelper.GetParentChain(node, null), n =>
			{
				var propertyNode = n as PropertyNode;
				if (propertyNode != null)
				{
					propertyNode.Properties.SetValue<bool>(n, "___Rebex.MountContext", value);
				}
			});
		}

		private static string GetDefaultRootPath()
		{
			string path = PathProvider.GetPath<DefaultRootKey>(RootKey);
			return path;
		}

		private static void RegisterMount(ProviderDriver provider, ProviderDriver mounted)
		{
			if (mounted.Protocol.Equals(provider.Protocol, StringComparison.OrdinalIgnoreCase))
				return;

			IMountRegistry registry = AsMountRegistry(provider);
			if (registry != null)
			{
				registry.AddMounts(new ProviderMountSet(new[] { mounted }));
			}
		}

		private static IMountRegistry AsMountRegistry(ProviderDriver provider)
		{
			IMountRegistry registry = provider as IMountRegistry;
			return registry;
		}

		private static bool IsParentNotDirectory(VirtualFileSystem fileSystem, NodePath link)
		{
			return !fileSystem.GetNode(link.ParentPath).IsDirectory;
		}

		/// <summary>
		/// Empty type whose static instance serves only as the path provider key.
		/// </summary>
		private class DefaultRootKey
		{
		}
	}
}
