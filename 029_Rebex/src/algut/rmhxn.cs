/*
 * Disposable pair with the same parameter shapes as obgwk: eoxoq returns bytes, and whtsm returns
 * a bool for given bytes.
 */
using Rebex.Common;

namespace algut;

internal interface rmhxn : System.IDisposable
{
	bool whtsm(ztvfd p0, mpfzq p1, cxmcv<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);

	cxmcv<byte> eoxoq(ztvfd p0, mpfzq p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
}
