/*
 * Routes virtual file system operations to the provider that owns a path once its links are
 * translated. Most overrides first call the inherited hbcwn. They then turn a node argument into a
 * path and resolve that path step by step through the link resolver. The call goes to the
 * inherited ipzrg when resolution leaves the path unchanged, otherwise to the provider that the
 * callback's unkcy returns for the resolved path. The original path or node, not the resolved one,
 * is what gets passed on. The resolver and the callback come from the wrapped target at
 * construction, and the callback can later be replaced or combined through csnor and qirwg.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Rebex.IO.FileSystem;

namespace sjqkt
{
	/// <summary>
	/// A provider decorator that translates link paths and forwards each operation to the provider owning the resolved path.
	/// </summary>
	internal class qbyjd : pgnrt
	{
		private const string MissingLifecycleServicesMessage = "Expected vfs provider with IVfsProviderLifecycleServices support";
		private const string DisplayName = "VfsProviderFastTranslateLinkPathDecorator";

		/// <summary>
		/// Supplies cugda, which maps a path to a (changed, path) tuple. It comes from the target's
		/// ykwtw, or is a new djbuc when that returns null.
		/// </summary>
		private readonly djbuc linkPathResolver;
		/// <summary>
		/// Chooses the provider for a translated path through unkcy. It starts as the target's
		/// xddjk result, or a new ktibi when that is null. It is not readonly because csnor
		/// replaces it and qirwg merges a new callback into it.
		/// </summary>
		private ssrwe providerCallback;

		/// <summary>
		/// The target must also be an efvtg, or an ArgumentException with the message above is
		/// thrown before any field is set.
		/// </summary>
		public qbyjd(wwtzl target) : base(target)
		{
			efvtg lifecycleServicesProvider = target as efvtg;
			if (lifecycleServicesProvider == null)
			{
				throw new ArgumentException(MissingLifecycleServicesMessage);
			}
			linkPathResolver = lifecycleServicesProvider.ykwtw() ?? new djbuc();
			providerCallback = lifecycleServicesProvider.xddjk() ?? new ktibi();
		}

		public override atzyw huirn(kpyfk nodePath)
		{
			hbcwn();
			return GetTargetProvider(nodePath).huirn(nodePath);
		}

		public override TNode wyvno<TNode>(kpyfk nodePath)
		{
			hbcwn();
			return GetTargetProvider(nodePath).wyvno<TNode>(nodePath);
		}

		private ftkuq GetTargetProvider(kpyfk nodePath)
		{
			var resolved = ResolveLinkPath(nodePath);
			// The resolved path only selects the provider; the caller's own path is what that
			// provider receives. Example: if cugda maps P to (true, Q) and then Q to (false, Q), Q
			// differs from P, so unkcy(Q) picks the provider. If the first call already returns
			// (false, P), ipzrg handles it. The comparison uses kpyfk's != operator.
			return resolved.Item2 != nodePath ? providerCallback.unkcy(resolved.Item2) : ipzrg;
		}

		private Tuple<bool, kpyfk> ResolveLinkPath(kpyfk path)
		{
			// The seed flag is never read, because the do-while body calls cugda at least once
			// before the flag is tested.
			var result = Tuple.Create(false, path);
			// Feeds each output path back in while the resolver reports true, so chains of links
			// are followed. The returned tuple therefore always has Item1 false.
			do
			{
				result = linkPathResolver.cugda(result.Item2);
			} while (result.Item1);

			return result;
		}

		public override bool gclwv(kpyfk nodePath)
		{
			hbcwn();
			return GetTargetProvider(nodePath).gclwv(nodePath);
		}

		public override bool bfwov(atzyw node)
		{
			hbcwn();
			// Node overloads route by the path rpqnd.lxmio derives from the node, but hand the
			// node itself to the chosen provider.
			kpyfk nodePath = rpqnd.lxmio(node);
			return GetTargetProvider(nodePath).bfwov(node);
		}

		public override atzyw wtipf(atzyw parentDirectoryNode, atzyw directoryNode)
		{
			hbcwn();
			kpyfk parentDirectoryNodePath = rpqnd.lxmio(parentDirectoryNode);
			return GetTargetProvider(parentDirectoryNodePath).wtipf(parentDirectoryNode, directoryNode);
		}

		public override atzyw lomcb(kpyfk parentDirectoryNodePath, atzyw directoryNode)
		{
			return GetTargetProvider(parentDirectoryNodePath).lomcb(parentDirectoryNodePath, directoryNode);
		}

		public override atzyw ggjnx(atzyw fileNode, string newName)
		{
			hbcwn();
			kpyfk fileNodePath = rpqnd.lxmio(fileNode);
			return GetTargetProvider(fileNodePath).ggjnx(fileNode, newName);
		}

		public override atzyw ahdbm(kpyfk fileNodePath, string newName)
		{
			hbcwn();
			return GetTargetProvider(fileNodePath).ahdbm(fileNodePath, newName);
		}

		public override atzyw ywkxb(atzyw parentOfFileNodeToMove, atzyw fileNodeToMove)
		{
			hbcwn();
			// Routes by the path of fileNodeToMove itself, not by that of parentOfFileNodeToMove.
			kpyfk newParentNodePath = rpqnd.lxmio(fileNodeToMove);
			return GetTargetProvider(newParentNodePath).ywkxb(parentOfFileNodeToMove, fileNodeToMove);
		}

		public override atzyw juqqo(atzyw fileNodeToMove, kpyfk parentOfNewFileNodePath)
		{
			hbcwn();
			return GetTargetProvider(parentOfNewFileNodePath).juqqo(fileNodeToMove, parentOfNewFileNodePath);
		}

		public override atzyw jeaxf(kpyfk directoryNodeToMovePath, atzyw parentOfNewDirectoryToMove)
		{
			hbcwn();
			kpyfk newParentNodePath = rpqnd.lxmio(parentOfNewDirectoryToMove);
			return GetTargetProvider(newParentNodePath).jeaxf(directoryNodeToMovePath, parentOfNewDirectoryToMove);
		}

		public override atzyw xuuwm(atzyw parentOfDirectoryNodeToMove, atzyw directoryNodeToMove)
		{
			hbcwn();
			// The routing path is built by calling yakha on the moved directory's xximb with the
			// parent's fbgxc, not taken from either node's own path.
			var oldParentNodePath = directoryNodeToMove.xximb.yakha(parentOfDirectoryNodeToMove.fbgxc);
			return GetTargetProvider(oldParentNodePath).xuuwm(parentOfDirectoryNodeToMove, directoryNodeToMove);
		}

		public override atzyw ghqoy(kpyfk directoryNodeToMovePath, kpyfk newParentDirectoryNodePath)
		{
			hbcwn();
			// Routes by newParentDirectoryNodePath combined through yakha with the moved path's
			// gmwos.
			var oldParentNodePath = newParentDirectoryNodePath.yakha(directoryNodeToMovePath.gmwos);
			return GetTargetProvider(oldParentNodePath).ghqoy(directoryNodeToMovePath, newParentDirectoryNodePath);
		}

		public override atzyw wigdn(kpyfk fileNodeMainPath, atzyw fileNodeToDelete)
		{
			hbcwn();
			// Routes by the node's xximb combined through yakha with the main path's gmwos.
			var parentNodePath = fileNodeToDelete.xximb.yakha(fileNodeMainPath.gmwos);
			return GetTargetProvider(parentNodePath).wigdn(fileNodeMainPath, fileNodeToDelete);
		}

		public override atzyw gnkuv(atzyw oldParent, kpyfk newParentDirectoryNode)
		{
			hbcwn();
			var oldParentNodePath = newParentDirectoryNode.yakha(oldParent.fbgxc);
			// Unlike the other forwards, the node argument is converted through rpqnd.trjut before
			// it is passed on.
			return GetTargetProvider(oldParentNodePath).gnkuv(rpqnd.trjut(oldParent), newParentDirectoryNode);
		}

		public override atzyw tarnp(atzyw node)
		{
			hbcwn();
			kpyfk nodePath = rpqnd.lxmio(node);
			return GetTargetProvider(nodePath).tarnp(node);
		}

		public override atzyw wwpjs(kpyfk node)
		{
			hbcwn();
			return GetTargetProvider(node).wwpjs(node);
		}

		public override NodeContent acumm(kpyfk nodePath, NodeContentParameters nodeContentParameters)
		{
			hbcwn();
			return GetTargetProvider(nodePath).acumm(nodePath, nodeContentParameters);
		}

		public override NodeContent cebkl(atzyw node, NodeContentParameters nodeContentParameters)
		{
			hbcwn();
			kpyfk nodePath = rpqnd.lxmio(node);
			return GetTargetProvider(nodePath).cebkl(node, nodeContentParameters);
		}

		public override atzyw uzolq(kpyfk filenodePath, NodeContent content)
		{
			hbcwn();
			return GetTargetProvider(filenodePath).uzolq(filenodePath, content);
		}

		public override atzyw voxwb(atzyw fileNode, NodeContent content)
		{
			hbcwn();
			kpyfk fileNodePath = rpqnd.lxmio(fileNode);
			return GetTargetProvider(fileNodePath).voxwb(fileNode, content);
		}

		public override atzyw pkghe(atzyw node, NodeAttributes attributes)
		{
			hbcwn();
			kpyfk nodePath = rpqnd.lxmio(node);
			return GetTargetProvider(nodePath).pkghe(node, attributes);
		}

		public override atzyw tyhni(kpyfk node, NodeAttributes attributes)
		{
			hbcwn();
			return GetTargetProvider(node).tyhni(node, attributes);
		}

		public override long tfjac(atzyw node)
		{
			hbcwn();
			kpyfk nodePath = rpqnd.lxmio(node);
			return GetTargetProvider(nodePath).tfjac(node);
		}

		public override long vlgff(kpyfk nodePath)
		{
			hbcwn();
			return GetTargetProvider(nodePath).vlgff(nodePath);
		}

		public override NodeAttributes uscng(atzyw node)
		{
			hbcwn();
			kpyfk nodePath = rpqnd.lxmio(node);
			return GetTargetProvider(nodePath).uscng(node);
		}

		public override NodeAttributes bzbhg(kpyfk nodePath)
		{
			hbcwn();
			return GetTargetProvider(nodePath).bzbhg(nodePath);
		}

		public override NodeTimeInfo lwhdc(atzyw node)
		{
			hbcwn();
			kpyfk nodePath = rpqnd.lxmio(node);
			return GetTargetProvider(nodePath).lwhdc(node);
		}

		public override NodeTimeInfo prrak(kpyfk nodePath)
		{
			hbcwn();
			return GetTargetProvider(nodePath).prrak(nodePath);
		}

		public override atzyw xqbbf(atzyw node, NodeTimeInfo timeInfo)
		{
			hbcwn();
			kpyfk nodePath = rpqnd.lxmio(node);
			return GetTargetProvider(nodePath).xqbbf(node, timeInfo);
		}

		public override atzyw betdp(kpyfk nodePath, NodeTimeInfo timeInfo)
		{
			hbcwn();
			return GetTargetProvider(nodePath).betdp(nodePath, timeInfo);
		}

		public override IEnumerable<TNode> lbwgt<TNode>(atzyw parentDirectoryNode, NodeType filter = NodeType.Any)
		{
			hbcwn();
			kpyfk nodePath = rpqnd.lxmio(parentDirectoryNode);
			return GetTargetProvider(nodePath).lbwgt<TNode>(parentDirectoryNode, filter);
		}

		public override IEnumerable<TNode> eqcib<TNode>(kpyfk parentDirectoryNodePath, NodeType filter = NodeType.Any)
		{
			hbcwn();
			return GetTargetProvider(parentDirectoryNodePath).eqcib<TNode>(parentDirectoryNodePath, filter);
		}

		public override kpyfk xmcob(atzyw node)
		{
			hbcwn();
			kpyfk nodePath = rpqnd.lxmio(node);
			return GetTargetProvider(nodePath).xmcob(node);
		}

		public override void csnor(ssrwe callback)
		{
			hbcwn();
			// Replaces the routing callback outright, so later translated paths are looked up
			// through the new one before the base is told.
			providerCallback = callback;
			base.csnor(callback);
		}

		public override void qirwg(ssrwe callback)
		{
			hbcwn();
			// Combines rather than replaces: whatever sirpx returns becomes the callback used from
			// now on.
			providerCallback = providerCallback.sirpx(callback);
			base.qirwg(callback);
		}

		public override wwtzl dwecm(wwtzl target)
		{
			hbcwn();
			// Each new target gets a fresh decorator, so the efvtg check and the resolver and
			// callback lookup run again for it.
			return new qbyjd(target);
		}

		public override string ToString() => DisplayName;
	}
}
