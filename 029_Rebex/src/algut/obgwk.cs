using Rebex.Common;

namespace algut;

/// <summary>
/// Disposable pair over the same ztvfd, mpfzq and hash algorithm inputs: iidfl returns bytes, and
/// oygyo returns a bool for given bytes.
/// </summary>
internal interface obgwk : System.IDisposable
{
	bool oygyo(ztvfd p0, mpfzq p1, cxmcv<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);

	cxmcv<byte> iidfl(ztvfd p0, mpfzq p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
}
