using System;
using System.Collections.Generic;

namespace swhhl
{
    /// <summary>
    /// Refines the usage of <see cref="ghgjg"/>.
    /// <seealso cref="ghgjg"/>.
    /// </summary>
    [nrxir]
    internal static class gnqmj
    {
        /// <summary>
        /// Converts a <see cref="ntvjs"/> to a <see cref="ghgjg" />.
        /// </summary>
        /// <param name="node">The node to convert.</param>
        /// <returns>A new instance of <see cref="ghgjg" />.</returns>
        [nrxir]
        public static ghgjg pobuz(ntvjs node)
        {
            if(node == null)
            {
                throw new ArgumentNullException(nameof(node));
            }

            var reversePathNodes = new Stack<string>();
            for (ntvjs currentNode = node; currentNode != null; currentNode = currentNode.sxsph)
            {
                reversePathNodes.Push(
                    currentNode.sxsph == null
                        ? currentNode.xliss
                        : currentNode.hlkku);
            }

            // The first pop is the top node's part; the rest stay in top-down order because a
            // stack enumerates from the top.
            var result = ghgjg.vbtmb(
                reversePathNodes.Pop(), reversePathNodes.ToArray());

            return result;
        }
    }
}
