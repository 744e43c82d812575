/*
 * Three-valued flag. Unknown is the first member, so it is also default(TriState).
 */
#nullable disable

namespace euyfk;

internal enum TriState
{
    Unknown,
    Yes,
    No
}
