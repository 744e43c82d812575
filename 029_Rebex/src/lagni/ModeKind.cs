/*
 * Defines a byte-backed enum whose two members are valued 1 and 2, so default 0 names no member.
 */
namespace lagni
{
    enum ModeKind : byte
    {
        Primary = 1,
        Secondary = 2
    }
}
