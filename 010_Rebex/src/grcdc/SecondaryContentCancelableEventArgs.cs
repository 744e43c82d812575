/*
 * Passes a node and a secondary crhyx content value to a cancelable handler, which can read them
 * or call Cancel.
 */
using System;

namespace grcdc;

public class SecondaryContentCancelableEventArgs : NodeCancelableEventArgs
{
    private crhyx _content;

    internal SecondaryContentCancelableEventArgs(Tuple<xtecu, crhyx> arguments) : base(arguments.Item1) => Content=arguments.Item2;

    public crhyx Content { get => _content; private set => _content = value; }
}
