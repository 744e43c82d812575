/*
 * Disposable. qspeq takes an xmdmo key, data and a hash id, and returns fuoze.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace ityul
{
    internal interface lpjfb : System.IDisposable
    {
        fuoze qspeq(xmdmo key, pwext<byte> data, HashingAlgorithmId hashAlgorithm);
    }
}
