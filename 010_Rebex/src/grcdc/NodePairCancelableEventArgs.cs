/*
 * Passes two nodes to a cancelable handler. Both are converted once in the constructor and kept in
 * readonly fields, so the handler can only read them or call Cancel.
 */
using System;

namespace grcdc;

public class NodePairCancelableEventArgs : CancelableEventArgs
{
    private readonly Tuple<xtecu, xtecu> _arguments;
    private readonly gtlxb _secondNode;
    private readonly gtlxb _firstNode;

    internal NodePairCancelableEventArgs(Tuple<xtecu, xtecu> arguments)
    {
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        _arguments = arguments;
        // Each item is converted separately, so FirstNode and SecondNode are independent gtlxb
        // values.
        _firstNode = jrrff.rnxzs<gtlxb>(arguments.Item1);
        _secondNode = jrrff.rnxzs<gtlxb>(arguments.Item2);
    }

    public gtlxb FirstNode => _firstNode;
    public gtlxb SecondNode => _secondNode;
}
