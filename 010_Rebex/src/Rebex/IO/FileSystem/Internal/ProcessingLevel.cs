/*
 * Ranks processing as None, Partial or Full with increasing integer values.
 */
using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem.Internal
{
    internal enum ProcessingLevel : int
    {
        None = 0,
        Partial = 1,
        Full = 2,
    }
}
