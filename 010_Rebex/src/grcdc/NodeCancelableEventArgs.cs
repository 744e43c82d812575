/*
 * Serves as the base for cancelable events that concern one node, converting the xtecu into a
 * gtlxb Node exposed read-only.
 */
using System;

namespace grcdc;

public class NodeCancelableEventArgs : CancelableEventArgs
{
    private gtlxb _node;

    internal NodeCancelableEventArgs(xtecu node)
    {
        // A null node skips the conversion and throws ArgumentNullException.
        if (node != null)
        {
            Node = jrrff.rnxzs<gtlxb>(node);
            return;
        }

        throw new ArgumentNullException(nameof(node));
    }

    public gtlxb Node { get => _node; private set => _node = value; }
}
