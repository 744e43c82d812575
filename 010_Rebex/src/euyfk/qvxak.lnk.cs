using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;

namespace euyfk
{
	/// <summary>
	/// Helper class that creates file system providers and contains extension methods for symbolic link manipulation.
	/// </summary>
	internal static class LinkExtensions
	{
		private const string LinkExistsMessage = "Link {0}- Cannot create a file when that file already exists.";
		private const string LinkOnMountPathMessage = "Link {0} - found another link on the mount path. Unmount existing link first and then retry mount operation.";
		private const string MountNotSupportedMessage = "Error - file system does not support mounting and unmounting.";
		private const string DeletedDirectoryMessage = "Could not mount deleted directory.";
		private const string InvalidLinkPathMessage = "Invalid link path. Could not resolve path: {0}.";
		private const string UnmountFailedMessage = "Could not unmount directory.";
		private const string DeletedLinkMessage = "Could not unmount already deleted link.";
		private static readonly DriveNameOwner driveNameOwner = new DriveNameOwner();
		private static readonly object mountLock = new object();
		private static readonly abwxj driveNameGenerator = new xvxfs();

		#region Public API
		/// <summary>
		/// Creates the in-memory file system with default settings.
		/// </summary>
		/// <returns> New in-memory file system.</returns>
		public static ReadWriteFileSystemProvider CreateMemoryFileSystem()
		{
			var fileSystem = ezygv.tknoq(FileSystemProviderSettings.Default);
			// The file system is built here, before the Lazy, so creation errors surface from this
			// call and not on first access through the provider.
			return new vlcxo(new Lazy<ezygv>(() => fileSystem));
		}


		/// <summary>
		/// Creates the in-memory file system.
		/// </summary>
		/// <returns> New in-memory file system.</returns>
		public static ReadWriteFileSystemProvider CreateBasicMemoryFileSystem()
		{
			// Unlike CreateMemoryFileSystem, no settings are passed, so this file system starts
			// without the default provider settings.
			var fileSystem = ezygv.muics();
			return new vlcxo(new Lazy<ezygv>(() => fileSystem));
		}

		/// <summary>
		/// Creates new read-write file system provider.
		/// </summary>
		/// <param name="rootPathOnDisk"> Path to root of local storage.</param>
		/// <returns> File system provider for the new file system.</returns>
		public static ReadWriteFileSystemProvider CreateDiskFileSystem(string rootPathOnDisk)
		{
			return CreateDiskFileSystem(rootPathOnDisk, FileSystemType.ReadWrite, null);
		}

		/// <summary>
		/// Creates new file system provider with the specified settings.
		/// </summary>
		/// <param name="rootPathOnDisk"> Path to root of local storage.</param>
		/// <param name="type"> Type of the file system.</param>
		/// <param name="settings"> Provider settings.</param>
		/// <returns>File system provider for the new file system.</returns>
		public static ReadWriteFileSystemProvider CreateDiskFileSystem(string rootPathOnDisk, FileSystemType type, FileSystemProviderSettings settings)
		{
			settings = settings ?? FileSystemProviderSettings.Default;
			// A drive name set in the settings wins over a generated one; an empty name counts as
			// unset and gets a generated name too.
			return CreateDiskFileSystem(string.IsNullOrEmpty(settings.DriveName) ? GenerateDriveName() : settings.DriveName, rootPathOnDisk, type, settings);
		}

		/// <summary>
		/// Creates new read-write file system provider.
		/// </summary>
		/// <param name="driveName"> Drive name.</param>
		/// <param name="rootPathOnDisk"> Root path.</param>
		/// <returns> File system provider for the new file system.</returns>
		public static ReadWriteFileSystemProvider CreateDiskFileSystem(string driveName, string rootPathOnDisk)
		{
			return CreateDiskFileSystem(driveName, rootPathOnDisk, FileSystemType.ReadWrite, FileSystemProviderSettings.Default);
		}

