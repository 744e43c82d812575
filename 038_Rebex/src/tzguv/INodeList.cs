/*
 * Node that is also an enumerable of jacts, offering a first node, node creation and forward or
 * backward rfjhh cursors.
 */
namespace tzguv;

using System.Collections;
using System.Collections.Generic;

internal interface INodeList : jacts, IEnumerable<jacts>, IEnumerable
{
    jacts FirstNode { get; }

    jacts CreateNode();
    rfjhh GetForwardCursor();
    rfjhh GetBackwardCursor();
}
