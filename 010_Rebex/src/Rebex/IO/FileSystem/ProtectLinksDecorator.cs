/*
 * Guards mount-point nodes in a parent dynamic file system. It subscribes to the parent's
 * deleting, renaming and content-changing events and throws FileSystemIsReadOnlyException when the
 * affected node is a mount point, which vetoes the change. The handlers are attached in the
 * constructor and detached only on a forced dispose.
 */
using System;

using Rebex;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem
{
	internal class ProtectLinksDecorator : VfsDynamicDecorator
	{
		const string DecoratorName = "VfsProtectLinksDecorator";
		public const string DecoratorMountPointChangeError = "Could not change mount point (link)  - {0}.";

		public ProtectLinksDecorator(VfsDynamicBase parent)
			: base(parent)
		{
			parent.NodeDeleting += Parent_NodeDeleting;
			parent.NodeRenaming += Parent_NodeRenaming;
			parent.NodeContentChanging += Parent_NodeContentChanging;
		}

		public override VfsDynamicBase Clone(VfsDynamicBase parent)
		{
			EnsureNotDisposed();
			return new ProtectLinksDecorator(parent);
		}

		public override string ToString()
		{
			return DecoratorName;
		}

		protected override void OnDispose(bool p_bForce)
		{
			// Handlers are detached only when p_bForce is true; otherwise they stay attached to
			// _parent.
			if (p_bForce)
			{
				_parent.NodeDeleting -= Parent_NodeDeleting;
				_parent.NodeRenaming -= Parent_NodeRenaming;
				_parent.NodeContentChanging -= Parent_NodeContentChanging;
			}
			base.OnDispose(p_bForce);
		}

		void Parent_NodeRenaming(object sender, EventArgs<Tuple<string, VfsNode>> e)
		{
			this.ProtectNode(e.Target.Item2);
		}

		void Parent_NodeContentChanging(object sender, EventArgs<Tuple<VfsNode, VfsNode>> e)
		{
			this.ProtectNode(e.Target.Item1);
		}

		void Parent_NodeDeleting(object sender, EventArgs<VfsNode> e)
		{
			VfsNode node = e.Target;
			// A mount point that LinkProtector.IsRepaired reports as repaired may be deleted; any
			// other deleted node goes through the usual mount-point check.
			if (node.IsMountPoint && LinkProtector.IsRepaired(node))
				return;

			this.ProtectNode(node);
		}

		void ProtectNode(VfsNode p_node)
		{
			if (p_node.IsMountPoint)
				throw new FileSystemIsReadOnlyException(StringUtil.Format(DecoratorMountPointChangeError, p_node.VfsNodePath.RawPath));
		}
	}
}
