/*
 * Lets a handler answer a node-and-time-information request with a node. Node and TimeInfo are
 * read-only. Assigning ResultNode marks a result, and CreateResult pairs ResultNode, converted
 * back through yorku.kqiyz, with the original time information.
 */
using System;

namespace grcdc;

public class TimeInfoNodeEventArgs : ResultEventArgs
{
    private readonly Tuple<xtecu, mcied> _arguments;
    private gtlxb _resultNode;
    private gtlxb _node;
    private mcied _timeInfo;

    internal TimeInfoNodeEventArgs(Tuple<xtecu, mcied> arguments)
    {
        _arguments = arguments;
        TimeInfo = _arguments.Item2;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item1);
        // ResultNode starts null until a handler assigns it.
        _resultNode = null;
    }

    public gtlxb Node { get => _node; private set => _node = value; }
    public mcied TimeInfo { get => _timeInfo; private set => _timeInfo = value; }

    public gtlxb ResultNode
    {
        get
        {
            return _resultNode;
        }
        set
        {
            _resultNode = value;
            MarkResultSet();
        }
    }
    /// <summary>
    /// Builds the holder with an object initializer rather than ResultHolder.Create, which yields
    /// the same ResultHolder of the xtecu and mcied tuple.
    /// </summary>
    internal override ResultHolder CreateResult() => new ResultEventArgs.ResultHolder<Tuple<xtecu, mcied>>
        {Value =Tuple.Create(yorku.kqiyz(ResultNode), _arguments.Item2)};
}
