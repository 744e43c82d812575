/*
 * A cipher state that writes PRF output from two randoms, a seed and a label into result, and
 * returns an int.
 */
namespace ccwsx
{
	using System;

	internal interface IPrfCipher : ICipherState, IDisposable
	{
		int ComputePrf(pspdw<byte> serverRandom, pspdw<byte> clientRandom, pspdw<byte> prfSeed, pspdw<byte> label, pspdw<byte> result);
		void SetKey(ISequenceSource key);
	}
}
