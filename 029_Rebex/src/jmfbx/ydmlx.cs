/*
 * Disposable contract in which one call returns bool for given byte data and a hashing algorithm,
 * and the other returns byte data.
 */
using Rebex.Security.Cryptography;

namespace jmfbx
{
    internal interface ydmlx : System.IDisposable
    {
        bool bnvgz(syjoi p0, klixu p1, ueuia<byte> p2, HashingAlgorithmId p3);
        ueuia<byte> kfkfs(syjoi p0, klixu p1, HashingAlgorithmId p2);
    }
}
