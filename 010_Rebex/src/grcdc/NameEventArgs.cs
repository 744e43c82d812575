/*
 * Lets a handler answer a name lookup with a node. The name and the converted Node are read-only.
 * Assigning ResultNode marks a result, and CreateResult pairs the name with ResultNode converted
 * back through yorku.kqiyz.
 */
using System;

namespace grcdc;

public class NameEventArgs : ResultEventArgs
{
    private readonly Tuple<string, xtecu> _arguments;
    private gtlxb _resultNode;
    private gtlxb _node;
    private string _name;

    internal NameEventArgs(Tuple<string, xtecu> arguments)
    {
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        _arguments = arguments;
        Name = arguments.Item1;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item2);
        _resultNode = null;
    }

    /// <summary>
    /// Builds the name-and-node tuple from the node itself, using its ppwcu member as the name.
    /// </summary>
    internal NameEventArgs(xtecu node) : this(Tuple.Create(node.ppwcu, node))
    {
    }

    public gtlxb Node { get => _node; private set => _node = value; }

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

    public string Name { get => _name; private set => _name = value; }

    /// <summary>
    /// Name has no public setter, so the result always carries the name given to the constructor.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(Name, yorku.kqiyz(ResultNode)));
}
