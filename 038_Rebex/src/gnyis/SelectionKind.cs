/*
 * Unknown is -1 and no member is zero, so a default value matches no named member.
 */
namespace gnyis;
internal enum SelectionKind:int
{
    Unknown=-1,
    First=1,
    Second=2,
}
