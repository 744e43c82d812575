/*
 * Computes a hash of a byte array and returns it as bytes.
 */
using Rebex.Security.Cryptography;

namespace velmetor
{
	internal interface IHashFunction
	{
		byte[] ComputeHash(byte[] data);
	}
}
