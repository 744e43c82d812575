/*
 * Declares a disposable key exchange result that exposes the algorithm, the exchange hash and the
 * shared secret, and creates hash instances.
 */
using Rebex.Common.Algorithms.Hash;

namespace piiqy
{
    internal interface ISshKeyExchangeResult : System.IDisposable
    {
        lokif Algorithm { get; }
        njmev CreateHash();
        sayhz<byte> ExchangeHash { get; }
        sayhz<byte> SharedSecret { get; }
    }
}
