/*
 * Two methods: one goes from a byte array to a PrivateKeyInfo, the other from a PrivateKeyInfo to
 * a byte array.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom
{
	internal interface uunfv
	{
		PrivateKeyInfo ylbin(byte[] data);

		byte[] bucmg(PrivateKeyInfo privateKey);
	}
}
