/*
 * Lets a handler replace a node. The constructor converts the xtecu into Node, and assigning Node
 * marks a result.
 */
using System;

namespace grcdc;

public class NodeEventArgs : ResultEventArgs
{
    private readonly xtecu _source;
    private gtlxb _node;

    internal NodeEventArgs(xtecu node)
    {
        if (node == null)
            throw new ArgumentNullException(nameof(node));

        _source = node;
        _node = jrrff.rnxzs<gtlxb>(node);
    }

    public gtlxb Node { get => _node; set { _node = value; MarkResultSet(); } }

    /// <summary>
    /// Converts the current Node back through yorku.kqiyz, so the result is whatever node the
    /// handler assigned.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(yorku.kqiyz(Node));
}
