/*
 * A mutable struct of public fields; copying it copies the array references, so the Key, IV and
 * Salt arrays are shared.
 */
namespace bovsh
{
	internal struct KeyMaterial
	{
		public string AlgorithmName;

		public byte[] Key;

		public byte[] IV;

		public byte[] Salt;
	}
}
