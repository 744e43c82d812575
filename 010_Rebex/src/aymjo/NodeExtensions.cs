/*
 * Extension helpers that return a node's data object by calling one method on that node, or null
 * when the node itself is null, so callers need no separate null check.
 */
using Rebex.IO.FileSystem;

namespace aymjo
{
	internal static class NodeExtensions
	{
		public static onxet GetDirectoryData(this DirectoryNode node)
		{
			if (node == null)
			{
				return null;
			}
			return node.akvck();
		}

		public static rsthc GetFileData(this FileNode node)
		{
			if (node == null)
			{
				return null;
			}
			return node.motdm();
		}

		public static ghsrh GetNodeData(this NodeBase node)
		{
			if (node == null)
			{
				return null;
			}
			return node.bhhef();
		}
	}
}
