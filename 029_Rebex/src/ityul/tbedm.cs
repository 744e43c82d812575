/*
 * An int-backed enum with three members, 0, 1 and 2.
 */
namespace ityul
{
    internal enum tbedm : int
    {
        lhcga = 0,
        omhsm = 1,
        rreqb = 2
    }
}
