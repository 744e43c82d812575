namespace draralor
{
	using System;
	using System.Collections.Generic;
	using Rebex.IO.FileSystem;

	/// <summary>
	/// Common methods that build paths from nodes.
	/// </summary>
	internal static class efpve
	{
		/// <summary>
		/// Returns <see cref="dxtkw"/> by making a tree composition of node <paramref name="node"/>.
		/// </summary>
		/// <param name="node">File or directory.</param>
		/// <returns><see cref="dxtkw"/> starting from the topmost node.</returns>
		public static dxtkw gxpbz(this mjaeq node)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}

			// A stack is used because the walk runs from the node up to the topmost node, and the
			// path has to be read from the top down.
			var segments = new Stack<string>();

			for (var current = node; current != null; current = current.ztjlc)
			{
				// The topmost node gives qdjpc and every other node gives fdaag. For a node two
				// levels down, the stack holds the top's qdjpc, then the parent's fdaag, then the
				// node's fdaag.
				segments.Push(current.ztjlc == null ? current.qdjpc : current.fdaag);
			}

			// Pop takes the topmost segment as the first argument; ToArray returns the rest
			// top-down. A node without a parent gives an empty rest.
			return dxtkw.oanko(segments.Pop(), segments.ToArray());
		}
	}
}
