/*
 * Creates file system providers and mounts or unmounts a directory of one file system at a link
 * path in another. The PE and EE overloads fill in the Vfs type and the default directory where
 * they are not given, then build the provider through WDN.UE; EE asks for FileSystemType.ReadOnly.
 * Mounting (ZE) creates a link node that records the target. Under the shared LOCK, it calls WG on
 * that node with the mount context flag set, then registers the mount pair with the source
 * provider and with the link's provider. Unmounting (GE) takes the same lock, calls AG on the
 * mount and on unused parent mount points, then releases the registered targets. The
 * provider-level overloads get a ZVN with HK and forward to the ZVN versions.
 */
#define TRACE
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;
using Rebex.Utils;
using Rebex.IO;

namespace Rebex.IO.FileSystem.Internal
{

	internal static class SYM
	{
		public static ReadWriteFileSystemProvider J()
		{
			ZVN zvn = ZVN.SOE();
			// ZVN.SOE runs now, not on first use: the Lazy only hands back the ZVN that already
			// exists.
			return new ZDN(new Lazy<ZVN>(() => zvn));
		}

		public static ReadWriteFileSystemProvider B()
		{
			ZVN zvn =ZVN.QOE();
			return new ZDN(new Lazy<ZVN>(() => zvn));
		}

		/// <exclude/>
		public static ReadWriteFileSystemProvider PE(string rootDir)
		{
			return PE(rootDir, FileSystemType.Vfs);
		}

		/// <exclude/>
		public static ReadWriteFileSystemProvider PE(string rootDir, FileSystemType fileSystemType)
		{
			string defdir = GetDefaultDirectory();
			return PE(defdir, rootDir, fileSystemType);
		}

		/// <exclude/>
		public static ReadWriteFileSystemProvider PE(string defaultDirectory, string rootDir)
		{
			return PE(defaultDirectory, rootDir, FileSystemType.Vfs);
		}
		/// <exclude/>
		public static ReadWriteFileSystemProvider PE(string defaultDirectory, string rootDir, FileSystemType fileSystemType)
		{
            Rebex.IO.U hostInfo = null;
            
            if (!JL.PZ)
				hostInfo = new GY();
			else
				hostInfo = new BZ();

			return WDN.UE(hostInfo, fileSystemType, defaultDirectory, rootDir);
		}

		/// <exclude/>
		public static ReadOnlyFileSystemProvider EE(string rootDir)
		{
			string defdir = GetDefaultDirectory();
			return EE(defdir, rootDir);
		}

		/// <exclude/>
		public static ReadOnlyFileSystemProvider EE(string defaultDirectory, string rootDir)
		{
			ReadWriteFileSystemProvider rwfp = PE(defaultDirectory, rootDir, FileSystemType.ReadOnly);
			var zvn = rwfp.HK<ZVN>();
			return rwfp;
		}

		#region public extensions

		/// <exclude/>
		public static DirectoryNode ZE(this ZVN fileSystem, NodePath link, DirectoryNode target, bool isMountOperation = false)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			if (link == null) throw new ArgumentNullException("link");
			if (target == null) throw new ArgumentNullException("target");
			// The checks below run in order, so an existing link is reported before a deleted
			// target.
			if (link.IsEmpty) throw new ArgumentException("link");

			var op = fileSystem.YOE;
			var protocol = op.RK;
			string scheme = op.Protocol;

			var newLink = RN.UZ(scheme, new[] { LN.PZ(link.StringPath) });
			if (!protocol.SupportsMountCommand)
				throw new FileSystemException(MountNotSupported);

			if (fileSystem.TK(link))
				throw new FileSystemException(string.Format(LinkExists, link));
			if (!target.Exists())
				throw new FileSystemException(string.Format(DeletedDirectory));
            
			// The parent-is-directory check runs only when the parent exists; when it does not,
			// creation goes on to WK without it.
			if (fileSystem.TK(link.ParentPath))
				if (IsParentNotDirectory(fileSystem, link)) throw new FileSystemException(string.Format(InvalidLinkPath, link.ParentPath));

			QWN targetNode = target.TM().GN() as QWN;
			// The provider-level overloads pass true here, so their target goes through IZM.BM;
			// ZVN callers get false unless they pass it.
			if (isMountOperation)
				targetNode = IZM.BM(targetNode);

			var nn = new BMM(((HN)((UN)targetNode).VK()).UG,newLink);
			var mp = new MDN(targetNode,nn);

