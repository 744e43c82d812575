/*
 * Disposable; both methods take vjezb, bffzp and a HashingAlgorithmId, and uyhor also checks
 * bytes.
 */
using Rebex.Security.Cryptography;

namespace sjqkt;

internal interface dadkr : System.IDisposable
{
	bool uyhor(vjezb p0, bffzp p1, cwyql<byte> p2, HashingAlgorithmId p3);

	cwyql<byte> vmmja(vjezb p0, bffzp p1, HashingAlgorithmId p2);
}
