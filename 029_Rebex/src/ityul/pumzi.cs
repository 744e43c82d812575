/*
 * An int-backed enum with three members, 0, 1 and 2.
 */
using Rebex.Net;

namespace ityul
{
    internal enum pumzi : int
    {
        xhxaw = 0,
        fizch = 1,
        cfsja = 2
    }
}
