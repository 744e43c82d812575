/*
 * A node that is itself a gtrza, enumerates child gtrza items, and exposes its first and last
 * children.
 */
using System.Collections.Generic;
namespace tvxml
{
    internal interface IContainerNode : gtrza, IEnumerable<gtrza>, System.Collections.IEnumerable
    {
        gtrza Current { get; }
        gtrza MoveNext();
        inakp GetFirstChild();
        inakp GetLastChild();
    }
}
