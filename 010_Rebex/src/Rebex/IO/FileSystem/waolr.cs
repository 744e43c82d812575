using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// A static helper class for simplifying virtual file system node management.
	/// </summary>
	internal static class waolr
	{
		/// <summary>
		/// One factory per node type; a type with no entry throws KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<NodeType, vsckm<ntvjs, rzpef, string, NodeBase>> nodeFactories = new Dictionary
			<NodeType, vsckm<ntvjs, rzpef, string, NodeBase>>
			{
				{NodeType.Directory, (vfsNode, vfs, name) => new DirectoryNode(vfsNode, vfs, name)},
				{NodeType.File, (vfsNode, vfs, name) => new FileNode(vfsNode, vfs, name)},
				{
					NodeType.Reference,
					(vfsNode, vfs, name) =>
					{
						// A reference is built with the factory for its target's type, so it
						// becomes a DirectoryNode or FileNode; a reference to a reference
						// recurses.
						var referenceTarget = ((shzee) vfsNode).gzati();
						return
							nodeFactories[referenceTarget.yrigs].Invoke(vfsNode, vfs, name);
					}
				}
			};

		/// <summary>
		/// Returns the node instance stored in the tag of the virtual node, creating and storing it when missing.
		/// </summary>
		public static T lozkw<T>(this ntvjs vfsNode, rzpef fileSystem) where T : NodeBase
		{
			if (vfsNode == null)
				throw new ArgumentNullException("vfsNode");

			// The tag caches the created instance. A tag of another type stays in place, and the
			// result is then null.
			vfsNode.nflor = vfsNode.nflor ?? (CreateNodeBase(vfsNode, fileSystem) as T);
			return vfsNode.nflor as T;
		}

		/// <summary>
		/// Provides a corresponding node instance for a virtual node, or null if the virtual node is null.
		/// </summary>
		public static T ornol<T>(this ntvjs vfsNode) where T : NodeBase
		{
			// The cast assumes the provider's leyvr is an rzpef or null.
			return vfsNode != null ? vfsNode.lozkw<T>(vfsNode.wvuww.leyvr as rzpef) : null;
		}

		/// <summary>
		/// Pass a node through the virtual file system connected to the node and return the resulting node.
		/// </summary>
		/// <param name="node">Subject node.</param>
		/// <param name="nodePath">Node path.</param>
		/// <param name="parentNode">Node parent.</param>
		/// <returns>The resulting node.</returns>
		public static ntvjs wuryq(this ntvjs node, ghgjg nodePath, nvojl parentNode)
		{
			return htsvv(node, nodePath, parentNode, null, false);
		}

		/// <summary>
		/// Pass a node through the virtual file system connected to the node and return the resulting node.
		/// </summary>
		/// <param name="node">Subject node. Cannot be null.</param>
		/// <param name="nodePath">Node path.</param>
		/// <param name="parentNode">Node parent.</param>
		/// <param name="provider">Provider which will be used to connect node with file system.</param>
		/// <param name="lazyAttach">If true, lazy attachment is used instead of direct one.</param>
		/// <returns>The resulting node.</returns>
		public static ntvjs htsvv(this ntvjs node, ghgjg nodePath, nvojl parentNode,
			jqsat provider, bool lazyAttach)
		{
			if (node == null)
				throw new ArgumentNullException("node");

			return frwug.hadye(node, nodePath, parentNode, provider, lazyAttach);
		}

		/// <summary>
		/// Binds a node below the specified parent node. A reference parent is resolved first.
		/// If no suitable parent is available, the same node is returned.
		/// </summary>
		/// <param name="node">Subject node. Allows null.</param>
		/// <param name="parentNode">Node parent. Allows null.</param>
		/// <returns>New (or the same if the node couldn't be bound) node or null, if <paramref name="node"/> is null.</returns>
		public static ntvjs hpujh(this ntvjs node, ntvjs parentNode)
		{
			if (node == null)
				return null;

			frwug parentDirectory = parentNode as frwug;

			// A reference parent is bound lazily to get a directory that the child can be placed
			// under.
			if (parentDirectory == null && parentNode != null && parentNode.tbypv)
			{
				parentDirectory = frwug.hadye(
					parentNode, parentNode.cysun, parentNode.sxsph, parentNode.wvuww,
					true) as frwug;
			}

			// With no directory parent, the node is returned unbound.
			if (parentDirectory == null)
				return node;

			ghgjg nodePath = parentDirectory.cysun.tftxx(node.hlkku);
			return frwug.hadye(node, nodePath, parentDirectory, null, true);
		}

		/// <summary>
		/// Returns the attached root node of a virtual chain.
		/// If <paramref name="node"/> == null return null.
		/// If <paramref name="node"/> is not virtual node, <paramref name="node"/> is returned.
		/// </summary>
		/// <param name="node">Subject node to inspect. Could be also null.</param>
		public static ntvjs anwqi(this ntvjs node)
		{
			if (node == null) return null;

			var chainNode = node as uixvj;
			return chainNode == null ? node : chainNode.gxtex();
		}

		/// <summary>
		/// Returns the detached root node of a virtual chain.
		/// If <paramref name="node"/> == null return null.
		/// If <paramref name="node"/> is not virtual node, <paramref name="node"/> is returned.
		/// </summary>
		/// <param name="node">Subject node to inspect. Could be also null.</param>
		public static ntvjs spclx(this ntvjs node)
		{
			if (node == null) return null;

			var chainNode = node as uixvj;
			return chainNode == null ? node : chainNode.ixdkp();
		}

		private static NodeBase CreateNodeBase(ntvjs vfsNode, rzpef fileSystem)
		{
			return nodeFactories[vfsNode.yrigs].Invoke(vfsNode, fileSystem, vfsNode.hlkku);
		}

		/// <summary>
		/// Binds a node to the provider, lazily creating all parent directories of the path.
		/// </summary>
		public static ntvjs ruwtq(this ntvjs pathTarget, ghgjg pathOrigin, jqsat provider)
		{
			// The provider is checked before the target, so a null provider throws even when the
			// target is null.
			if (provider == null)
				throw new ArgumentNullException("vfsProvider");

			if (pathTarget == null) return null;

			nvojl newParent = null;

			ghgjg elements = pathOrigin.xgjml;
			// Each path prefix gets a lazy directory whose real node is resolved from the provider
			// only when needed. Each level becomes the parent of the next, e.g. /a/b/c yields /a,
			// then /a/b.
			for (int i = 0; i < elements.blqbn(); i++)
			{
				ghgjg currentElements = elements.hblqx(i);
				newParent = (nvojl) htsvv(
					new glvcv(() =>
					{
						ntvjs node = ((srpsr) provider).aznbu(currentElements);
						// A prefix that resolves to a reference is replaced by its target; a
						// target that is not a directory becomes null.
						if (node.tbypv)
							node = ((shzee) node).gzati();
						return node as nvojl;
					}, () => provider), currentElements, newParent, provider, true);
			}

			return htsvv(pathTarget, pathOrigin, newParent, provider, true);
		}

		/// <summary>
		/// Enumerates the start node and its ancestors until the node with <paramref name="nodePath"/> is reached.
		/// </summary>
		/// <param name="startScope">Node where the enumeration starts.</param>
		/// <param name="nodePath">Path of the node where the enumeration stops. If null, the root path is used.</param>
		/// <returns>An enumerable collection of nodes.</returns>
		public static IEnumerable<ntvjs> zzubk(this ntvjs startScope, ghgjg nodePath = null)
		{
			if (nodePath == null)
				nodePath = ghgjg.iykdu;

			var node = startScope;
			// The start node is always yielded, even when it already has nodePath; the walk stops
			// before the node at nodePath, or after the node with no parent.
			do
			{
				yield return node;

				node = node.sxsph;
			}
			while (node != null && !node.cysun.Equals(nodePath));
		}

		/// <summary>
		/// Determines whether the specified virtual node carries a mount context.
		/// </summary>
		public static bool oiscy(this ntvjs vfsNode)
		{
			var chainNode = vfsNode as uixvj;
			// Only chain nodes can carry the flag; any other node reports false.
			return chainNode != null && chainNode.gbgzt.ztrxx<bool>(vfsNode, "___Rebex.MountContext");
		}

		/// <summary>
		/// Returns mount context for a specified virtual node.
		/// </summary>
		public static ghgjg btyux(this ntvjs vfsNode)
		{
			var chainNode = vfsNode as uixvj;
			return chainNode == null ? gnqmj.pobuz(vfsNode) : chainNode.ifnnt();
		}

		/// <summary>
		/// Retrieves all directories under the node together with the directories referenced by its reference nodes,
		/// bound below the node where needed.
		/// </summary>
		/// <returns>An enumerable collection of directories.</returns>
		public static IEnumerable<nvojl> diynq(this ntvjs vfsNode)
		{
			IEnumerable<nvojl> directories = yzjwh.dnvdj<nvojl>(vfsNode.tlhym(NodeType.Directory));
			// References whose target is not a directory are dropped.
			IEnumerable<nvojl> referencedDirectories = yzjwh.vbqbg<nvojl>(
				yzjwh.hrwps<ntvjs, nvojl>(vfsNode.tlhym(NodeType.Reference), BindReferenceTarget),
				directory => directory != null);

			return yzjwh.hrwps<nvojl, nvojl>(
				yzjwh.cfxeh<nvojl>(directories, referencedDirectories),
				directory => ((ntvjs) directory).cysun.wdvzu(vfsNode.cysun)
					? directory
					: wuryq(directory, vfsNode.cysun.tftxx(((ntvjs) directory).hlkku), (nvojl) vfsNode) as nvojl);
		}

		/// <summary>
		/// Retrieves all file nodes under the node, bound below the node where needed.
		/// </summary>
		/// <param name="vfsNode">The top virtual node to search.</param>
		/// <returns>An enumerable collection of file nodes.</returns>
		public static IEnumerable<peupm> mnwnd(this ntvjs vfsNode)
		{
			return yzjwh.hrwps<peupm, peupm>(
				yzjwh.dnvdj<peupm>(vfsNode.tlhym(NodeType.File)),
				fileNode => ((ntvjs) fileNode).cysun.wdvzu(vfsNode.cysun)
					? fileNode
					: wuryq(fileNode, vfsNode.cysun.tftxx(((ntvjs) fileNode).hlkku), (nvojl) vfsNode) as peupm);
		}

		private static nvojl BindReferenceTarget(ntvjs reference)
		{
			nvojl target = ((shzee) reference).gzati() as nvojl;
			// A reference to a file or to nothing yields null, and diynq filters that out.
			if (target == null)
				return target;

			return wuryq(target, reference.cysun, (nvojl) reference.sxsph) as nvojl;
		}
	}
}
