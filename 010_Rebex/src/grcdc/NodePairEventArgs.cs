/*
 * Adds a second node to NodeEventArgs. The first node goes through the base constructor and stays
 * replaceable through Node. The second is converted here and exposed read-only.
 */
using System;

namespace grcdc;

public class NodePairEventArgs : NodeEventArgs
{
    private readonly Tuple<xtecu, xtecu> _arguments;
    private gtlxb _secondNode;

    internal NodePairEventArgs(Tuple<xtecu, xtecu> arguments) : base(arguments.Item1)
    {
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        _arguments = arguments;
        SecondNode = jrrff.rnxzs<gtlxb>(arguments.Item2);
    }

    public gtlxb SecondNode { get => _secondNode; private set => _secondNode = value; }

    /// <summary>
    /// Only the first node can change. The second element is the original xtecu, so SecondNode
    /// never flows into the result.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(yorku.kqiyz(Node), _arguments.Item2));
}
