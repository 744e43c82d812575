/*
 * Lets a handler replace the attributes of a node. The constructor converts the tuple's xtecu into
 * a gtlxb Node and copies the attributes. Assigning Attributes marks a result, so GetResult then
 * builds a new tuple through CreateResult.
 */
using System;

namespace grcdc;

public class AttributesEventArgs : ResultEventArgs
{
    private readonly Tuple<xtecu, jpzxs> _arguments;
    private jpzxs _attributes;
    private gtlxb _node;

    internal AttributesEventArgs(Tuple<xtecu, jpzxs> arguments)
    {
        // Throws before any conversion, so a half-built instance is never produced from a null
        // tuple.
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        _arguments = arguments;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item1);
        _attributes = arguments.Item2;
    }

    public gtlxb Node { get => _node; private set => _node = value; }

    public jpzxs Attributes
    {
        get
        {
            return _attributes;
        }
        set
        {
            _attributes = value;
            MarkResultSet();
        }
    }
    /// <summary>
    /// The node is taken from the original tuple rather than converted back from Node, so only the
    /// attributes can differ from the input.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(_arguments.Item1, Attributes));
}
