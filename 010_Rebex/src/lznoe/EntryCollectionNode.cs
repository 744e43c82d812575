/*
 * Defines a node that only forwards its constructor arguments to its base type.
 */
namespace lznoe;

using System.Collections.Generic;

internal class EntryCollectionNode : rypte, qwxdq, hehib, IEnumerable<hehib>, System.Collections.IEnumerable
{
    /// <summary>
    /// The next node defaults to null when omitted.
    /// </summary>
    public EntryCollectionNode(qwxdq owner, vqrqt items, hehib previous, wgebl next = null)
        : base(owner, items, previous, next)
    {
    }
}
