/*
 * Source of an SSH private key that also exposes a key name and a password getter.
 */
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Net;

namespace idwzl
{
	internal interface IPrivateKeySource
	{

		string KeyName { get; }

		string GetPassword();

		SshPrivateKey GetPrivateKey();
	}
}
