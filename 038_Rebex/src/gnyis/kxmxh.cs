/*
 * Share mode, conflict action and link kind enums; zero is None for share and link but Skip for
 * conflicts.
 */
namespace gnyis
{
    internal enum ShareMode
    {
        None = 0,

        Read = 1,

        Write = 2
        ,
    }
}

namespace gnyis
{
    internal enum ConflictAction
    {
        Skip = 0,

        Overwrite = 1,

        Rename = 2
        ,
    }
}

namespace gnyis
{
    internal enum LinkKind
    {
        None = 0,

        Symbolic = 1,

        Hard = 2
        ,
    }
}
