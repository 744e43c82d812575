/*
 * Named source of an SSH private key and its algorithm name.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal interface IPrivateKeySource
	{
		string Name { get; }

		string GetAlgorithm();

		SshPrivateKey GetKey();
	}
}
