/*
 * Host key that supplies its public key bytes and signs data.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal interface IHostKey
    {
        byte[] GetPublicKey();
        byte[] Sign(byte[] data);
    }
}
