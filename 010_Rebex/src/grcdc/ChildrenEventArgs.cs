/*
 * Lets a handler supply the child nodes of a node under a zxeln filter. The incoming xtecu
 * children are exposed as gtlxb values. Assigning Children marks a result, and CreateResult maps
 * the children back to xtecu for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace grcdc;

public class ChildrenEventArgs : ResultEventArgs
{
    private readonly Tuple<xtecu, zxeln, IEnumerable<xtecu>> _arguments;
    private IEnumerable<gtlxb> _children;
    private zxeln _filter;
    private gtlxb _node;

    internal ChildrenEventArgs(Tuple<xtecu, zxeln, IEnumerable<xtecu>> arguments)
    {
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        _arguments = arguments;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item1);
        Filter = arguments.Item2;
        // Select is lazy, so each child is converted by jrrff.rnxzs only when Children is
        // enumerated, and again on every enumeration. A null Item3 leaves Children null.
        _children = arguments.Item3?.Select<xtecu, gtlxb>(x => jrrff.rnxzs<gtlxb>(x));
    }

    public zxeln Filter { get => _filter; private set => _filter = value; }

    public gtlxb Node { get => _node; private set => _node = value; }

    public IEnumerable<gtlxb> Children
    {
        get
        {
            return _children;
        }
        set
        {
            _children = value;
            MarkResultSet();
        }
    }

    /// <summary>
    /// The node and filter are the original tuple items. The children are mapped back through
    /// yorku.kqiyz lazily, when the caller enumerates the result.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(_arguments.Item1, _arguments.Item2, _children.Select<gtlxb, xtecu>(yorku.kqiyz)));
}