			var newNode = IZM.EY(op, newLink );
			var properties = new EN();
			// The link node carries the target under this property name, handed to WK through
			// properties.
			properties.EE("Extended property - link node target", ((UN)targetNode).VK());
			KN linkNode = newNode.FileSystemProvider.WK(link.FileName, newNode, properties);
			// Because LOCK is static, this block and the unmount block in GE never run at the same
			// time, for any file system.
			lock (LOCK)
			{
				PUT(linkNode, delegate
				{
					linkNode = linkNode.WG() as KN;
				});

				// mp is registered with both the source provider and the link's provider;
				// AddMountTarget skips either one whose protocol matches mp's.
				AddMountTarget(op, mp);
				AddMountTarget(linkNode.FileSystemProvider, mp);

				return VEM.Q<Rebex.IO.FileSystem.DirectoryNode>(linkNode);
			}


		}

		/// <exclude/>
		public static DirectoryNode ZE(this FileSystemProvider fileSystem, Rebex.IO.FileSystem.NodePath link, Rebex.IO.FileSystem.DirectoryNode target)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");

			var zvn = fileSystem.HK<ZVN>();
			return zvn.ZE(link, target, true);
		}

		/// <exclude/>
		public static DirectoryNode ZE(this ZVN fileSystem, NodePath link, ZVN target, bool isMountOperation = false)
		{
			if (target == null) throw new ArgumentNullException("target");

			return fileSystem.ZE(link, target.VK(), isMountOperation);
		}

		/// <exclude/>
		public static DirectoryNode ZE(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider target)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");

			ZVN zvn = fileSystem.HK<ZVN>();
			ZVN zvnTarget = target.HK<ZVN>();
			return zvn.ZE(link, zvnTarget ,true);
		}

		/// <exclude/>
		public static DirectoryNode ZE(this FileSystemProvider fileSystem, NodePath link, FileSystemProvider targetProvider, NodePath targetDirectory)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			if (targetProvider == null) throw new ArgumentNullException("targetProvider");
			if (NodePath.IsNullOrEmpty(targetDirectory)) throw new ArgumentException("targetDirectory");

			ZVN targetFsp = targetProvider.HK<ZVN>();
			// A node that is not a DirectoryNode makes the cast null and ends as
			// MissingNodeException.
			DirectoryNode target = targetFsp.CK(targetDirectory) as DirectoryNode;
			if (target == null) throw new MissingNodeException(targetDirectory.StringPath);

			return fileSystem.ZE(link, target);
		}

		/// <exclude/>
		public static void GE(this ZVN fileSystem, DirectoryNode mountedDirectory)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			if (mountedDirectory == null) throw new ArgumentNullException("mountedDirectory");

			var op = fileSystem.YOE;
			var protocol = op.RK;
			if (!protocol.SupportsMountCommand)
				throw new FileSystemException(MountNotSupported);
			if (mountedDirectory.IsDeleted)
				throw new FileSystemException(LinkAlreadyDeleted);
			
			var mp = mountedDirectory.MM();
			// Only a node whose FG is set can be unmounted; anything else is rejected before the
			// lock is taken.
			if (!mp.FG) throw new FileSystemException(CannotUnmount);
			
			lock (LOCK)
			{	// source node fsp
				var sourceNodeFsp = VEM.D(mountedDirectory.GM).FileSystemProvider;
				// target node fsp
				var targetNodeFsp = mountedDirectory.NM.FileSystemProvider;

				PUT(mp, delegate
				{
					mp.AG();
					UnmountUnusedParents(fileSystem, mountedDirectory);
				});

				// Both the source provider and this file system's own provider drop their
				// registration for the target's protocol.
				var opU = new IN[2];
				opU[0] = sourceNodeFsp;
				opU[1] = op;
				ReleaseMounts(opU, targetNodeFsp);
			}
		}
		
		private static void ReleaseMounts(IEnumerable<IN> providers, IN target)
		{
			string protocol = target.Protocol;
			var released = new ConcurrentBag<IN>();
			foreach (IN provider in providers)
				ReleaseMount(protocol, provider, released);
			// At most one released provider reaches IZM.AM; when none was found, nothing is
			// called.
			IN first = released.FirstOrDefault();
			if (first != null) IZM.AM(first);
		}

		private static void ReleaseMount(string protocol, IN provider, ConcurrentBag<IN> released)
		{
			// Uses the same case-insensitive protocol test as AddMountTarget, so a provider
			// skipped when mounting is skipped again here.
			if (protocol.Equals(provider.Protocol, StringComparison.OrdinalIgnoreCase))
				return;
			WWN mountable = AsMountable(provider);
			if (mountable != null)
			{
				IN mounted = mountable.TQ().KE(protocol, null);
				if (mounted != null)	released.Add(mounted);
				mountable.VQ(delegate(IWN targets) { return targets.OE(protocol); });
			}
		}

		/// <exclude/>
		public static void GE(this FileSystemProvider fileSystem, DirectoryNode mountedDirectory)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			var zvn = fileSystem.HK<ZVN>();
			zvn.GE(mountedDirectory);
		}

		/// <exclude/>
		public static void GE(this ZVN fileSystem, NodePath link)
		{
			if (link == null) throw new ArgumentNullException("link");
			if (link.IsEmpty) throw new ArgumentException("link");

			var mp = fileSystem.CK(link);
			if (!mp.IsDirectory)
				throw new FileSystemException(string.Format(InvalidLinkPath, link));

			fileSystem.GE(mp as DirectoryNode);
		}

		/// <exclude/>
		public static void GE(this FileSystemProvider fileSystem, NodePath link)
		{
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			var zvn = fileSystem.HK<ZVN>();
			zvn.GE(link);
		}

		#endregion
		#region private methods

		private static void UnmountUnusedParents(ZVN fileSystem, DirectoryNode mountedDirectory)
		{
			HN fsp = null;
			HN child = mountedDirectory.MM();
			// unmount any parent mount points
			HN node = fileSystem.CK(mountedDirectory.Parent.Path).MM();
			// Walks up while the node is not the root, does not have FG set, and has no SG entry
			// other than the child just left. Example: unmounting /a/b/c where b holds only c and
			// a holds only b. fsp becomes b, then a. The walk stops at the root, and a gets AG
			// unless the root has FG set.
			while (!node.IsRootDirectory && !node.FG && !node.SG().Any(x => !x.Equals(child)))
			{
				fsp = node;
				child = node;
				node = fileSystem.CK(node.ParentNode.UG.LE).MM();
			}
            // Stopping at a node with FG set cancels AG on the nodes walked past.
            if (node.FG)
				fsp = null;
            if (fsp != null)
				fsp.AG();
		}

		private static void PUT(HN node, Action unsafeCode)
		{
			try
			{
				PUT(node, true);
				unsafeCode();
			}
			finally
			{
				// Runs in finally, so the flag is reset even when the action throws.
				PUT(node, false);
			}
		}

		private static void PUT(HN node, bool state)
		{
			LC.M<HN>(VEM.PE(node, null), delegate(HN e)
			{
				var ib = e as IDN;
				// Only nodes that are IDN get the ___Rebex.MountContext value; others are passed
				// over.
				if (ib != null) ib.ON.SK<bool>(e, "___Rebex.MountContext", state);
			});
		}

        private static string GetDefaultDirectory()
        {
	        string defaultDirectory = DEFAULT.Q<MYM>(DEFDIR);
	        return defaultDirectory;
        }

        private static void AddMountTarget(IN provider, IN target)
		{
			// A provider whose protocol matches the target's, ignoring case, is skipped; providers
			// that are not WWN are skipped too.
			if (target.Protocol.Equals(provider.Protocol, StringComparison.OrdinalIgnoreCase))
				return;
			var mount = AsMountable(provider);
			if (mount != null)
				mount.CQ(new SWN(new IN[] { target }));
		}

		private static WWN AsMountable(IN provider)
		{
			var mount = provider as WWN;
			return mount;
		}

		private static bool IsParentNotDirectory(ZVN fs, NodePath path)
		{
			var node = fs.CK(path.ParentPath);
			return !node.IsDirectory;
		}

		#endregion
		private const string LinkExists = "Link {0}- Cannot create a file when that file already exists.";
		private const string MountNotSupported = "Error - file system does not support mounting and unmounting.";
		private const string DeletedDirectory = "Could not mount deleted directory.";
		private const string InvalidLinkPath = "Invalid link path. Could not resolve path: {0}.";
		private const string CannotUnmount = "Could not unmount directory.";
		private const string LinkAlreadyDeleted = "Could not unmount already deleted link.";
		private static readonly object        LOCK       = new object();
		private static readonly MYM DEFDIR = new MYM();
		private static readonly GDN       DEFAULT    = new NDN();
		/// <summary>
		/// MYM is private, so no code outside SYM can create an instance of DEFDIR's type.
		/// </summary>
		private class MYM { public MYM() { } }
	}
}
