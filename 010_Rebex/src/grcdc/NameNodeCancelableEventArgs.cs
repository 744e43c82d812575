/*
 * Passes a name and a node to a cancelable handler. The node is converted through jrrff.rnxzs, and
 * both values are read-only, so the handler can only call Cancel.
 */
using System;

namespace grcdc;

public class NameNodeCancelableEventArgs : CancelableEventArgs
{
    private Tuple<string, xtecu> _arguments;
    private string _name;
    private gtlxb _node;

    internal NameNodeCancelableEventArgs(Tuple<string, xtecu> arguments)
    {
        _arguments = arguments;
        Node = jrrff.rnxzs<gtlxb>(arguments.Item2);
        Name=arguments.Item1;
    }

    public string Name { get => _name; private set => _name = value; }
    public gtlxb Node { get => _node; private set => _node = value; }
}
