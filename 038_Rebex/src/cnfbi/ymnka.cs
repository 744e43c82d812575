/*
 * Members are 0, 1 and 2, then aowax jumps to 5, leaving 3 and 4 unnamed.
 */
namespace cnfbi;

public enum ymnka : int
{
    bnudu,
    gnzkk,
    opafn,
    aowax = 5,
}
