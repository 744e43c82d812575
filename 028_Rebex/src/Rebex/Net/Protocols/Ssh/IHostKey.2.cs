/*
 * Server host key: returns the public key bytes and signs data.
 */
namespace Rebex.Net.Protocols.Ssh
{
	internal interface IHostKey
	{
		byte[] GetPublicKey();

		byte[] Sign(byte[] data);
	}
}
