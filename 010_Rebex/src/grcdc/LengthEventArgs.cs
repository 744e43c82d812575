/*
 * Lets a handler override the long length reported for a node. The constructor converts the node
 * and copies the length. Assigning Length marks a result, and CreateResult returns the original
 * xtecu with the current Length.
 */
using System;

namespace grcdc;

public class LengthEventArgs : ResultEventArgs
{
    private readonly Tuple<xtecu, long> _arguments;
    private long _length;
    private gtlxb _node;

    internal LengthEventArgs(Tuple<xtecu, long> arguments)
    {
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        _arguments = arguments;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item1);
        _length = arguments.Item2;
    }

    public gtlxb Node { get => _node; private set => _node = value; }

    public long Length
    {
        get
        {
            return _length;
        }
        set
        {
            _length = value;
            MarkResultSet();
        }
    }
    /// <summary>
    /// If a handler assigns the same value it received, for example 0 back to 0, HasResult still
    /// becomes true and GetResult returns an unchanged pair.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(_arguments.Item1, Length));
}
