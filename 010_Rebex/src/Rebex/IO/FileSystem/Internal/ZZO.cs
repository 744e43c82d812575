/*
 * Keeps a thread-safe index of link nodes keyed by path, used to tell whether a path lies beneath
 * a link and to rewrite it onto that link's target.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
    internal class ZZO
	{
		private readonly ConcurrentDictionary<NJ, OT> linksByPath;

		public ZZO()
		{
			linksByPath = new ConcurrentDictionary<NJ, OT>();
		}

		public Tuple<bool, NJ> N(NJ path)
		{
			// Key order in a ConcurrentDictionary is unspecified, so when several links match, any
			// one of them may be picked.
			NJ linkPath = this.linksByPath.Keys.FirstOrDefault(path.QN);
			bool isUnderLink = linkPath != null && !linkPath.Equals(path);
			NJ resolvedPath = path;
			if (isUnderLink)
			{
				NT target = this.linksByPath[linkPath].DO;
				// For example, if linkPath.GN() is 2 and path.JN holds four parts, the last two
				// are appended to the target's XX.
				var remainingParts = path.JN.Skip(linkPath.GN());
				resolvedPath = NJ.TT(target.XX, remainingParts.ToArray());
			}
			return Tuple.Create(isUnderLink, resolvedPath);
		}

		public void T(NT node, NJ oldPath, NT newNode)
		{
			if (!node.LX)
			{
				return;
			}
			OT removed;
			// Non-link nodes were skipped above; a link's entry is moved from oldPath to newNode's
			// path.
			this.linksByPath.TryRemove(oldPath, out removed);
			this.linksByPath.TryAdd(newNode.XX, newNode as OT);
		}

		public void O(NT node)
		{
			var added = this.linksByPath.TryAdd(node.XX, node as OT);
		}

		public void J(NT node)
		{
			OT removed;
			this.linksByPath.TryRemove(node.XX, out removed);
		}

		public bool L(NJ path)
		{
			return this.linksByPath.ContainsKey(path);
		}
	}
}
