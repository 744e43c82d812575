using Rebex.Net;
using Rebex.Security.Cryptography;

namespace ityul
{
    /// <summary>
    /// Comparison methods that return bool.
    /// </summary>
    internal interface nofop
    {
        bool agzum(aogws first, aogws second, pysln type);

        bool amzon(gvvcr first, gvvcr second, pysln type);

        bool rjdyj(gvvcr first, gvvcr second, fwmjj message);
    }
}
