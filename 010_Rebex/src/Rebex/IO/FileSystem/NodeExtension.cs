using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Extension class for node path.
	/// </summary>
	internal static class NodeExtension
	{
		/// <summary>
		/// Gets the path to source entry.
		/// </summary>
		/// <param name="node">The file system entry.</param>
		/// <returns>The internal path to node.</returns>
		public static VfsPath SearchPath(this ForwardNode node)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}

			Stack<string> searchPath = new Stack<string>();
			for (ForwardNode current = node; current != null; current = current.Parent)
			{
				// The topmost node contributes its FullName, all others only their Name.
				searchPath.Push((current.Parent != null) ? current.Name : current.FullName);
			}
			// The first pop is the topmost entry and becomes the path root; the rest stay in order
			// from top to bottom.
			return VfsPath.Create(searchPath.Pop(), searchPath.ToArray());
		}
	}
}
