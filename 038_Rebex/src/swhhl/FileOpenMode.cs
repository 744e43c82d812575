/*
 * Declares file-open modes numbered 1 to 5, the same numbers the System.IO.FileMode members of
 * these names carry.
 */
using System.Runtime.CompilerServices;
using swhhl;

namespace swhhl {
    internal enum FileOpenMode : int {
        CreateNew = 1,
        Create = 2,
        Open = 3,
        OpenOrCreate = 4,
        Truncate = 5,
    }
}
