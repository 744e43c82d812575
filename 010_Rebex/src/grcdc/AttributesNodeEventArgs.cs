/*
 * Lets a handler answer a node-and-attributes request with a different node. Node and Attributes
 * are read-only inputs. Assigning ResultNode marks a result, and CreateResult pairs ResultNode,
 * converted back through yorku.kqiyz, with the original attributes.
 */
using System;

namespace grcdc;

public class AttributesNodeEventArgs : ResultEventArgs
{
    private readonly Tuple<xtecu, jpzxs> _arguments;
    private gtlxb _resultNode;
    private gtlxb _node;
    private jpzxs _attributes;

    internal AttributesNodeEventArgs(Tuple<xtecu, jpzxs> arguments)
    {
        _arguments = arguments;
        Attributes = _arguments.Item2;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item1);
        // ResultNode stays null until a handler assigns it, and HasResult stays false until then
        // unless SetResult is called.
        _resultNode = null;
    }

    public gtlxb Node { get => _node; private set => _node = value; }
    public jpzxs Attributes { get => _attributes; private set => _attributes = value; }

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
    /// The attributes come from the stored tuple, which matches the Attributes property because
    /// that property has no public setter.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(yorku.kqiyz(ResultNode), _arguments.Item2));
}
