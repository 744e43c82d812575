/*
 * Provider factories and mount helpers. The factories fill in a generated drive name when settings
 * give none and choose a gjgsm or sekun sharing object by jxcpi.fwffx before uoqny.xgqni builds
 * the provider. Mounting (ytfsu and its wrappers) checks the link and target and wraps the target
 * provider in a clggx. It then creates a link node and, under mountLock, attaches the wrapper to
 * the source provider and to the link node's provider. Unmounting (civgv and its wrappers) deletes
 * the link node, prunes empty parents and detaches the wrapper, also under mountLock.
 */
using System;
using System.Collections.Generic;
using Rebex.IO;
using Rebex.IO.FileSystem;
namespace swhhl {
	[nrxir]
	internal static class gelya {
		/// <summary>
		/// Empty marker whose single static instance is passed as the owner to
		/// driveNameGenerator.Format on every default-name request.
		/// </summary>
		private class DriveNameOwner {
			public DriveNameOwner() {
				
			}
		}
		/// <summary>
		/// Messages for the FileSystemException thrown by mount and unmount; those with {0} get the
		/// offending path through uaoox.srcms.
		/// </summary>
		const string LinkExistsMessage = "Link {0}- Cannot create a file when that file already exists.";
		const string LinkOnMountPathMessage = "Link {0} - found another link on the mount path. Unmount existing link first and then retry mount operation.";
		const string MountNotSupportedMessage = "Error - file system does not support mounting and unmounting.";
		const string DeletedDirectoryMessage = "Could not mount deleted directory.";
		const string InvalidLinkPathMessage = "Invalid link path. Could not resolve path: {0}.";
		const string UnmountFailedMessage = "Could not unmount directory.";
		const string DeletedLinkMessage = "Could not unmount already deleted link.";
		static readonly DriveNameOwner driveNameOwner = new DriveNameOwner();
		/// <summary>
		/// Held by every mount and unmount in this class, so one call's link-node work and provider
		/// attach/detach don't interleave with another's.
		/// </summary>
		static readonly object mountLock = new object();
		static readonly cmfxm driveNameGenerator = new rrlru();
		
		/// <summary>
		/// The rzpef is created once with default settings, and the lambda captures it, so every
		/// call of the mrdfz factory yields that same instance; khnuj does the same with
		/// rzpef.anlli().
		/// </summary>
		public static ReadWriteFileSystemProvider iolvr() {
			var fileSystem = rzpef.fijkp(FileSystemProviderSettings.Default);
			return new bkbat(new lkytm<rzpef>(new mrdfz<rzpef>(() => fileSystem)));
		}
		
		public static ReadWriteFileSystemProvider khnuj() {
			var fileSystem = rzpef.anlli();
			return new bkbat(new lkytm<rzpef>(new mrdfz<rzpef>(() => fileSystem)));
		}
		/// <summary>
		/// Passes null settings to bjrqb, so FileSystemProviderSettings.Default applies and its
		/// DriveName decides whether a generated name is used.
		/// </summary>
		public static ReadWriteFileSystemProvider ufkpy(string rootPath) {
			return bjrqb(rootPath, FileSystemType.ReadWrite, null);
		}
		
		/// <summary>
		/// Null settings become Default, and a null or empty DriveName is replaced by
		/// GetDefaultDriveName() before stxnd builds the provider.
		/// </summary>
		public static ReadWriteFileSystemProvider bjrqb(string rootPath, FileSystemType type, FileSystemProviderSettings settings) {
			settings = settings ?? FileSystemProviderSettings.Default;
			return stxnd(string.IsNullOrEmpty(settings.DriveName)?GetDefaultDriveName():settings.DriveName, rootPath, type, settings);
		}
		
		public static ReadWriteFileSystemProvider uodbw(string driveName, string rootPath) {
			return stxnd(driveName, rootPath, FileSystemType.ReadWrite, FileSystemProviderSettings.Default);
		}
		
		public static ReadWriteFileSystemProvider stxnd(string driveName, string rootPath, FileSystemType type, FileSystemProviderSettings settings) {
			settings = settings ?? FileSystemProviderSettings.Default;
			// Each of cxhnq and bobit that is null falls back to the chosen class's own static
			// value: ionte/ljhzr for gjgsm, hkfes/fbeom for sekun.
			var sharing = jxcpi.fwffx?(bigxr)new gjgsm(settings.cxhnq ?? gjgsm.ionte, settings.bobit ?? gjgsm.ljhzr):new sekun(settings.cxhnq ?? sekun.hkfes, settings.bobit ?? sekun.fbeom);
			return uoqny.xgqni(sharing, type, driveName, rootPath, settings);
		}
		
