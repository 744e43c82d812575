/*
 * Six constants with default values 0 through 5.
 */
namespace wvwnv
{
    internal enum meztm
    {
        ejcab,
        edjnf,
        xbqto,
        hzkgq,
        nwiqf,
        klseg
    }
}
