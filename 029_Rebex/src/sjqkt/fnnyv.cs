/*
 * Disposable with one method, zxduy, taking vjezb, bytes and a HashingAlgorithmId.
 */
using Rebex.Security.Cryptography;

namespace sjqkt;

internal interface fnnyv : System.IDisposable
{
	hnfub zxduy(vjezb p0, cwyql<byte> p1, HashingAlgorithmId p2);
}
