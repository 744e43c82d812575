/*
 * Source of an SSH private key along with its algorithm id and comment.
 */
namespace swhhl
{
	internal interface ISshPrivateKeySource
    {
        string AlgorithmId { get; } // algorithm id
        string GetComment();
        Rebex.Net.SshPrivateKey GetPrivateKey();
    }
}
