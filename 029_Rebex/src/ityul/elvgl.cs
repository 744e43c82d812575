/*
 * A byte-backed enum with three consecutive members, 0 through 2.
 */
namespace ityul
{
    internal enum elvgl : byte
    {
        vwtcs = 0,
        brydk = 1,
        yfdwe = 2
    }
}
