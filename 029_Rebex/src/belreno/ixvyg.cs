/*
 * Extends debtm with ctqky, which returns an unsigned 64-bit value.
 */
namespace belreno
{
     interface ixvyg : debtm
    {
        ulong ctqky();
    }
}
