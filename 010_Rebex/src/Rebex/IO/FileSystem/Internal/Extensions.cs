namespace Rebex.IO.FileSystem.Internal
{
	using Rebex.IO.FileSystem;

	/// <summary>
	/// Methods helping to deal with untyped nodes and nodes of different types.
	/// </summary>
	internal static class Extensions
	{
		/// <summary>
		/// A null node gives null instead of throwing, so these helpers can be chained on lookups
		/// that may fail.
		/// </summary>
		public static TT AsDirectory(this DirectoryNode node)
		{
			if (node == null)
			{
				return null;
			}

			return node.EJ();
		}

		public static XT AsFile(this FileNode node)
		{
			if (node == null)
			{
				return null;
			}

			return node.YJ();
		}

		public static NT AsNode(this NodeBase node)
		{
			if (node == null)
			{
				return null;
			}

			return node.TJ();
		}
	}
}
