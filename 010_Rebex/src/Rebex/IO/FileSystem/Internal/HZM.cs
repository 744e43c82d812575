/*
 * Routes file-system operations to providers chosen per path. The constructor takes a redirection
 * resolver and a provider selector from the wrapped provider's lifecycle services, and falls back
 * to new default instances when either is null. Each operation turns a node into a path through
 * VEM.ZE where needed. GetProvider then follows redirections and picks a provider, and the call is
 * forwarded with its arguments unchanged. Most operations call XEE first. DQ and CQ change the
 * selector that later calls use, and RB wraps another provider the same way.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.IO.FileSystem;
namespace Rebex.IO.FileSystem.Internal
{
    internal class HZM : EZM
    {
        private const string MissingLifecycleServicesMessage = "Expected vfs provider with IVfsProviderLifecycleServices support";
        /// <summary>
        /// GetProvider calls this once per redirection step and keeps calling it while the result's
        /// Item1 is true.
        /// </summary>
        private readonly OEM redirectionResolver;

        /// <summary>
        /// This field is not readonly because DQ replaces it and CQ combines it after construction.
        /// </summary>
        private IWN providerSelector;

        public HZM(QWN provider) : base(provider)
		{
			// A provider that doesn't implement WWN is rejected with ArgumentException, and that
			// includes one passed in through RB.
			WWN lifecycleServices = provider as WWN;
			if (lifecycleServices == null)
			{
				throw new ArgumentException(MissingLifecycleServicesMessage);
			}
			redirectionResolver = lifecycleServices.RQ() ?? new OEM();
			HZM self = this;
			IWN selector = lifecycleServices.TQ();
			if (selector == null)
			{
				selector = new SWN();
			}
			self.providerSelector = selector;
		}

		public override HN CK(RN path)
		{
			XEE();
			// The cast to UN throws InvalidCastException if the provider chosen for this path is
			// not a UN.
			return ((UN)GetProvider(path)).CK(path);
		}

		public override TNode CK<TNode>(RN path)
		{
			XEE();
			return ((UN)GetProvider(path)).CK<TNode>(path);
		}

		private IN GetProvider(RN path)
		{
			Tuple<bool, RN> resolved = Tuple.Create(false, path);
			do
			{
				resolved = redirectionResolver.I(resolved.Item2);
			}
			while (resolved.Item1);
			// When RN.GZ on the final path and the original path returns false, YOE is returned
			// and the selector is not consulted.
			if (!RN.GZ(resolved.Item2, path))
			{
				return YOE;
			}
			return providerSelector.QE(resolved.Item2);
		}

		public override bool TK(RN path)
		{
			XEE();
			return ((UN)GetProvider(path)).TK(path);
		}

		public override bool TK(HN node)
		{
			XEE();
			return ((UN)GetProvider(VEM.ZE(node))).TK(node);
		}

		/// <summary>
		/// The provider is chosen from the first node's path, and otherNode is passed along
		/// unchanged.
		/// </summary>
		public override HN JK(HN node, HN otherNode)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).JK(node, otherNode);
		}

		public override HN JK(RN path, HN otherNode)
		{
			return GetProvider(path).JK(path, otherNode);
		}

		public override HN BK(HN node, string relativePath)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).BK(node, relativePath);
		}

		public override HN BK(RN path, string relativePath)
		{
			XEE();
			return GetProvider(path).BK(path, relativePath);
		}

		/// <summary>
		/// For calls that take a source and a target, the provider is chosen from the target,
		/// whether it is given as a node or as a path.
		/// </summary>
		public override HN PS(HN source, HN target)
		{
			XEE();
			return GetProvider(VEM.ZE(target)).PS(source, target);
		}

		public override HN PS(HN source, RN target)
		{
			XEE();
			return GetProvider(target).PS(source, target);
		}

		public override HN PS(RN source, HN target)
		{
			XEE();
			return GetProvider(VEM.ZE(target)).PS(source, target);
		}

		/// <summary>
		/// As with PS, routing depends only on the target, so the source may belong to a different
		/// provider.
		/// </summary>
		public override HN ES(HN source, HN target)
		{
			XEE();
			return GetProvider(VEM.ZE(target)).ES(source, target);
		}

		public override HN ES(RN source, RN target)
		{
			XEE();
			return GetProvider(target).ES(source, target);
		}

		public override HN ES(RN source, HN target)
		{
			XEE();
			return GetProvider(VEM.ZE(target)).ES(source, target);
		}

		public override HN ES(HN source, RN target)
		{
			XEE();
			return GetProvider(target).ES(source, target);
		}

		public override HN ZS(HN node)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).ZS(node);
		}

		public override HN ZS(RN path)
		{
			XEE();
			return GetProvider(path).ZS(path);
		}

		public override NodeContent GS(RN path, NodeContentParameters parameters)
		{
			XEE();
			return GetProvider(path).GS(path, parameters);
		}

		public override NodeContent GS(HN node, NodeContentParameters parameters)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).GS(node, parameters);
		}

		public override HN NS(RN path, NodeContent content)
		{
			XEE();
			return GetProvider(path).NS(path, content);
		}

		public override HN NS(HN node, NodeContent content)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).NS(node, content);
		}

		public override HN MS(HN node, NodeAttributes attributes)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).MS(node, attributes);
		}

		public override HN MS(RN path, NodeAttributes attributes)
		{
			XEE();
			return GetProvider(path).MS(path, attributes);
		}

		public override long YS(HN node)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).YS(node);
		}

		public override long YS(RN path)
		{
			XEE();
			return GetProvider(path).YS(path);
		}

		public override NodeAttributes US(HN node)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).US(node);
		}

		public override NodeAttributes US(RN path)
		{
			XEE();
			return GetProvider(path).US(path);
		}

		public override NodeTimeInfo IS(HN node)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).IS(node);
		}

		public override NodeTimeInfo IS(RN path)
		{
			XEE();
			return GetProvider(path).IS(path);
		}

		public override HN HS(HN node, NodeTimeInfo timeInfo)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).HS(node, timeInfo);
		}

		public override HN HS(RN path, NodeTimeInfo timeInfo)
		{
			XEE();
			return GetProvider(path).HS(path, timeInfo);
		}

		/// <summary>
		/// The default nodeType is the enum value -1 and is passed on as is.
		/// </summary>
		public override IEnumerable<TNode> FS<TNode>(HN node, NodeType nodeType = (NodeType)(-1))
		{
			XEE();
			return GetProvider(VEM.ZE(node)).FS<TNode>(node, nodeType);
		}

		public override IEnumerable<TNode> FS<TNode>(RN path, NodeType nodeType = (NodeType)(-1))
		{
			XEE();
			return GetProvider(path).FS<TNode>(path, nodeType);
		}

		public override RN KS(HN node)
		{
			XEE();
			return GetProvider(VEM.ZE(node)).KS(node);
		}

		public override void DQ(IWN selector)
		{
			XEE();
			// The field is updated before base.DQ is called, so every later GetProvider call uses
			// the new selector.
			providerSelector = selector;
			base.DQ(selector);
		}

		public override void CQ(IWN selector)
		{
			XEE();
			// The combined selector is built by calling DE on the current selector with the given
			// one. The base class receives only the given selector.
			providerSelector = providerSelector.DE(selector);
			base.CQ(selector);
		}

		public override QWN RB(QWN provider)
		{
			XEE();
			// The new wrapper takes its resolver and selector from the given provider, so selector
			// changes made on this instance are not carried over.
			return new HZM(provider);
		}
	}
}