		public static ReadWriteFileSystemProvider CreateDiskFileSystem(string driveName, string rootPathOnDisk, FileSystemType type, FileSystemProviderSettings settings)
		{
			settings = settings ?? FileSystemProviderSettings.Default;
			gnriq storage;
			// One of two storage back ends is chosen from a process-wide flag; both are passed to
			// the same factory, so the provider type is the same either way.
			if (!gmmth.nayzc)
				storage = new jervw();
			else
				storage = new qwzir();
			return ozuoc.sozcj(storage, type, driveName, rootPathOnDisk, settings);
		}

		/// <summary>
		/// Creates new read-only file system provider.
		/// </summary>
		/// <param name="rootPathOnDisk"> Path to the physical storage.</param>
		/// <returns> File system provider for the new file system.</returns>
		public static ReadOnlyFileSystemProvider CreateReadOnlyDiskFileSystem(string rootPathOnDisk)
		{
			return CreateReadOnlyDiskFileSystem(GenerateDriveName(), rootPathOnDisk);
		}

		/// <summary>
		/// Creates new read-only file system provider.
		/// </summary>
		/// <param name="driveName"> Drive name.</param>
		/// <param name="rootPathOnDisk"> Path to root of physical storage of the file system.</param>
		/// <returns> File system provider for the new file system.</returns>
		public static ReadOnlyFileSystemProvider CreateReadOnlyDiskFileSystem(string driveName, string rootPathOnDisk)
		{
			var provider = CreateDiskFileSystem(driveName, rootPathOnDisk, FileSystemType.ReadOnly, FileSystemProviderSettings.Default);
			((kudoa)provider).rywtz<ezygv>();
			return provider;
		}

		/// <summary>
		/// Mounts the directory to create a symbolic link.
		/// </summary>
		/// <param name="fileSystem">File system.</param>
		/// <param name="link">Path to the future symbolic link.</param>
		/// <param name="target">Target of the symbolic link.</param>
		/// <param name="wrapTarget">Whether the target provider is wrapped before mounting.</param>
		/// <param name="canHideExistingNode">Whether the link can hide an existing node; when null, the provider setting is used.</param>
		/// <returns>New directory node that represents the symbolic link.</returns>
		/// <exception cref="System.ArgumentNullException">If any of the arguments is null.</exception>
		/// <exception cref="ArgumentException">If link path equals <see cref="Rebex.IO.FileSystem.NodePath.EmptyPath"/>.</exception>
		/// <exception cref="FileSystemException">If the link cannot be created on a given position, either because
		/// <para>the file system does not support links (file system rights do not include links mounting right) or</para>
		/// <para>the parent node of link node is not a directory or</para>
		/// <para>the existing node cannot be hidden or is another link or</para>
		/// <para>the target directory does not exist.</para></exception>
		public static DirectoryNode MountDirectory(this ezygv fileSystem, NodePath link, DirectoryNode target, bool wrapTarget = false, bool? canHideExistingNode = null)
		{
			if (fileSystem == null) throw new ArgumentNullException(nameof(fileSystem));
			if (link == null) throw new ArgumentNullException(nameof(link));
			if (target == null) throw new ArgumentNullException(nameof(target));
			if (link.IsEmpty) throw new ArgumentException(nameof(link));

			var provider = fileSystem.aztzc;
			var rights = ((wpgrc)provider).cyalo;
			var linkPath = ddedo.iyxcx(((wpgrc)provider).lxjcm, qatbv.hksca(link.StringPath));

			// Mounting needs the links right on the host provider; checking it first keeps later
			// steps from touching nodes on a file system that cannot hold links.
			if (!rights.xooqh)
				throw new FileSystemException(MountNotSupportedMessage);
			var cachedProvider = provider as lubwf;
			// An explicit argument wins; otherwise hiding is allowed only when the provider is the
			// cached kind and its settings enable it, so any other provider refuses to hide an
			// existing node.
			bool hideExisting = canHideExistingNode ?? (cachedProvider != null && cachedProvider.erooo.jgfdz);
			// When a node already sits at the link path, it may be hidden only if hiding is
			// allowed and the node is not itself a link, because links are never stacked on one
			// path.
			if (fileSystem.prvsy(link))
			{
				if (!hideExisting)
					throw new FileSystemException(ifjbe.avogd(LinkExistsMessage, link));
				if (fileSystem.mwkgt(link).iizrj.unpcc)
					throw new FileSystemException(ifjbe.avogd(LinkOnMountPathMessage, link));
			}
			if (!target.Exists())
				throw new FileSystemException(ifjbe.ceocc(DeletedDirectoryMessage));
			// The parent check runs only when the parent exists; a missing parent is not rejected
			// here.
			if (fileSystem.prvsy(link.ParentPath) && IsParentNotDirectory(fileSystem, link))
				throw new FileSystemException(ifjbe.avogd(InvalidLinkPathMessage, link.ParentPath));
			// The mounted target is the provider that owns the target directory, wrapped only on
			// request, so a link always exposes the whole of that provider.
			var targetProvider = target.kgkkb().mahgt() as ihqks;
			if (wrapTarget)
				targetProvider = jeenq.cvmia(targetProvider);

			var linkTarget = new eljxo(((znfpw)((fnwgz)targetProvider).oeqwx()).ckyyl, linkPath);
			var mount = new ezveu(targetProvider, linkTarget);
			var parentNode = jeenq.dojdx(provider, linkPath);
			var properties = new rkabu();
			// The target's root travels with the link node as an extended property, so it is set
			// before the node is created.
			properties.rkoti("Extended property - link node target", ((fnwgz)targetProvider).oeqwx());
			ngsyp linkNode = ((wfxkb)((znfpw)parentNode).kjeyw).wkmiz(link.FileName, parentNode, properties);
			// Creating the link and recording it on both file systems happen under one
			// process-wide lock, so a concurrent unmount never sees a half-registered mount.
			lock (mountLock)
			{
				// The node is replaced by what the call returns inside the mount context, so the
				// returned directory is the node after mounting, not the placeholder built above.
				RunInMountContext(linkNode, hideExisting, () => linkNode = ((znfpw)linkNode).bxjdf() as ngsyp);
				// The mount is recorded both on the host provider and on the provider that owns
				// the link node; they can differ when the link path runs through an earlier mount.
				RegisterMount(provider, mount);
				RegisterMount(((znfpw)linkNode).kjeyw, mount);
				return hqzol.ozzrx<DirectoryNode>(linkNode);
			}
		}