		public static ReadOnlyFileSystemProvider ghvda(string rootPath) {
			return klvhg(GetDefaultDriveName(), rootPath);
		}
		
		/// <summary>
		/// Builds a ReadOnly provider with default settings through stxnd, then calls
		/// pdutp&lt;rzpef&gt; on it before returning that same provider.
		/// </summary>
		public static ReadOnlyFileSystemProvider klvhg(string driveName, string rootPath) {
			var provider = stxnd(driveName, rootPath, FileSystemType.ReadOnly, FileSystemProviderSettings.Default);
			((hsvpr)provider).pdutp<rzpef>();
			return provider;
		}
		
		/// <summary>
		/// Mounts target at link in fileSystem and returns the new link node as a DirectoryNode. A
		/// null canHideExistingNode falls back to hsefb.cdpyq when the provider is oxcvg, and to
		/// false otherwise. A node already at link is allowed only when hiding is permitted and
		/// that node's szqjk.tbypv is false. With wrapTarget, the target provider passes through
		/// bunxv.fhkwb first.
		/// </summary>
		[nrxir]
		public static DirectoryNode ytfsu(rzpef fileSystem, NodePath link, DirectoryNode target, bool wrapTarget = false, bool? canHideExistingNode = default(bool?)) {
			if ((object)fileSystem == null) throw new ArgumentNullException("fileSystem");
			if (link == null) throw new ArgumentNullException("link");
			if (target == null) throw new ArgumentNullException("target");
			if (link.IsEmpty) throw new ArgumentException("link");
			var provider = fileSystem.nojzh;
			var features = provider.fjwsu;
			// linkId combines the provider's celuh with the path converted by djdmc.dqcjd; it
			// names the mount in sfpkb and finds the parent node through bunxv.wygtc.
			var linkId = ghgjg.pkjps(provider.celuh, djdmc.dqcjd(link.StringPath));
			if (!features.vtspc) throw new FileSystemException(MountNotSupportedMessage);
			var options = provider as oxcvg;
			var canHide = canHideExistingNode ?? (options != null && options.hsefb.cdpyq);
			if (fileSystem.pygrn(link)) {
				if (!canHide) throw new FileSystemException(uaoox.srcms(LinkExistsMessage, link));
				if (fileSystem.eftif(link).szqjk.tbypv) throw new FileSystemException(uaoox.srcms(LinkOnMountPathMessage, link));
			}
			if (!target.Exists()) throw new FileSystemException(uaoox.nhiok(DeletedDirectoryMessage, new object[0]));
			// Only a parent that exists and is not a directory is rejected here; a missing parent
			// passes this check.
			if (fileSystem.pygrn(link.ParentPath) && ParentIsNotDirectory(fileSystem, link)) throw new FileSystemException(uaoox.srcms(InvalidLinkPathMessage, link.ParentPath));
			// The cast to lynia gives null when the target's provider is of another type.
			var targetProvider = target.hpoan().joweu() as lynia;
			if (wrapTarget) targetProvider = bunxv.fhkwb(targetProvider);
			// The mount record pairs burqk().cysun of the target provider with linkId. The whole
			// burqk() value is also stored on the link node under the property name given just
			// below.
			var mountInfo = new sfpkb(targetProvider.burqk().cysun, linkId);
			var mountedProvider = new clggx(targetProvider, mountInfo);
			var parentNode = bunxv.wygtc(provider, linkId);
			var properties = new avecn();
			properties.bzgna("Extended property - link node target", targetProvider.burqk());
			// ybxdp on the parent node's provider creates the link node, named link.FileName, with
			// those properties.
			shzee linkNode = ((ybjns)parentNode.wvuww).ybxdp(link.FileName, parentNode, properties);
			lock (mountLock) {
				// zitjv runs while the mount-context and optional hide flags are set. Its result,
				// cast to shzee, replaces linkNode, so the attach and the returned DirectoryNode
				// both use that node.
				RunInMountContext(linkNode, canHide, new gjscr(() => {
					linkNode = linkNode.zitjv() as shzee;
				}));
				// Attaches the wrapper to both the source provider and the link node's provider.
				// AttachProvider skips a provider whose celuh equals the wrapper's, ignoring case.
				AttachProvider(provider, mountedProvider);
				AttachProvider(linkNode.wvuww, mountedProvider);
				return waolr.ornol<DirectoryNode>(linkNode);
			}
		}
		
		/// <summary>
		/// Unwraps fileSystem with pdutp&lt;rzpef&gt; and mounts with wrapTarget set to true.
		/// </summary>
		[nrxir]
		public static DirectoryNode tycoz(FileSystemProvider fileSystem, NodePath link, DirectoryNode target, bool? canHideExistingNode = default(bool?)) {
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			return ytfsu(((hsvpr)fileSystem).pdutp<rzpef>(), link, target, true, canHideExistingNode);
		}
		
