/*
 * Routes each file-system operation to one provider chosen from the path involved. A resolver is
 * applied to the path repeatedly until it stops signalling continuation; if the resolved path
 * equals the input, the call goes to this.wcmta, otherwise to the provider that
 * mountedProviders.vmako returns for the resolved path. The constructor requires the wrapped
 * provider to be an fzbqd and takes both the resolver and the provider collection from it. Most
 * overrides call fgdeh first and then forward their arguments to the chosen provider, while wvvfu
 * and qxolq replace or merge the collection later.
 */
using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;

namespace kgduy
{
	internal class MountingFileSystemProvider : lovzg
	{
		/// <summary>
		/// Text of the ArgumentException thrown when the wrapped provider is not an fzbqd.
		/// </summary>
		private const string LifecycleServicesRequiredMessage = "Expected vfs provider with IVfsProviderLifecycleServices support";

		/// <summary>
		/// Assigned once in the constructor and used only by the loop in ResolveMountPoint.
		/// </summary>
		private readonly vdral mountPointResolver;

		/// <summary>
		/// Not readonly, because wvvfu replaces it and qxolq stores the merged result in it.
		/// </summary>
		private uxvgr mountedProviders;

		public MountingFileSystemProvider(szxyx vfsProvider)
			: base(vfsProvider)
		{
			// The as cast yields null for any other type instead of throwing, so the check below
			// turns that into an ArgumentException.
			fzbqd lifecycleServices = vfsProvider as fzbqd;
			if (lifecycleServices == null)
			{
				throw new ArgumentException(LifecycleServicesRequiredMessage);
			}
			vdral resolver = lifecycleServices.iyswj();
			// A null resolver from iyswj is replaced by a new vdral, so the field is never left
			// null here.
			this.mountPointResolver = (resolver ?? new vdral());
			uxvgr providers = lifecycleServices.klxkx();
			// A null collection from klxkx falls back to a new xnvhl, stored under the uxvgr type.
			this.mountedProviders = (providers ?? new xnvhl());
		}

		public override foclg vxmeo(knssf path)
		{
			fgdeh();
			// Routing is decided per call, so a change to mountedProviders affects the next call
			// without rebuilding this object.
			eaqag provider = GetProviderForPath(path);
			return provider.vxmeo(path);
		}

		public override TNode egxkh<TNode>(knssf path)
		{
			fgdeh();
			eaqag provider = GetProviderForPath(path);
			return provider.egxkh<TNode>(path);
		}

		/// <summary>
		/// The resolved path is compared to the input with ==, and the collection is consulted only
		/// when they differ. Example: if czbdu returns (true, P1) and then (false, P2), the
		/// resolved path is P2, which differs from the input, so vmako(P2) supplies the provider.
		/// </summary>
		private cvgfb GetProviderForPath(knssf path)
		{
			goths<bool, knssf> mountPoint = this.ResolveMountPoint(path);
			if (mountPoint.imggw == path)
			{
				return this.wcmta;
			}
			return this.mountedProviders.vmako(mountPoint.imggw);
		}

		/// <summary>
		/// Starts from (false, path) built by ozgww.ayyft and feeds each result's imggw back into
		/// czbdu while bxapo is true. Because it is a do-while, the resolver runs at least once
		/// even though the starting flag is false. The loop ends only when the resolver returns
		/// false.
		/// </summary>
		private goths<bool, knssf> ResolveMountPoint(knssf path)
		{
			goths<bool, knssf> result = ozgww.ayyft(false, path);
			do
			{
				result = this.mountPointResolver.czbdu(result.imggw);
			}
			while (result.bxapo);
			return result;
		}

		public override bool bwtbu(knssf path)
		{
			fgdeh();
			eaqag provider = GetProviderForPath(path);
			return provider.bwtbu(path);
		}

		public override bool retty(foclg node)
		{
			fgdeh();
			// Node-based operations obtain their routing path from isaap.fclym(node).
			eaqag provider = GetProviderForPath(isaap.fclym(node));
			return provider.retty(node);
		}

