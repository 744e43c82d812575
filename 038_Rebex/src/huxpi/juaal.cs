/*
 * Enum of -1, 1 and 2, so default(juaal), which is 0, matches no member.
 */
namespace huxpi
{
    internal enum juaal
    {
        mhohc = -1,
        qtmgj = 1,
        rxwwi = 2,
    }
}
