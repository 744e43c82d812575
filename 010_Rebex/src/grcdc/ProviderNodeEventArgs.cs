/*
 * Lets a handler supply a node for a provider. The node is converted on construction, assigning
 * Node marks a result, and the original figwy is returned unchanged with the converted Node.
 */
using System;

namespace grcdc;

public class ProviderNodeEventArgs : ResultEventArgs
{
    private readonly Tuple<figwy, xtecu> _arguments;
    private gtlxb _node;

    internal ProviderNodeEventArgs(Tuple<figwy, xtecu> arguments)
    {
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        _arguments = arguments;
        _node = jrrff.rnxzs<gtlxb>(arguments.Item2);
    }

    /// <summary>
    /// Computed on every access, so mfihd runs again each time Provider is read.
    /// </summary>
    public macns Provider => _arguments.Item1.mfihd();
    public gtlxb Node { get => _node; set { _node = value; MarkResultSet(); } }
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(_arguments.Item1, yorku.kqiyz(Node)));
}
