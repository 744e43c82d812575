/*
 * Key encapsulation interface: Encapsulate produces a result for a group and a key pair, and
 * Verify checks a ciphertext against them.
 */
using System;

namespace idwzl
{

	internal interface IKemProvider : IDisposable
	{

		hxmyc Encapsulate(bhxnk group, nxfcx keyPair);

		bool Verify(bhxnk group, nxfcx keyPair, supgy<byte> ciphertext);
	}
}
