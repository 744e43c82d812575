using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Represents <see cref="HN"/> extensions.
	/// </summary>
	internal static class HNExtensions
	{
		/// <summary>
		/// Get the factory of the item of given type.
		/// </summary>
		private static readonly Dictionary<NodeType, Func<HN, ZVN, string, NodeBase>> NodeFactory =
			new Dictionary<NodeType, Func<HN, ZVN, string, NodeBase>>
			{
				{NodeType.Directory, (a, b, c) => new DirectoryNode(a, b, c)},
				{NodeType.File, (a, b, c) => new FileNode(a, b, c)},
				{NodeType.Symlink, (a, b, c) => NodeFactory[((KN) a).MN().IG](a, b, c)}
			};

		/// <summary>
		/// Gets the context associated with the node.
		/// </summary>
		/// <typeparam name="T">The type of the context.</typeparam>
		/// <param name="vfsNode">The virtual node from which the context is resolved.</param>
		/// <param name="vfsProvider">The virtual filesystem provider context is expected to be stored at.</param>
		/// <returns>The represenation of type <typeparamref name="T"/> bound to the node if the context is found and is of correct type; <c>null</c> otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="vfsNode"/> is <c>null</c>.</exception>
		public static T Context<T>(this HN vfsNode, ZVN vfsProvider) where T : NodeBase
		{
			if (vfsNode == null)
			{
				throw new ArgumentNullException("vfsNode");
			}
			// The context is created only once and then reused. If the created state is not a T,
			// null is stored, and it is created again on the next call.
			vfsNode.Context = vfsNode.Context ?? InstantiateState(vfsNode, vfsProvider) as T;

			return vfsNode.Context as T;
		}

		/// <summary>
		/// Gets the context associated with the node using the virtual filesystem provider the node already belongs to and is attached to. Expects the node to be already attached to a valid filesystem node tree - otherwise use the overload allowing to specify the virtual filesystem provider.
		/// </summary>
		/// <typeparam name="T">The type of the context.</typeparam>
		/// <param name="vfsNode">The virtual node from which the context is resolved.</param>
		/// <returns>The represenation of type <typeparamref name="T"/> bound to the node if the context is found and is of correct type; <c>null</c> otherwise.</returns>
		public static T Context<T>(this HN vfsNode) where T : NodeBase
		{
			// A null node returns null, but a node without a file system provider throws here.
			return (vfsNode != null) ? Context<T>(vfsNode, vfsNode.FileSystemProvider.Context as ZVN) : null;
		}

		/// <summary>
		/// Creates the implementation corresponding to the type of the node provided.
		/// </summary>
		/// <param name="sourceNode">The node to setup properly.</param>
		/// <param name="virtualFileSystem">Virtual filesystem provider the node will be attached to.</param>
		/// <returns>A new <see cref="NodeBase"/> instance corresponding to given node definition.</returns>
		private static NodeBase InstantiateState(HN sourceNode, ZVN virtualFileSystem)
		{
			var nodeType = sourceNode.IG;

			return NodeFactory[nodeType](sourceNode, virtualFileSystem, sourceNode.MG);
		}

		/// <summary>
		/// Attaches node to the filesystem as a child of given path returning its attached clone. To replace the node in the filesystem just clone the node and set the clone as the child of its parent - to replace the original node.
		/// </summary>
		/// <param name="node">The node to attach the current node to.</param>
		/// <param name="path">The path to attach the current node to.</param>
		/// <param name="decorator">The node decorator.</param>
		/// <returns>Attached clone of the current node.</returns>
		public static HN Attach(this HN node, RN path, XN decorator)
		{
			return node.Attach(path, decorator, null, false);
		}

		/// <summary>
		/// Attaches node to the filesystem as a child of given path returning its attached clone. To replace the node in the filesystem just clone the node and set the clone as the child of its parent - to replace the original node.
		/// </summary>
		/// <param name="node">The node to attach the current node to.</param>
		/// <param name="path">The path to attach the current node to.</param>
		/// <param name="decorator">The node decorator.</param>
		/// <param name="mountContext">Mount context if available.</param>
		/// <param name="mount">If true, attaches as a child in the mount point sematics.</param>
		/// <returns>Attached clone of the current node.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="node"/> is <c>null</c>.</exception>
		public static HN Attach(this HN node, RN path, XN decorator, QWN mountContext, bool mount)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}

			return WVN.RY(node, path, decorator, mountContext, mount);
		}

		/// <summary>
		/// Attaches node to the new path retaining all descendants.
		/// </summary>
		/// <param name="node">Node to attach to the new path.</param>
		/// <param name="newPath">New parent node.</param>
		/// <returns>Attached node, or <c>null</c> if <paramref name="node"/> is <c>null</c>.</returns>
		public static HN Move(this HN node, HN newPath)
		{
			if (node == null)
			{
				return null;
			}

			var newMountableParent = newPath as WVN;
			// A target parent that is not a WVN leaves the node where it is and returns it
			// unchanged.
			if (WVN.TY(newMountableParent, null))
			{
				return node;
			}

			var newParentFullName = newMountableParent.UG.VE(node.MG);

			// The node is always reattached with mount semantics under its existing name.
			return WVN.RY(node, newParentFullName, newMountableParent, null, true);
		}

		/// <summary>
		/// Detaches node from its parent.
		/// </summary>
		/// <param name="node">Node to detach from its parent.</param>
		/// <returns>Detached node, or <c>null</c> if <paramref name="node"/> is <c>null</c>.</returns>
		public static HN Detach(this HN node)
		{
			if (node == null)
			{
				return null;
			}

			var nmt = node as IDN;
			if (nmt == null)
			{
				return node;
			}

			return nmt.DN();
		}

		/// <summary>
		/// Unmounts node from its parent.
		/// </summary>
		/// <param name="node">Node to unmount from its parent.</param>
		/// <returns>Unmounted node, or <c>null</c> if <paramref name="node"/> is <c>null</c>.</returns>
		public static HN Unmount(this HN node)
		{
			if (node == null)
			{
				return null;
			}

			var nmt = node as IDN;
			if (nmt == null)
			{
				return node;
			}

			return nmt.TN();
		}

		/// <summary>
		/// Creates structure of mounted nodes along the parent of the path provided and mounts the node at the path.
		/// </summary>
		/// <param name="node">The node to be mounted.</param>
		/// <param name="path">Path to create.</param>
		/// <param name="vfsProvider">Virtual filesystem provider node(s) will be attached to.</param>
		/// <returns><c>null</c> if <paramref name="node"/> is <c>null</c>; the node provided mounted to the path otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="vfsProvider"/> is <c>null</c>.</exception>
		public static HN CreateMounts(this HN node, RN path, QWN vfsProvider)
		{
			if (vfsProvider == null)
			{
				throw new ArgumentNullException("vfsProvider");
			}
			if (node == null)
			{
				return null;
			}

			XN op = null;
			var parentPath = path.KE;
			// Each ancestor of the path is mounted as a decorator chained onto the previous one,
			// from index 0 up to the parent. Each decorator resolves its directory lazily and
			// follows a link there to its final target.
			for (int i = 0; i < parentPath.CE(); i++)
			{
				// The loop index is copied into a local so that each iteration works with its own
				// value.
				var rd = i;

				var item = parentPath.TE(rd);
				var decorator = new KDN(() =>
				{
					var bh = ((UN) vfsProvider).CK(item);
					if (bh.FG)
					{
						bh = ((KN) bh).MN();
					}

					return bh as XN;
				}, () => vfsProvider as IN);

				op = (XN) decorator.Attach(item, op, vfsProvider, true);
			}

			// When the path has no parent segments, op stays null and the node is attached with no
			// decorator.
			return node.Attach(path, op, vfsProvider, true);
		}

		/// <summary>
		/// Returns an enumerator that iterates through the current node and its ancestors in the virtual file system tree.
		/// </summary>
		/// <param name="node">The node to iterate from.</param>
		/// <param name="path">The path to stop iteration to.</param>
		/// <returns>An object that allows foreach to be used to process objects in the virtual file system tree.</returns>
		public static IEnumerable<HN> Ancestors(this HN node, RN path = null)
		{
			var i = node;
			// A null stop path means the walk stops at the root path.
			path = path ?? RN.J;
			while (true)
			{
				// The start node is always yielded, even when it is itself at the stop path. The
				// node whose path equals the stop path is not yielded.
				yield return i;
				i = i.ParentNode;

				if ((i == null) || i.UG.Equals(path))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Determines whether this node is mounted using the mount point semantics.
		/// </summary>
		/// <param name="node">The node to query.</param>
		/// <returns><c>true</c> if this node is mounted using the mount point semantics, false otherwise.</returns>
		public static bool IsMount(this HN node)
		{
			var decorator = node as IDN;

			return (decorator != null) && decorator.ON.KK<bool>(node, "___Rebex.MountContext");
		}

		/// <summary>
		/// Gets the path this node is attached to at its parent.
		/// </summary>
		/// <param name="node">The node to query.</param>
		/// <returns>The path this node is attached to at its parent.</returns>
		public static RN GetMountPath(this HN node)
		{
			var decorator = node as IDN;

			return (decorator != null) ? decorator.LN() : UDN.N(node);
		}
	}
}
