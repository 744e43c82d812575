/*
 * A disposable interface producing ptagm values from a zgxdd; cefgu tests an hquid.
 */
using System;
using Rebex.Security.Cryptography;

namespace egurq
{
	internal interface outhj : IDisposable
	{
		ptagm gttve(zgxdd p0, hquid p1, kytnk<AsymmetricKeyAlgorithm> p2);

		ptagm ddjwk(zgxdd p0, yoiik p1);

		bool cefgu(hquid p0);
	}
}
