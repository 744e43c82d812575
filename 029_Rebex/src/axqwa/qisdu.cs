/*
 * Returns the output length of a hashing algorithm object through its Algorithm id, and throws on
 * null.
 */
using System;
using Rebex.Security.Cryptography;

namespace axqwa;

internal static class qisdu
{
	public static tpvms kseyj(this HashingAlgorithm hashingAlgorithm)
	{
		if (hashingAlgorithm == null)
		{
			throw new ArgumentNullException("hashingAlgorithm");
		}
		return hashingAlgorithm.Algorithm.bwnlf();
	}
}
