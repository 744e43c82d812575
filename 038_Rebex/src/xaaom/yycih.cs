/*
 * Two methods on PrivateKeyInfo, each taking a password. One produces a PrivateKeyInfo from a
 * pepks, and the other turns a PrivateKeyInfo into a vngld.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom
{
	internal interface yycih
	{
		PrivateKeyInfo wrguo(pepks data, string password);

		vngld homjg(PrivateKeyInfo privateKey, string password);
	}
}
