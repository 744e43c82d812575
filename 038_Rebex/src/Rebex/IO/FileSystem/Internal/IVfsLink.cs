/*
 * Describes a virtual file system link node that exposes its target node and can itself be
 * enumerated as nodes.
 */
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
	internal interface IVfsLink : IVfsNode, IEnumerable<IVfsNode>
	{
		IVfsNode TargetNode { get; }

		IVfsNode GetRealTargetNode();

		FindLinkTargetResult TryGetTargetNode();

		FindLinkTargetResult TryGetRealTargetNode();
	}
}