		/// <summary>
		/// Mounts the directory that target.cpzmj() returns for another rzpef.
		/// </summary>
		[nrxir]
		public static DirectoryNode tyhnp(rzpef fileSystem, NodePath link, rzpef target, bool wrapTarget = false, bool? canHideExistingNode = default(bool?)) {
			if (target == null) throw new ArgumentNullException("target");
			return ytfsu(fileSystem, link, target.cpzmj(), wrapTarget, canHideExistingNode);
		}
		
		/// <summary>
		/// Unwraps both providers and mounts the target's cpzmj() directory with wrapTarget set to
		/// true.
		/// </summary>
		[nrxir]
		public static DirectoryNode eetmt(FileSystemProvider fileSystem, NodePath link, FileSystemProvider targetProvider, bool? canHideExistingNode = default(bool?)) {
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			var source = ((hsvpr)fileSystem).pdutp<rzpef>();
			var target = ((hsvpr)targetProvider).pdutp<rzpef>();
			return tyhnp(source, link, target, true, canHideExistingNode);
		}
		
		/// <summary>
		/// Mounts one directory of targetProvider; a resolved node that is not a DirectoryNode is
		/// reported as MissingNodeException.
		/// </summary>
		[nrxir]
		public static DirectoryNode jwhzt(FileSystemProvider fileSystem, NodePath link, FileSystemProvider targetProvider, NodePath targetDirectory, bool? canHideExistingNode = default(bool?)) {
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			if (targetProvider == null) throw new ArgumentNullException("targetProvider");
			if (NodePath.IsNullOrEmpty(targetDirectory)) throw new ArgumentException("targetDirectory");
			var directory = ((hsvpr)targetProvider).pdutp<rzpef>().eftif(targetDirectory) as DirectoryNode;
			if (directory == null) throw new MissingNodeException(targetDirectory.StringPath);
			return tycoz(fileSystem, link, directory, canHideExistingNode);
		}
		
		/// <summary>
		/// Unmounts the link behind mountedDirectory. Its cwmux() must report tbypv, or
		/// UnmountFailedMessage is thrown. The link's provider and the mounted provider are read
		/// first. Then the link is deleted and empty parents are pruned inside the mount context.
		/// Last, the mounted provider is detached from the link's provider and from fileSystem's
		/// provider.
		/// </summary>
		[nrxir]
		public static void civgv(rzpef fileSystem, DirectoryNode mountedDirectory) {
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			if (mountedDirectory == null) throw new ArgumentNullException("mountedDirectory");
			var provider = fileSystem.nojzh;
			if (!provider.fjwsu.vtspc) throw new FileSystemException(MountNotSupportedMessage);
			if (mountedDirectory.IsDeleted) throw new FileSystemException(DeletedLinkMessage);
			var linkNode = mountedDirectory.cwmux();
			if (!linkNode.tbypv) throw new FileSystemException(UnmountFailedMessage);
			lock (mountLock) {
				var linkProvider = waolr.anwqi(mountedDirectory.szqjk).wvuww;
				var mountedProvider = mountedDirectory.sbysd.wvuww;
				// Passing null leaves the hide flag unset, though the finally block in
				// RunInMountContext still removes its key.
				RunInMountContext(linkNode, null, new gjscr(() => {
					linkNode.bvtyd();
					RemoveEmptyParents(fileSystem, mountedDirectory);
				}));
				DetachProvider(new[] {linkProvider, provider}, mountedProvider);
			}
		}
		/// <summary>
		/// Runs DetachFrom on each provider and collects what each one removed. When yzjwh.npiyo
		/// over that collection is non-null, the result goes to bunxv.tuyub.
		/// </summary>
		static void DetachProvider(IEnumerable<jqsat> providers, jqsat mountedProvider) {
			var mountedId = mountedProvider.celuh;
			var detached = new jacyl<jqsat>();
			foreach (var item in providers) DetachFrom(mountedId, item, detached);
			var first = yzjwh.npiyo<jqsat>(detached);
			if (first != null) bunxv.tuyub(first);
		}
		
		/// <summary>
		/// Skips a provider whose celuh equals mountedId, ignoring case, and any provider that is
		/// not qcjop. For a qcjop, the lookup uses a null default, so an absent id records nothing;
		/// tubtm then swaps its collection for the one alqko returns without mountedId.
		/// </summary>
		static void DetachFrom(string mountedId, jqsat provider, jacyl<jqsat> detached) {
			if (mountedId.Equals(provider.celuh, StringComparison.OrdinalIgnoreCase)) return;
			var composite = AsCompositeProvider(provider);
			if (composite != null) {
				var removed = composite.fmccs().cgopk(mountedId, null);
				if (removed != null) detached.bslgu(removed);
				composite.tubtm(providers => providers.alqko(mountedId));
			}
		}
		
