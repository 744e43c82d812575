/*
 * Lets a handler replace the nodes associated with a set of providers. Nodes are converted up
 * front. Assigning Nodes marks a result, and CreateResult pairs the original figwy sequence with
 * the current nodes converted back to xtecu.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace grcdc;

public class ProvidersNodesEventArgs : ResultEventArgs
{
    private readonly Tuple<IEnumerable<figwy>, IEnumerable<xtecu>> _arguments;
    private IEnumerable<gtlxb> _nodes;

    internal ProvidersNodesEventArgs(Tuple<IEnumerable<figwy>, IEnumerable<xtecu>> arguments)
    {
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        _arguments = arguments;
        // ToArray converts every node once, at construction, unlike the lazy Providers projection.
        // A null Item2 leaves Nodes null.
        _nodes = arguments.Item2?.Select<xtecu, gtlxb>(x => jrrff.rnxzs<gtlxb>(x)).ToArray();
    }
    /// <summary>
    /// Re-projects through mfihd on each read and each enumeration.
    /// </summary>
    public IEnumerable<macns> Providers => _arguments.Item1.Select<figwy, macns>(x => x.mfihd());

    public IEnumerable<gtlxb> Nodes
    {
        get
        {
            return _nodes;
        }
        set
        {
            _nodes = value;
            MarkResultSet();
        }
    }
    /// <summary>
    /// The Select back to xtecu is lazy, so yorku.kqiyz runs only when the caller enumerates the
    /// result.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(_arguments.Item1, _nodes.Select<gtlxb, xtecu>(yorku.kqiyz)));
}
