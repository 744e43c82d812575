/*
 * Defines a node, enumerable as gzpsq items, that hands all its construction to awfra.
 */
using System.Collections;
using System.Collections.Generic;

namespace xdati
{
  internal class DirectoryNode : awfra, hnahs, gzpsq, IEnumerable<gzpsq>, IEnumerable
  {
    /// <summary>
    /// Omitting options passes null on to the base constructor.
    /// </summary>
    public DirectoryNode(hnahs fileSystem, eriqz path, gzpsq parent, trvtt options = null) : base(fileSystem, path, parent, options)
    {
    }
  }
}