		[nrxir]
		public static void dlssc(FileSystemProvider fileSystem, DirectoryNode mountedDirectory) {
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			civgv(((hsvpr)fileSystem).pdutp<rzpef>(), mountedDirectory);
		}
		
		[nrxir]
		public static void tfxvd(rzpef fileSystem, NodePath link) {
			if (link == null) throw new ArgumentNullException("link");
			if (link.IsEmpty) throw new ArgumentException("link");
			var node = fileSystem.eftif(link);
			if (!node.IsDirectory) throw new FileSystemException(uaoox.srcms(InvalidLinkPathMessage, link));
			civgv(fileSystem, node as DirectoryNode);
		}
		
		[nrxir]
		public static void sfive(FileSystemProvider fileSystem, NodePath link) {
			if (fileSystem == null) throw new ArgumentNullException("fileSystem");
			tfxvd(((hsvpr)fileSystem).pdutp<rzpef>(), link);
		}
		
		/// <summary>
		/// Climbs from the mounted directory's parent. It continues while the current node is
		/// neither ghqgj nor tbypv and yzjwh.jaouf, applied to its ciiqx() children with the "not
		/// the node just climbed from" test, returns false. Each node passed this way becomes
		/// emptyParent.
		/// </summary>
		static void RemoveEmptyParents(rzpef fileSystem, DirectoryNode directory) {
			ntvjs emptyParent = null;
			var child = directory.cwmux();
			var current = fileSystem.eftif(directory.Parent.Path).cwmux();
			while (!current.ghqgj && !current.tbypv && !yzjwh.jaouf<ntvjs>(current.ciiqx(), node => !node.Equals(child))) {
				emptyParent = current;
				child = current;
				// The next node up is found by casting sxsph.cysun.ndqfp to a NodePath and
				// resolving it through fileSystem.
				current = fileSystem.eftif((NodePath)current.sxsph.cysun.ndqfp).cwmux();
			}
			// If the climb stopped at a tbypv node, nothing is deleted, even when empty nodes were
			// passed on the way.
			if (current.tbypv) emptyParent = null;
			if (emptyParent != null) emptyParent.bvtyd();
		}
		
		/// <summary>
		/// Sets the optional hide flag on node.forbg and the mount-context flag along the node
		/// chain, then runs action. The finally block clears both flags even when action throws.
		/// </summary>
		static void RunInMountContext(ntvjs node, bool? canHideExistingNode, gjscr action) {
			try  {
				// The hide key is written only when a value is given, but its removal in finally
				// always runs.
				if (canHideExistingNode.HasValue) node.forbg.bzgna("___Rebex.CanLinkHideExistingNode", canHideExistingNode);
				SetMountContext(node, true);
				action();
			}
			finally  {
				SetMountContext(node, false);
				node.forbg.pcshu("___Rebex.CanLinkHideExistingNode");
			}
		}
		
		/// <summary>
		/// Visits each item of waolr.zzubk(node, null); items implementing uixvj get active stored
		/// under "___Rebex.MountContext" through their gbgzt, and all others are ignored.
		/// </summary>
		static void SetMountContext(ntvjs node, bool active) {
			uhyjs.zubyg<ntvjs>(waolr.zzubk(node, null), item => {
				var mountable = item as uixvj;
				if (mountable != null) mountable.gbgzt.ececd<bool>((object)item, "___Rebex.MountContext", active);
			});
		}
		
		/// <summary>
		/// Formats the shared driveNameOwner with the shared rrlru generator.
		/// </summary>
		static string GetDefaultDriveName() {
			return driveNameGenerator.Format(driveNameOwner);
		}
		
		/// <summary>
		/// Hands a qcjop provider a one-element yjwvs holding mountedProvider through twgyl. A
		/// provider with the same celuh, ignoring case, or one that is not qcjop stays unchanged.
		/// </summary>
		static void AttachProvider(jqsat provider, jqsat mountedProvider) {
			if (mountedProvider.celuh.Equals(provider.celuh, StringComparison.OrdinalIgnoreCase)) return;
			var composite = AsCompositeProvider(provider);
			if (composite != null) composite.twgyl(new yjwvs(new jqsat[] {mountedProvider}));
		}
		
		static qcjop AsCompositeProvider(jqsat provider) {
			return provider as qcjop;
		}
		
		static bool ParentIsNotDirectory(rzpef fileSystem, NodePath link) {
			return !fileSystem.eftif(link.ParentPath).IsDirectory;
		}
	}
}
