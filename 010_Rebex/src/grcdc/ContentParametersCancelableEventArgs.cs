/*
 * Passes a node and its itrlf parameters to a cancelable handler, which can read them or call
 * Cancel.
 */
using System;

namespace grcdc;

public class ContentParametersCancelableEventArgs : NodeCancelableEventArgs
{
    private itrlf _parameters;

    /// <summary>
    /// The base constructor converts the node and throws ArgumentNullException when the node is
    /// null.
    /// </summary>
    internal ContentParametersCancelableEventArgs(Tuple<xtecu, itrlf> arguments) : base(arguments.Item1)
    {
        Parameters = arguments.Item2;
    }

    public itrlf Parameters { get => _parameters; private set => _parameters = value; }
}