		public override foclg mrkpx(foclg node, foclg targetNode)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).mrkpx(node, targetNode);
		}

		public override foclg godyl(knssf path, foclg targetNode)
		{
			return this.GetProviderForPath(path).godyl(path, targetNode);
		}

		public override foclg txevt(foclg node, string newName)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).txevt(node, newName);
		}

		public override foclg rgsqv(knssf path, string newName)
		{
			fgdeh();
			return this.GetProviderForPath(path).rgsqv(path, newName);
		}

		public override foclg rljcp(foclg node, foclg targetNode)
		{
			fgdeh();
			// Here the provider is chosen from the target node, not from the source node.
			return this.GetProviderForPath(isaap.fclym(targetNode)).rljcp(node, targetNode);
		}

		public override foclg oqgtm(foclg node, knssf path)
		{
			fgdeh();
			return this.GetProviderForPath(path).oqgtm(node, path);
		}

		public override foclg zxgdm(knssf path, foclg targetNode)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(targetNode)).zxgdm(path, targetNode);
		}

		public override foclg jtawi(foclg node, foclg targetNode)
		{
			fgdeh();
			// The routing path is built as targetNode.gnymq.olfrz(node.nvsij), so the destination
			// provider depends on the target's gnymq combined with the source's nvsij.
			return this.GetProviderForPath(targetNode.gnymq.olfrz(node.nvsij)).jtawi(node, targetNode);
		}

		public override foclg fjxco(knssf path, knssf targetPath)
		{
			fgdeh();
			// Same pattern for two paths: targetPath.olfrz(path.rqajb) picks the provider.
			return this.GetProviderForPath(targetPath.olfrz(path.rqajb)).fjxco(path, targetPath);
		}

		public override foclg vjksr(knssf path, foclg targetNode)
		{
			fgdeh();
			return this.GetProviderForPath(targetNode.gnymq.olfrz(path.rqajb)).vjksr(path, targetNode);
		}

		public override foclg bzrry(foclg node, knssf targetPath)
		{
			fgdeh();
			// Unlike the other overrides, the node is forwarded as isaap.pwjsn(node) rather than
			// passed unchanged.
			return this.GetProviderForPath(targetPath.olfrz(node.nvsij)).bzrry(isaap.pwjsn(node), targetPath);
		}

		public override foclg aihaj(foclg node)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).aihaj(node);
		}

		public override foclg qhjmm(knssf path)
		{
			this.fgdeh();
			return this.GetProviderForPath(path).qhjmm(path);
		}

		public override NodeContent vqajk(knssf path, NodeContentParameters contentParameters)
		{
			fgdeh();
			return this.GetProviderForPath(path).vqajk(path, contentParameters);
		}

		public override NodeContent xgviq(foclg node, NodeContentParameters contentParameters)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).xgviq(node, contentParameters);
		}

		public override foclg hnhot(knssf path, NodeContent content)
		{
			fgdeh();
			return this.GetProviderForPath(path).hnhot(path, content);
		}

		public override foclg efock(foclg node, NodeContent content)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).efock(node, content);
		}

		public override foclg zgpfl(foclg node, NodeAttributes attributes)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).zgpfl(node, attributes);
		}

		public override foclg bmznr(knssf path, NodeAttributes attributes)
		{
			fgdeh();
			return this.GetProviderForPath(path).bmznr(path, attributes);
		}

		public override long xakqs(foclg node)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).xakqs(node);
		}

		public override long ejbit(knssf path)
		{
			fgdeh();
			return this.GetProviderForPath(path).ejbit(path);
		}

		public override NodeAttributes uejbq(foclg node)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).uejbq(node);
		}

		public override NodeAttributes nathe(knssf path)
		{
			this.fgdeh();
			return this.GetProviderForPath(path).nathe(path);
		}

		public override NodeTimeInfo kthbm(foclg node)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).kthbm(node);
		}

		public override NodeTimeInfo pbuxi(knssf path)
		{
			this.fgdeh();
			return this.GetProviderForPath(path).pbuxi(path);
		}

		public override foclg khiqs(foclg node, NodeTimeInfo timeInfo)
		{
			this.fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).khiqs(node, timeInfo);
		}

		public override foclg hdrvp(knssf path, NodeTimeInfo timeInfo)
		{
			fgdeh();
			return this.GetProviderForPath(path).hdrvp(path, timeInfo);
		}

		public override IEnumerable<TNode> vefip<TNode>(foclg node, NodeType nodeType = NodeType.Any)
		{
			fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).vefip<TNode>(node, nodeType);
		}

		public override IEnumerable<TNode> vwnpy<TNode>(knssf path, NodeType nodeType = NodeType.Any)
		{
			fgdeh();
			return this.GetProviderForPath(path).vwnpy<TNode>(path, nodeType);
		}

		public override knssf atsih(foclg node)
		{
			this.fgdeh();
			return this.GetProviderForPath(isaap.fclym(node)).atsih(node);
		}

		/// <summary>
		/// Replaces the routing collection outright, then hands the same collection to the base
		/// implementation.
		/// </summary>
		public override void wvvfu(uxvgr providers)
		{
			this.fgdeh();
			this.mountedProviders = providers;
			base.wvvfu(providers);
		}

		public override void qxolq(uxvgr providers)
		{
			this.fgdeh();
			// The current collection is merged with the new one through mrjyy, and the result
			// replaces the field. The base implementation receives only the providers argument.
			this.mountedProviders = this.mountedProviders.mrjyy(providers);
			base.qxolq(providers);
		}

		public override szxyx jxuhs(szxyx vfsProvider)
		{
			this.fgdeh();
			// The new instance reruns the constructor check, so the given provider must also be an
			// fzbqd or an ArgumentException is thrown.
			return new MountingFileSystemProvider(vfsProvider);
		}
	}
}