		/// <summary>
		/// Mounts the directory to create a symbolic link.
		/// </summary>
		/// <param name="fileSystem"> File system.</param>
		/// <param name="link"> Path to the future symbolic link.</param>
		/// <param name="target"> Target of the symbolic link.</param>
		/// <param name="canHideExistingNode"> Whether the link can hide an existing node.</param>
		/// <remarks> Node can be hidden by replacing it by a symbolic link but it is not lost. It is possible
		/// to restore the node by using an unmount operation.</remarks>
		/// <returns>New directory node that represents the symbolic link.</returns>
		/// <exception cref="System.ArgumentNullException">If any of the arguments is null.</exception>
		/// <exception cref="ArgumentException">If link path equals <see cref="Rebex.IO.FileSystem.NodePath.EmptyPath"/>.</exception>
		/// <exception cref="FileSystemException">If the link cannot be created on a given position.</exception>
		public static DirectoryNode MountDirectory(this FileSystemProvider fileSystem, NodePath link, DirectoryNode target, bool? canHideExistingNode = null)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(nameof(fileSystem));
			}

			// Providers given as public types are always wrapped before mounting, unlike the ezygv
			// overload whose default is no wrapping.
			return MountDirectory(((kudoa)fileSystem).rywtz<ezygv>(), link, target, true, canHideExistingNode);
		}

		/// <summary>
		/// Mounts the root directory of another file system to create a symbolic link.
		/// </summary>
		/// <param name="fileSystem">File system.</param>
		/// <param name="link">Path to the future symbolic link.</param>
		/// <param name="target">Target file system.</param>
		/// <param name="wrapTarget">Whether the target provider is wrapped before mounting.</param>
		/// <param name="canHideExistingNode">Whether the link can hide an existing node.</param>
		/// <returns>New directory node that represents the symbolic link.</returns>
		/// <exception cref="System.ArgumentNullException">If <paramref name="target"/> is null.</exception>
		public static DirectoryNode MountFileSystem(this ezygv fileSystem, NodePath link, ezygv target, bool wrapTarget = false, bool? canHideExistingNode = null)
		{
			if (target == null)
			{
				throw new ArgumentNullException(nameof(target));
			}

			// The target's root directory is mounted, so the whole file system appears under the
			// link.
			return MountDirectory(fileSystem, link, target.mkpkb(), wrapTarget, canHideExistingNode);
		}

		/// <summary>
		/// Mounts the directory from other file system to create a symbolic link.
		/// </summary>
		/// <param name="fileSystem">File system.</param>
		/// <param name="link">Path to the future symbolic link.</param>
		/// <param name="targetProvider">Target of the symbolic link.</param>
		/// <param name="canHideExistingNode">Whether the link can hide an existing node.</param>
		/// <remarks> Node can be hidden by replacing it by a symbolic link but it is not lost. It is possible
		/// to restore the node by using an unmount operation.</remarks>
		/// <returns>New directory node that represents the symbolic link.</returns>
		/// <exception cref="System.ArgumentNullException">If any of the arguments is null.</exception>
		/// <exception cref="ArgumentException">If link path equals <see cref="Rebex.IO.FileSystem.NodePath.EmptyPath"/>.</exception>
		/// <exception cref="FileSystemException">If the link cannot be created on a given position.</exception>
		public static DirectoryNode MountFileSystem(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider targetProvider, bool? canHideExistingNode = null)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(nameof(fileSystem));
			}
			var source = ((kudoa)fileSystem).rywtz<ezygv>();
			// A null targetProvider is not checked here and fails on the cast or the call.
			var target = ((kudoa)targetProvider).rywtz<ezygv>();
			return MountFileSystem(source, link, target, true, canHideExistingNode);
		}

		/// <summary>
		/// Mounts the directory from other file system to create a symbolic link.
		/// </summary>
		/// <param name="fileSystem">File system.</param>
		/// <param name="link">Path to the future symbolic link.</param>
		/// <param name="targetProvider">Target provider of the symbolic link.</param>
		/// <param name="targetDirectory">Path to target of the symbolic link.</param>
		/// <param name="canHideExistingNode">Whether the link can hide an existing node.</param>
		/// <remarks> Node can be hidden by replacing it by a symbolic link but it is not lost. It is possible
		/// to restore the node by using an unmount operation.</remarks>
		/// <returns>New directory node that represents the symbolic link.</returns>
		/// <exception cref="System.ArgumentNullException">If any of the arguments is null.</exception>
		/// <exception cref="ArgumentException">If target path is null or empty.</exception>
		/// <exception cref="MissingNodeException">If target path does not reference a directory.</exception>
		/// <exception cref="FileSystemException">If the link cannot be created on a given position.</exception>
		public static DirectoryNode MountProviderDirectory(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider targetProvider, NodePath targetDirectory, bool? canHideExistingNode = null)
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
			// A path that resolves to a file gives null from the cast and is reported as a missing
			// node, the same as a path that does not exist.
			var directory = ((kudoa)targetProvider).rywtz<ezygv>().mwkgt(targetDirectory) as DirectoryNode;
			if (directory == null)
			{
				throw new MissingNodeException(targetDirectory.StringPath);
			}

			return fileSystem.MountDirectory(link, directory, canHideExistingNode);
		}

		/// <summary>
		/// Unmounts given directory (a symbolic link).
		/// </summary>
		/// <param name="fileSystem">File system.</param>
		/// <param name="mountedDirectory">Mounted directory.</param>
		/// <exception cref="System.ArgumentNullException">If any of the arguments is null.</exception>
		/// <exception cref="FileSystemException">If the directory cannot be unmounted either because the directory node is deleted or is not a link or the file system does not support links (file system rights do not include links mounting right).</exception>
		public static void Unmount(this ezygv fileSystem, DirectoryNode mountedDirectory)
		{
			if (fileSystem == null)
				throw new ArgumentNullException(nameof(fileSystem));
			if (mountedDirectory == null)
				throw new ArgumentNullException(nameof(mountedDirectory));
			var provider = fileSystem.aztzc;

			if (!((wpgrc)provider).cyalo.xooqh)
				throw new FileSystemException(MountNotSupportedMessage);
			if (mountedDirectory.IsDeleted)
				throw new FileSystemException(DeletedLinkMessage);

			// Only a node flagged as a link can be unmounted; a plain directory is refused before
			// any lock is taken.
			var mountNode = mountedDirectory.gsaid();

			if (!mountNode.unpcc)
				throw new FileSystemException(UnmountFailedMessage);

			lock (mountLock)
			{
				// Both owners are read before unmounting, because afterwards the node no longer
				// points at the mount.
				wpgrc linkFileSystem = hqzol.lxipt(mountedDirectory.iizrj).kjeyw;
				wpgrc targetFileSystem = mountedDirectory.gbtpk.kjeyw;
				// Null leaves the hide setting alone; the cleanup in RunInMountContext removes
				// that property either way.
				RunInMountContext(mountNode, null, () =>
				{
					mountNode.dcvkb();
					// Parents kept alive only for this link are removed in the same mount context
					// as the link itself.
					UpdateParentNodes(fileSystem, mountedDirectory);
				});

				// The mount reference is dropped from the provider holding the link node and from
				// the host provider, the same two that MountDirectory registered it on.
				ReleaseMount(new wpgrc[]{
						linkFileSystem,
						provider
					}, targetFileSystem);
			}
		}

		/// <summary>
		/// Each file system gives up its reference by target name; only the first found mount is
		/// passed on for release, once, even when both held one.
		/// </summary>
		private static void ReleaseMount(IEnumerable<wpgrc> fileSystems, wpgrc target)
		{
			var targetName = target.lxjcm;
			// The bag only gathers results from this single-threaded loop.
			var mounts = new ConcurrentBag<wpgrc>();
			foreach (var fileSystem in fileSystems)
			{
				RemoveMountReference(targetName, fileSystem, mounts);

			}
			var mount = mounts.FirstOrDefault();
			if (mount == null)
				return;

			jeenq.iyivk(mount);
		}

		private static void RemoveMountReference(string targetName, wpgrc fileSystem, ConcurrentBag<wpgrc> mounts)
		{
			// A file system never holds a reference to itself, matching the skip in RegisterMount.
			if (targetName.Equals(fileSystem.lxjcm, StringComparison.OrdinalIgnoreCase))
				return;
			var container = AsMountContainer(fileSystem);
			if (container == null)
				return;
			var mount = container.verlf().gugre(targetName, null);
			if (mount != null)
				mounts.Add(mount);
			// All entries for the target name are removed, not only the one read above.
			container.cirrd(entry => entry.asdrj(targetName));
		}

		/// <summary>
		/// Unmounts given directory (a symbolic link).
		/// </summary>
		/// <param name="fileSystem">File system.</param>
		/// <param name="mountedDirectory">Mounted directory.</param>
		/// <exception cref="System.ArgumentNullException">If any of the arguments is null.</exception>
		/// <exception cref="FileSystemException">If the directory cannot be unmounted either because the directory node is deleted or is not a symbolic link or the file system does not support links (file system rights do not include links mounting right).</exception>
		public static void Unmount(this FileSystemProvider fileSystem, DirectoryNode mountedDirectory)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(nameof(fileSystem));
			}

			Unmount(((kudoa)fileSystem).rywtz<ezygv>(), mountedDirectory);
		}

		/// <summary>
		/// Unmounts given directory (a symbolic link).
		/// </summary>
		/// <param name="fileSystem">File system.</param>
		/// <param name="link">Path to the symbolic link.</param>
		/// <exception cref="System.ArgumentNullException">If any of the arguments is null.</exception>
		/// <exception cref="ArgumentException">If link path equals <see cref="Rebex.IO.FileSystem.NodePath.EmptyPath"/>.</exception>
		/// <exception cref="FileSystemException">If the link path does not reference a directory or the directory cannot be unmounted.</exception>
		public static void Unmount(this ezygv fileSystem, NodePath link)
		{
			if (link == null)
				throw new ArgumentNullException(nameof(link));
			if (link.IsEmpty)
				throw new ArgumentException(nameof(link));

			var node = fileSystem.mwkgt(link);
			// A path to a file is refused with the invalid path message before any unmount check.
			if (!node.IsDirectory)
				throw new FileSystemException(ifjbe.avogd(InvalidLinkPathMessage, link));

			Unmount(fileSystem, node as DirectoryNode);
		}

		/// <summary>
		/// Unmounts given directory (a symbolic link).
		/// </summary>
		/// <param name="fileSystem">File system.</param>
		/// <param name="link">Path to the symbolic link.</param>
		/// <exception cref="System.ArgumentNullException">If any of the arguments is null.</exception>
		/// <exception cref="ArgumentException">If link path equals <see cref="Rebex.IO.FileSystem.NodePath.EmptyPath"/>.</exception>
		/// <exception cref="FileSystemException">If the link path does not reference a directory or the directory cannot be unmounted.</exception>
		public static void Unmount(this FileSystemProvider fileSystem, NodePath link)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(nameof(fileSystem));
			}

			Unmount(((kudoa)fileSystem).rywtz<ezygv>(), link);
		}
		#endregion

		/// <summary>
		/// Walks up from the unmounted link while each ancestor is not the root, not a link, and
		/// has no child other than the node just climbed from, then removes the topmost such
		/// ancestor and with it the chain below.
		/// </summary>
		private static void UpdateParentNodes(ezygv fileSystem, DirectoryNode mountedDirectory)
		{
			znfpw nodeToUpdate = null;

			znfpw previous = mountedDirectory.gsaid();

			var current = fileSystem.mwkgt(mountedDirectory.Parent.Path).gsaid();
			while (!current.dpgun &&
					!current.unpcc &&
					!current.qlpvc().Any(child => !child.Equals(previous)))
			{
				nodeToUpdate = current;
				previous = current;
				current = fileSystem.mwkgt((NodePath)current.ytmpn.ckyyl.eoqsj).gsaid();
			}

			// If the walk stopped on a link, nothing is removed, so directories under another
			// mount stay intact.
			if (current.unpcc)
				nodeToUpdate = null;

			nodeToUpdate?.dcvkb();
		}

		/// <summary>
		/// The hide flag and the mount context exist only while the action runs; the finally clears
		/// both even if it throws, so later node operations never see stale mount state.
		/// </summary>
		private static void RunInMountContext(znfpw node, bool? canHideExistingNode, Action action)
		{
			try
			{
				if (canHideExistingNode.HasValue)
					node.idekf.rkoti("___Rebex.CanLinkHideExistingNode", canHideExistingNode);
				SetMountContext(node, true);
				action();
			}
			finally
			{
				SetMountContext(node, false);
				node.idekf.ihmzd("___Rebex.CanLinkHideExistingNode");
			}
		}


		private static void SetMountContext(znfpw node, bool inMountContext)
		{
			// The context flag is set on the node and on every node the walk yields, not just on
			// the node itself.
			hnmcd.yseug<znfpw>(hqzol.sgquf(node, null), item =>
				{
					var contextNode = item as dyccd;
					if (contextNode != null)
					{
						contextNode.kygtd.gjfgj<bool>(item, "___Rebex.MountContext", inMountContext);
					}
				});
		}

		private static string GenerateDriveName()
		{
			// One shared owner instance is passed every time, so all generated names come from the
			// same owner.
			return driveNameGenerator.iqgcq<DriveNameOwner>(driveNameOwner);
		}

		private static void RegisterMount(wpgrc fileSystem, wpgrc mount)
		{
			// Names are compared case-insensitively, so a provider whose name differs only in case
			// is treated as the same one and not registered on itself.
			if (mount.lxjcm.Equals(fileSystem.lxjcm, StringComparison.OrdinalIgnoreCase))
				return;
			var container = AsMountContainer(fileSystem);
			// File systems that cannot hold mounts are skipped without error.
			if (container == null)
				return;
			container.djmpn(new cojta(new wpgrc[]
						{
							mount
						}));
		}

		private static kkzgc AsMountContainer(wpgrc fileSystem)
		{
			return fileSystem as kkzgc;
		}

		private static bool IsParentNotDirectory(ezygv fileSystem, NodePath link)
		{
			return !fileSystem.mwkgt(link.ParentPath).IsDirectory;
		}

		private class DriveNameOwner
		{
			public DriveNameOwner()
			{

			}
		}
	}
}
