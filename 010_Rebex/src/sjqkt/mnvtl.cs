/*
 * Creates file-system providers and mounts or unmounts a directory of one file system at a link
 * path in another. The factory methods either wrap a ready jyykh in an eigxn or pass a
 * settings-chosen lock manager, FileSystemType, drive name and path to ifanl.qtdhy. Mounting
 * checks the link and target, creates a link node under the link's parent that records the target
 * root, and converts it inside a temporary mount context. It then registers a vynmi wrapping the
 * target with the root provider and with the link node's provider. Unmounting deletes the link
 * node, prunes empty ancestors and removes registry entries by provider name; both paths run under
 * the shared mountLock, and the FileSystemProvider overloads reach the jyykh through lssat.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal static class mnvtl
	{
		/// <summary>
		/// Templates containing {0} are filled through okgsh.hbwtj with the link path or its parent
		/// path.
		/// </summary>
		private const string LinkExistsMessage = "Link {0}- Cannot create a file when that file already exists.";
		private const string LinkOnMountPathMessage = "Link {0} - found another link on the mount path. Unmount existing link first and then retry mount operation.";
		private const string MountNotSupportedMessage = "Error - file system does not support mounting and unmounting.";
		private const string DeletedDirectoryMessage = "Could not mount deleted directory.";
		private const string InvalidLinkPathMessage = "Invalid link path. Could not resolve path: {0}.";
		private const string UnmountFailedMessage = "Could not unmount directory.";
		private const string LinkDeletedMessage = "Could not unmount already deleted link.";

		/// <summary>
		/// The jyykh is built eagerly from Default settings; the Lazy only hands back that one
		/// instance.
		/// </summary>
		public static ReadWriteFileSystemProvider txajt()
		{
			jyykh fileSystem = jyykh.lawee(FileSystemProviderSettings.Default);
			return new eigxn(new Lazy<jyykh>(() => fileSystem));
		}

		/// <summary>
		/// Same as txajt, but the jyykh comes from jyykh.npvkk.
		/// </summary>
		public static ReadWriteFileSystemProvider znbil()
		{
			jyykh fileSystem = jyykh.npvkk();
			return new eigxn(new Lazy<jyykh>(() => fileSystem));
		}

		public static ReadWriteFileSystemProvider yibyk(string path)
		{
			return mnvtl.alrty(path, FileSystemType.ReadWriteOrCreate, (FileSystemProviderSettings)null);
		}

		/// <summary>
		/// Null settings fall back to Default; a null or empty DriveName is replaced by a name from
		/// GetDefaultDriveName.
		/// </summary>
		public static ReadWriteFileSystemProvider alrty(string path, FileSystemType type, FileSystemProviderSettings settings)
		{
			FileSystemProviderSettings fileSystemProviderSettings = settings ?? FileSystemProviderSettings.Default;
			return mnvtl.dgzwf(string.IsNullOrEmpty(fileSystemProviderSettings.DriveName) ? mnvtl.GetDefaultDriveName() : fileSystemProviderSettings.DriveName, path, type, fileSystemProviderSettings);
		}

		public static ReadWriteFileSystemProvider xweiu(string driveName, string path)
		{
			return mnvtl.dgzwf(driveName, path, FileSystemType.ReadWriteOrCreate, FileSystemProviderSettings.Default);
		}

		public static ReadWriteFileSystemProvider dgzwf(string driveName, string path, FileSystemType type, FileSystemProviderSettings settings)
		{
			// wasat.mdqxp selects ozuqa over yztqg as the lock manager; the share mode qpjvd and
			// timeout kfrqn come from settings, else from the chosen class's own defaults (vbmzi
			// and psyar, or bfuks and vuwvl).
			settings = settings ?? FileSystemProviderSettings.Default;
			fmoea lockManager;
			if (!wasat.mdqxp)
			{
				FileShare fileShare = settings.qpjvd ?? yztqg.vbmzi;
				TimeSpan? timeSpan = settings.kfrqn;
				lockManager = new yztqg(fileShare, timeSpan ?? yztqg.psyar);
			}
			else
			{
				FileShare fileShare2 = settings.qpjvd ?? ozuqa.bfuks;
				TimeSpan? timeSpan = settings.kfrqn;
				lockManager = new ozuqa(fileShare2, timeSpan ?? ozuqa.vuwvl);
			}
			return ifanl.qtdhy(lockManager, type, driveName, path, settings);
		}

		public static ReadOnlyFileSystemProvider uqlxq(string path)
		{
			return mnvtl.dudyb(mnvtl.GetDefaultDriveName(), path);
		}

		/// <summary>
		/// Always uses ReadOnlyOrCreate with Default settings, so driveName is taken as given and
		/// no settings DriveName is consulted.
		/// </summary>
		public static ReadOnlyFileSystemProvider dudyb(string driveName, string path)
		{
			ReadWriteFileSystemProvider readWriteFileSystemProvider = mnvtl.dgzwf(driveName, path, FileSystemType.ReadOnlyOrCreate, FileSystemProviderSettings.Default);
			((zjubh)readWriteFileSystemProvider).lssat<jyykh>();
			return readWriteFileSystemProvider;
		}

		/// <summary>
		/// Mounts target at link and returns the link node as a DirectoryNode; null arguments throw
		/// ArgumentNullException and an empty link throws ArgumentException.
		/// </summary>
		public static DirectoryNode uyukw(this jyykh fileSystem, NodePath link, DirectoryNode target, bool wrapTarget = false, bool? canHideExistingNode = null)
		{
			if (fileSystem == null)
				throw new ArgumentNullException("fileSystem");
			if (link == (NodePath)null)
				throw new ArgumentNullException("link");
			if ((NodeBase)target == (NodeBase)null)
				throw new ArgumentNullException("target");
			if (link.IsEmpty)
				throw new ArgumentException("link");
			wwtzl provider = fileSystem.qvbpp;
			dulfy capabilities = ((ftkuq)provider).vtiyi;
			// The link path combines the root provider's pjpqy with the link's string path passed
			// through lbviy.qbqka.
			kpyfk linkPath = kpyfk.muiid(((ftkuq)provider).pjpqy, lbviy.qbqka(link.StringPath));
			if (!capabilities.xfrag)
				throw new FileSystemException(MountNotSupportedMessage);
			bqzsd options = provider as bqzsd;
			// An explicit canHideExistingNode wins; otherwise hiding is allowed only when the
			// provider is a bqzsd whose ucqaw.yiypi is set, so null on any other provider gives
			// false.
			bool canHide = canHideExistingNode ?? ((options != null) && options.ucqaw.yiypi);
			// An existing node at link is rejected unless hiding is allowed, and even then it must
			// not carry the ijzeq flag that qdwzo requires of a link.
			if (fileSystem.ljqzi(link))
			{
				if (!canHide)
					throw new FileSystemException(okgsh.hbwtj(LinkExistsMessage, (object)link));
				if (fileSystem.tpyhr(link).hotog.ijzeq)
					throw new FileSystemException(okgsh.hbwtj(LinkOnMountPathMessage, (object)link));
			}
			if (!target.Exists())
				throw new FileSystemException(okgsh.rsrda(DeletedDirectoryMessage));
			// The parent is checked only when it exists, so a missing parent passes this test.
			if ((fileSystem.ljqzi(link.ParentPath)) && (mnvtl.IsParentNotDirectory(fileSystem, link)))
				throw new FileSystemException(okgsh.hbwtj(InvalidLinkPathMessage, (object)link.ParentPath));
			// The FileSystemProvider overloads all reach this with wrapTarget true, which adds an
			// ajxuz.zhfny wrapper.
			wwtzl targetProvider = target.rvkon().whnki() as wwtzl;
			if (wrapTarget)
				targetProvider = ajxuz.zhfny(targetProvider);
			// Mount info pairs the target root's xximb with the link path, and vynmi carries it
			// together with the target provider.
			ahwcc mountInfo = new ahwcc(((atzyw)((yopcn)targetProvider).axkal()).xximb, linkPath);
			vynmi mountedProvider = new vynmi(targetProvider, mountInfo);
			// ukahq resolves the link's parent; the link node is created by that parent's own
			// provider (tocuc) and carries a property pointing at the target root.
			jmdqe parent = ajxuz.ukahq(provider, linkPath);
			ftkuq parentProvider = ((atzyw)parent).tocuc;
			akaso properties = new akaso();
			properties.alhqu("Extended property - link node target", (object)((yopcn)targetProvider).axkal());
			tgzxp linkNode = ((ylroc)parentProvider).wgtli(link.FileName, parent, properties);
			// Shared with qdwzo, so no conversion or registry change of one mount interleaves with
			// another mount or unmount.
			lock (mnvtl.mountLock)
			{
				// fcqbk replaces linkNode with its converted form while the mount flag and any
				// hiding override are set; both are cleared afterwards even if it throws.
				mnvtl.RunInMountContext(linkNode, canHide, () => linkNode = (object)((atzyw)linkNode).fcqbk() as tgzxp);
				// AttachProvider skips an owner that is not an efvtg or whose name matches the
				// mounted provider's.
				mnvtl.AttachProvider(provider, mountedProvider);
				mnvtl.AttachProvider(((atzyw)linkNode).tocuc, mountedProvider);
				return rpqnd.wzffd<DirectoryNode>(linkNode);
			}
		}

		/// <summary>
		/// Unwraps to jyykh and mounts with wrapTarget true.
		/// </summary>
		public static DirectoryNode nhafp(this FileSystemProvider fileSystem, NodePath link, DirectoryNode target, bool? canHideExistingNode = null)
		{
			if (fileSystem == null)
				throw new ArgumentNullException("fileSystem");
			return mnvtl.uyukw(((zjubh)fileSystem).lssat<jyykh>(), link, target, true, canHideExistingNode);
		}

		/// <summary>
		/// Mounts the whole target file system using the root returned by soctc.
		/// </summary>
		public static DirectoryNode osnpr(this jyykh fileSystem, NodePath link, jyykh target, bool wrapTarget = false, bool? canHideExistingNode = null)
		{
			if (target == null)
				throw new ArgumentNullException("target");
			return mnvtl.uyukw(fileSystem, link, target.soctc(), wrapTarget, canHideExistingNode);
		}

		public static DirectoryNode dswpb(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider target, bool? canHideExistingNode = null)
		{
			if (fileSystem == null)
				throw new ArgumentNullException("fileSystem");
			jyykh sourceFileSystem = ((zjubh)fileSystem).lssat<jyykh>();
			jyykh targetFileSystem = ((zjubh)target).lssat<jyykh>();
			return mnvtl.osnpr(sourceFileSystem, link, targetFileSystem, true, canHideExistingNode);
		}

		public static DirectoryNode cabin(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider targetProvider, NodePath targetDirectory, bool? canHideExistingNode = null)
		{
			if (fileSystem == null)
				throw new ArgumentNullException("fileSystem");
			if (targetProvider == null)
				throw new ArgumentNullException("targetProvider");
			if (NodePath.IsNullOrEmpty(targetDirectory))
				throw new ArgumentException("targetDirectory");
			// A missing node and a node that is not a directory both end in MissingNodeException.
			DirectoryNode directoryNode = ((zjubh)targetProvider).lssat<jyykh>().tpyhr(targetDirectory) as DirectoryNode;
			if ((NodeBase)directoryNode == (NodeBase)null)
				throw new MissingNodeException(targetDirectory.StringPath);
			return mnvtl.nhafp(fileSystem, link, directoryNode, canHideExistingNode);
		}

		/// <summary>
		/// Unmounts a mounted directory, which must not be deleted and whose node from vwytx must
		/// carry the ijzeq link flag; mount support is checked as for mounting.
		/// </summary>
		public static void qdwzo(this jyykh fileSystem, DirectoryNode mountedDirectory)
		{
			if (fileSystem == null)
				throw new ArgumentNullException("fileSystem");
			if ((NodeBase)mountedDirectory == (NodeBase)null)
				throw new ArgumentNullException("mountedDirectory");
			wwtzl provider = fileSystem.qvbpp;
			if (!((ftkuq)provider).vtiyi.xfrag)
				throw new FileSystemException(MountNotSupportedMessage);
			if (mountedDirectory.IsDeleted)
				throw new FileSystemException(LinkDeletedMessage);
			atzyw linkNode = mountedDirectory.vwytx();
			if (!linkNode.ijzeq)
				throw new FileSystemException(UnmountFailedMessage);
			lock (mnvtl.mountLock)
			{
				// Both providers are captured before the link node is deleted below.
				ftkuq targetProvider = rpqnd.trjut(mountedDirectory.hotog).tocuc;
				ftkuq parentProvider = mountedDirectory.ynemy.tocuc;
				ftkuq[] providers = new ftkuq[]
				{
					targetProvider,
					provider
				};
				// No hiding override is passed, so only the mount flag is set around the deletion.
				mnvtl.RunInMountContext(linkNode, null, () =>
				{
					linkNode.hrtfm();
					mnvtl.RemoveEmptyParentDirectories(fileSystem, mountedDirectory);
				});
				// Removes the entry named after parentProvider from the registries of the target
				// provider and the root provider.
				mnvtl.DetachProviders(providers, parentProvider);
			}
		}

		/// <summary>
		/// Collects every entry removed across the registries and passes only the first to
		/// ajxuz.fdgiy; if none was found, fdgiy is not called.
		/// </summary>
		private static void DetachProviders(IEnumerable<ftkuq> providers, ftkuq owner)
		{
			string name = owner.pjpqy;
			ConcurrentBag<ftkuq> removed = new ConcurrentBag<ftkuq>();
			foreach (ftkuq provider in providers)
				mnvtl.DetachProvider(name, provider, removed);
			ftkuq first = removed.FirstOrDefault<ftkuq>();
			if (first != null)
				ajxuz.fdgiy(first);
		}

		/// <summary>
		/// Names compare case-insensitively and a provider with the owner's own name is skipped;
		/// the entry is read before uebuc removes it so it can be reported, and the removal runs
		/// even when nothing was found.
		/// </summary>
		private static void DetachProvider(string name, ftkuq provider, ConcurrentBag<ftkuq> removed)
		{
			if (name.Equals(provider.pjpqy, StringComparison.OrdinalIgnoreCase))
				return;
			efvtg registry = mnvtl.AsProviderRegistry(provider);
			if (registry == null)
				return;
			ftkuq found = registry.xddjk().symtx(name, null);
			if (found != null)
				removed.Add(found);
			registry.uebuc(providers => providers.sbljm(name));
		}

		public static void gquox(this FileSystemProvider fileSystem, DirectoryNode mountedDirectory)
		{
			if (fileSystem == null)
				throw new ArgumentNullException("fileSystem");
			mnvtl.qdwzo(((zjubh)fileSystem).lssat<jyykh>(), mountedDirectory);
		}

		/// <summary>
		/// Resolves link and unmounts it; a node that is not a directory gets the invalid-link-path
		/// message.
		/// </summary>
		public static void aeoxv(this jyykh fileSystem, NodePath link)
		{
			if (link == (NodePath)null)
				throw new ArgumentNullException("link");
			if (link.IsEmpty)
				throw new ArgumentException("link");
			NodeBase nodeBase = fileSystem.tpyhr(link);
			if (!nodeBase.IsDirectory)
				throw new FileSystemException(okgsh.hbwtj(InvalidLinkPathMessage, (object)link));
			mnvtl.qdwzo(fileSystem, nodeBase as DirectoryNode);
		}

		public static void aaspe(this FileSystemProvider fileSystem, NodePath link)
		{
			if (fileSystem == null)
				throw new ArgumentNullException("fileSystem");
			mnvtl.aeoxv(((zjubh)fileSystem).lssat<jyykh>(), link);
		}

		/// <summary>
		/// Climbs from the link while the parent is neither tgyrx nor a link and has no child
		/// besides the one just left, remembering the highest such parent. Example: for /a/b/link
		/// with a and b otherwise empty and / marked tgyrx, topmost ends as a, and deleting a
		/// removes a and b. If the climb stops at a link, nothing is deleted.
		/// </summary>
		private static void RemoveEmptyParentDirectories(jyykh fileSystem, DirectoryNode directory)
		{
			atzyw topmost = null;
			atzyw child = directory.vwytx();
			atzyw parent = fileSystem.tpyhr(directory.Parent.Path).vwytx();
			// The lambda ignores child itself, so a parent counts as empty even when child is
			// still listed.
			while ((!parent.tgyrx) && (!parent.ijzeq) && (!parent.ddsdy().Any(node => !((object)node).Equals((object)child))))
			{
				topmost = parent;
				child = parent;
				parent = fileSystem.tpyhr((NodePath)parent.hgpop.xximb.vwkpv).vwytx();
			}
			if (parent.ijzeq)
				topmost = null;
			if (topmost != null)
				topmost.hrtfm();
		}

		/// <summary>
		/// Stores the optional hiding override in node's nvipm under a fixed key and raises the
		/// mount flag while action runs; finally lowers the flag and removes the key, even when no
		/// override was stored.
		/// </summary>
		private static void RunInMountContext(atzyw node, bool? canHideExistingNode, Action action)
		{
			try
			{
				if (canHideExistingNode != null)
					node.nvipm.alhqu("___Rebex.CanLinkHideExistingNode", (object)canHideExistingNode);
				mnvtl.SetMountContext(node, true);
				action.Invoke();
			}
			finally
			{
				mnvtl.SetMountContext(node, false);
				node.nvipm.eptmw("___Rebex.CanLinkHideExistingNode");
			}
		}

		/// <summary>
		/// Sets the MountContext flag on each node yielded by rpqnd.ayoop(node, null) that is a
		/// dbuzt, through its qdphk store.
		/// </summary>
		private static void SetMountContext(atzyw node, bool value)
		{
			cbffl.wkbus<atzyw>(rpqnd.ayoop(node, null), delegate (atzyw current)
			{
				dbuzt mountable = current as dbuzt;
				if (mountable != null)
					mountable.qdphk.ewstz<bool>((object)current, "___Rebex.MountContext", value);
			});
		}

		/// <summary>
		/// The name comes from the raerp formatter applied to the single shared DriveNameKey
		/// instance.
		/// </summary>
		private static string GetDefaultDriveName()
		{
			return mnvtl.driveNameGenerator.Format<mnvtl.DriveNameKey>(mnvtl.driveNameKey);
		}

		/// <summary>
		/// Adds provider to owner's registry as a one-item ktibi set; names compare
		/// case-insensitively.
		/// </summary>
		private static void AttachProvider(ftkuq owner, ftkuq provider)
		{
			if (provider.pjpqy.Equals(owner.pjpqy, StringComparison.OrdinalIgnoreCase))
				return;
			efvtg registry = mnvtl.AsProviderRegistry(owner);
			if (registry == null)
				return;
			registry.qirwg(new ktibi((IEnumerable<ftkuq>)new ftkuq[]
			{
				provider
			}));
		}

		private static efvtg AsProviderRegistry(ftkuq provider)
		{
			return provider as efvtg;
		}

		/// <summary>
		/// Callers check that the parent exists first, since tpyhr is called on it without a check
		/// here.
		/// </summary>
		private static bool IsParentNotDirectory(jyykh fileSystem, NodePath link)
		{
			return !fileSystem.tpyhr(link.ParentPath).IsDirectory;
		}

		private static readonly DriveNameKey driveNameKey = new DriveNameKey();

		private static readonly object mountLock = new object();

		private static readonly IValueFormatter driveNameGenerator = new raerp();

		/// <summary>
		/// Private marker type; only its single instance is passed to the drive-name formatter.
		/// </summary>
		private class DriveNameKey
		{
		}
	}
}
