/*
 * Three bool comparisons: two aogws, two gvvcr, or two gvvcr with an fwmjj message.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace ityul
{
    internal interface nofop
    {
        bool agzum(aogws first, aogws second, TlsHandshakeType type);

        bool amzon(gvvcr first, gvvcr second, TlsHandshakeType type);

        bool rjdyj(gvvcr first, gvvcr second, fwmjj message);
    }
}
