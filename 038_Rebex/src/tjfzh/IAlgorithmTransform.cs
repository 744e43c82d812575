/*
 * Byte-array transform that also reports the AlgorithmIdentifier it applies.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace tjfzh
{
	internal interface IAlgorithmTransform
	{
		AlgorithmIdentifier Algorithm { get; }
		byte[] Transform(byte[] data);
	}
}
