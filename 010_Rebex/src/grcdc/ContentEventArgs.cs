/*
 * Lets a handler replace the crhyx content produced for a node with given itrlf parameters. Node
 * and Parameters are read-only. Assigning Content marks a result, and CreateResult returns the
 * original node and parameters with the current Content.
 */
using System;

namespace grcdc;

public class ContentEventArgs : ResultEventArgs
{
    private readonly Tuple<xtecu, itrlf, crhyx> _arguments;
    private crhyx _content;
    private itrlf _parameters;
    private gtlxb _node;

    internal ContentEventArgs(Tuple<xtecu, itrlf, crhyx> arguments)
    {
        if (arguments == null)
            throw new ArgumentNullException(nameof(arguments));

        // The tuple is kept so that CreateResult can return the exact original xtecu and
        // parameters instead of converting Node back.
        _arguments = arguments;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item1);
        Parameters = arguments.Item2;
        _content = arguments.Item3;
    }

    public itrlf Parameters { get => _parameters; private set => _parameters = value; }
    public gtlxb Node { get => _node; private set => _node = value; }

    public crhyx Content
    {
        get
        {
            return _content;
        }
        set
        {
            _content = value;
            MarkResultSet();
        }
    }
    /// <summary>
    /// If a handler calls SetResult without assigning Content, the result still carries the content
    /// received in the constructor.
    /// </summary>
    internal override ResultHolder CreateResult() => ResultHolder.Create(Tuple.Create(_arguments.Item1, _arguments.Item2, Content));
}
