using System.IO;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Helpers of the virtual file system's providers. Written from its callers (MemoryFileSystemProvider).
	/// </summary>
	internal static class VfsFileSystem
	{
		/// <summary>
		/// The form of a path under which the providers key their nodes: node names are matched
		/// ignoring case, so paths that differ only in case give the same key.
		/// </summary>
		public static string GetUniformedPath(string path)
		{
			return path.ToUpperInvariant();
		}

		/// <summary>
		/// A copy of the node's content, positioned at its start.
		/// </summary>
		public static Stream ReadFile(NodeBase node)
		{
			MemoryStream copy = new MemoryStream();
			using (NodeContent content = node.GetContent(NodeContentParameters.ReadAccess))
			{
				content.GetStream().CopyTo(copy);
			}
			copy.Position = 0;
			return copy;
		}
	}
}
