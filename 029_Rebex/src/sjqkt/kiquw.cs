/*
 * Disposable; exposes two bffzp values, a HashingAlgorithmId and a fesgi, takes bytes via vtrct,
 * and gadfc returns another kiquw.
 */
using Rebex.Security.Cryptography;

namespace sjqkt;

internal interface kiquw : System.IDisposable
{
	bffzp hpgsa { get; }

	HashingAlgorithmId nzgdt { get; }

	fesgi vpves { get; }

	void vtrct(cwyql<byte> p0);

	bffzp iduxr { get; }

	kiquw gadfc();
}
