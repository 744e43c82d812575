/*
 * Contract with one factory call, efdtg, that returns an emrkg.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace huxpi
{
    internal interface hjbcc
    {
        emrkg efdtg();
    }
}
