/*
 * Derives key material from a secret and context bytes using the given hash algorithm.
 */
using System;
using Rebex;
using Rebex.Security.Cryptography;

namespace idwzl
{

	internal interface IKeyDeriver : IDisposable
	{

		cryqe Derive(npcyc secret, supgy<byte> context, HashingAlgorithmId hashAlgorithm);
	}
}
