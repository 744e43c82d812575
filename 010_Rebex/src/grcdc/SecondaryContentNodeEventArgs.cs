/*
 * Lets a handler answer a node-and-secondary-content request with a node. Node and Content are
 * read-only. Assigning ResultNode marks a result, and CreateResult converts it back through
 * yorku.kqiyz and pairs it with the original content.
 */
using System;

namespace grcdc;

public class SecondaryContentNodeEventArgs : ResultEventArgs
{
    private readonly Tuple<xtecu, crhyx> _arguments;
    private gtlxb _resultNode;
    private gtlxb _node;
    private crhyx _content;

    internal SecondaryContentNodeEventArgs(Tuple<xtecu, crhyx> arguments)
    {
        _arguments = arguments;
        Content = _arguments.Item2;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item1);
        // ResultNode starts null, and only assigning it or calling SetResult lets GetResult return
        // anything.
        _resultNode = null;
    }

    public gtlxb Node { get => _node; private set => _node = value; }
    public crhyx Content { get => _content; private set => _content = value; }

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
    /// The content in the result is the stored tuple item, which matches Content because that
    /// property has no public setter.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(yorku.kqiyz(ResultNode), _arguments.Item2));
}
