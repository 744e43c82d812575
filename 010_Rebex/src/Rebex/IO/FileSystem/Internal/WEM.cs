using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO.FileSystem.Utils;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Represents symbolic link.
	/// </summary>
	internal class SymlinkNode : KVN, KN, HN, IEnumerable<HN>
	{
		/// <summary>
		/// Description of the unavailable target node.
		/// </summary>
		public const string DetachedTargetDescription = "Invalid link. TargetNode is unavailable";

		/// <summary>
		/// Format of the message used when the maximum number of redirects is exceeded.
		/// </summary>
		public const string RedirectsExceededFormat = "Link {0} Maximum {1} redirects exceeded.";

		/// <summary>
		/// Maximum number of chained links followed when resolving the target.
		/// </summary>
		private const int MaximumSymLinkRedirects = 20;

		/// <summary>
		/// Target node of the link.
		/// </summary>
		private HN _targetNode;

		/// <summary>
		/// Identifier of the link dependent content factory execution; used for synchronization purposes.
		/// </summary>
		private static readonly Guid ContentFactoryIdentifier = Guid.NewGuid();

		/// <summary>
		/// Result describing the unavailable target node.
		/// </summary>
		public static readonly ZN DetachedNullTargetPathResult = ZN.I("Invalid link. TargetNode is unavailable");

		/// <summary>
		/// Initializes a new instance of the <see cref="SymlinkNode"/> class.
		/// </summary>
		/// <param name="path">Path of the symlink</param>
		/// <param name="targetNode">Target node.</param>
		/// <param name="parentNode">A parent directory of the symlink.</param>
		/// <param name="fsProvider">FilesSystemProvider this node belongs to.</param>
		/// <param name="attributes">File attributes of the symlink.</param>
		/// <param name="timeInfo">Timestamps of the symlink.</param>
		/// <param name="context">Context of the node.</param>
		public SymlinkNode(string path, HN targetNode, HN parentNode = null, IN fsProvider = null, NodeAttributes attributes = null, NodeTimeInfo timeInfo = null, object context = null)
			:
			base(path, NodeType.Symlink, parentNode, fsProvider, attributes, false, timeInfo, context)
		{
			_targetNode = targetNode;
		}

		#region VirtualFileSystemLink properties
		/// <summary>
		/// Gets a reference to the target node.
		/// </summary>
		public HN NN
		{
			get
			{
				// Resolves the whole chain before returning the direct target, so a broken or
				// too-deep chain throws here even though only the first hop is returned.
				ZN res = this.UN();

				if (!res.U)
				{
					throw new FileSystemException(res.ErrorMessage);
				}

				return _targetNode;
			}
		}

		/// <summary>
		/// Gets the final target node.
		/// </summary>
		public HN MN()
		{
			ZN res = this.UN();

			if (!res.U)
			{
				throw new FileSystemException(res.ErrorMessage);
			}

			// This is the last node in the chain, not the direct target exposed by NN.
			return res.TargetNode;
		}

		/// <summary>
		/// Gets a result with the target node.
		/// </summary>
		public ZN YN()
		{
			// The resolved target is cached in the field, so the link content is read only on the
			// first successful call.
			if (_targetNode != null)
			{
				return ZN.Q(_targetNode);
			}

			// get the actual target path
			Func<NodeContent> contentFactory = this.GetContent;
			// The content factory is wrapped with an identifier shared by every link, so all link
			// content reads go through the same synchronization.
			contentFactory = AIM.I(contentFactory, (object)ContentFactoryIdentifier);

			NodeContent content = contentFactory();

			string targetPath = null;
			if (content != null)
			{
				using (System.IO.Stream stream = content.GetStream())
					targetPath = stream != null ? LN.GZ(stream) : null;
			}
			// A missing content, a null stream and an empty target path all lead to the same
			// detached result.
			if (string.IsNullOrEmpty(targetPath))
			{
				return DetachedNullTargetPathResult;
			}

			// The cache is only filled when the lookup finds a node; when it returns null, later
			// calls read the content again.
			_targetNode = ((UN)this.FileSystemProvider).CK(RN.MZ(targetPath));
			if (_targetNode != null)
			{
				return ZN.Q(_targetNode);
			}

			return DetachedNullTargetPathResult;
		}

		/// <summary>
		/// Gets a result with the final target node, following chained links.
		/// </summary>
		public ZN UN()
		{
			ZN hiResult = this.YN();
			if (!hiResult.U)
			{
				return hiResult;
			}

			HN targetNode = hiResult.TargetNode;
			// The counter includes the first hop, which YN has already taken.
			int counter = 1;

			while (targetNode.FG)
			{
				ZN stepResult = ((KN)targetNode).YN();
				if (!stepResult.U)
				{
					return stepResult;
				}

				targetNode = stepResult.TargetNode;

				counter++;
				// The check fires only when yet another link follows. With a limit of 20, a chain
				// whose twentieth node is still a link fails, while a chain that ends on a plain
				// node at the twentieth hop resolves.
				if ((targetNode.FG) && (counter == MaximumSymLinkRedirects))
				{
					return ZN.I(
						string.Format(RedirectsExceededFormat, this.MG, MaximumSymLinkRedirects));
				}
			}

			// A chain that ends on a node failing RG is reported as detached, not as a target.
			if (!targetNode.RG())
			{
				return DetachedNullTargetPathResult;
			}

			return ZN.Q(targetNode);
		}
		#endregion VirtualFileSystemLink properties

		#region VirtualFileSystemLink methods
		/// <summary>
		/// Fires on this node creation.
		/// </summary>
		protected override void HN()
		{
			// Stores the target path as read-only content before the base creation runs, so the
			// link node already carries its target path.
			HN rn = this.CG(NodeContent.CreateReadOnlyContent(LN.ZZ(this.NN.UG)));

			base.HN();
		}

		protected override bool EM(HN newParent)
		{
			bool res = base.EM(newParent);

			// Resolves the target again after a parent change; only the base result is returned.
			ZN rn = this.YN();

			return res;
		}

		protected override HN PM(XN newPath)
		{
			return new SymlinkNode(MG, this.NN, newPath, this.FileSystemProvider, Attributes, KG, Context);
		}

		private NodeContent GetContent()
		{
			return QG(NodeContentParameters.ReadAccess);
		}
		#endregion VirtualFileSystemLink methods
	}

	/// <summary>
	/// Represents proxy node.
	/// </summary>
	internal class ProxyNode : WVN, KN, HN, IEnumerable<HN>
	{
		private readonly KN _proxyNode;

		public ProxyNode(KN node, RN path, HN parent, IN fsProvider = null)
			: base(node, path, parent, fsProvider)
		{
			_proxyNode = node;
		}

		#region Link node properties
		/// <summary>
		/// Gets a reference to the target node.
		/// </summary>
		public HN NN
		{
			get
			{
				// Every link member forwards to the wrapped link, so this proxy has no resolution
				// state of its own.
				return _proxyNode.NN;
			}
		}

		/// <summary>
		/// Gets the final target node.
		/// </summary>
		public HN MN()
		{
			return _proxyNode.MN();
		}

		/// <summary>
		/// Gets a result with the target node.
		/// </summary>
		public ZN YN()
		{
			return _proxyNode.YN();
		}

		/// <summary>
		/// Gets a result with the final target node.
		/// </summary>
		public ZN UN()
		{
			return _proxyNode.UN();
		}
		#endregion Link node properties
	}
}
