/*
 * Wraps the base QueuedEnumerable so its enumeration of items can also be used as a directory
 * item.
 */
using System.Collections.Generic;

namespace Rebex.FileSystem
{
  internal class DirectoryEnumerable : QueuedEnumerable, IDirectoryItem, IItem, IEnumerable<IItem>
  {
    /// <summary>
    /// All four arguments pass unchanged to the base; cancellation may be omitted.
    /// </summary>
    public DirectoryEnumerable(IDirectoryItem filesystem, EnumOptions options, IItem root, CancellationContext cancellation = null)
        : base(filesystem, options, root, cancellation)
    {
    }
  }
}
