using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Extension methods for RN and HN.
    /// </summary>
    internal static class UDN
    {
        /// <summary>
        /// Creates normalized path from current node.
        /// </summary>
        /// <param name="node">The node to create normalized path from.</param>
        /// <exception cref="ArgumentNullException"><paramref name="node"/> is <c>null</c>.</exception>
        public static RN N(this HN node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            Stack<string> s = new Stack<string>();
            // Walks from the node up to the top, pushing each name. The top node gives NG; every
            // other node gives MG.
            for (HN n = node; n != null; n = n.ParentNode)
                s.Push(n.ParentNode == null ? n.NG : n.MG);
            // After the loop, the top of the stack is the topmost node. Pop takes it as the first
            // argument, and ToArray lists the remaining names from the root side down. For
            // example, root "r", child "a" and grandchild "b" give UZ("r", ["a", "b"]).
            RN path = RN.UZ(s.Pop(), s.ToArray());
            return path;
        }
    }
}
