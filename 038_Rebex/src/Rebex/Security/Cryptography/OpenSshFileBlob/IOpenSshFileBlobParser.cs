/*
 * Reads a private key from a packet stream together with a name, and serializes one back.
 */
using Rebex.IO;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.OpenSshFileBlob
{
	internal interface IOpenSshFileBlobParser
	{
		PrivateKeyInfo Parse(PacketStream ps, string name);

		OpenSshSerializedKey Serialize(PrivateKeyInfo pk);
	}
}
