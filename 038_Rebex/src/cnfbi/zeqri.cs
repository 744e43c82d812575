/*
 * Members are 1 and 2 only, so default(zeqri), which is 0, matches no named member.
 */
namespace cnfbi;

internal enum zeqri : int
{
    urqde = 1,
    zhpuu = 2,
}
