/*
 * Passes a node and a jpzxs attributes value to a cancelable handler, which can read both but only
 * respond by calling Cancel.
 */
using System;

namespace grcdc;

public class AttributesCancelableEventArgs : NodeCancelableEventArgs
{
    private jpzxs _attributes;

    internal AttributesCancelableEventArgs(Tuple<xtecu, jpzxs> arguments):base(arguments.Item1) => Attributes = arguments.Item2;

    public jpzxs Attributes { get => _attributes; private set => _attributes = value; }
}
