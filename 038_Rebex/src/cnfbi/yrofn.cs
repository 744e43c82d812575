/*
 * jgjcl is -1, qtmmq is 1 and dawqu follows as 2; no member is 0, so default(yrofn) matches none.
 */
namespace cnfbi;

internal enum yrofn : int
{
    jgjcl = -1,
    qtmmq = 1,
    dawqu,
}
