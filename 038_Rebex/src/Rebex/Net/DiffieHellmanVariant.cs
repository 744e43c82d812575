/*
 * Lists the Diffie-Hellman key agreement variants: plain, MQV and HMQV. Without explicit values,
 * the members number 0, 1 and 2.
 */
using System.Net.Security;
using Rebex.IO;
using Rebex.Net.Dns;
using Rebex.Net.Servers;
using Rebex.Net.Ssh.Key;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Common.System.Threading.Channels;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	// Specifies the diffie-hellman enhanced algorithms.
	internal enum DiffieHellmanVariant
	{
		Standard,
		Mqv,
		Hmqv,
	}
}
