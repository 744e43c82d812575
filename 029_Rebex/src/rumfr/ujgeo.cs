/*
 * Exposes an SshHostKeyAlgorithm along with byte-producing methods; gufsp takes bytes, a string
 * and a bool, while xcixc takes nothing.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using Rebex.Net;
using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface ujgeo
	{
		byte[] gufsp(byte[] p0, string p1, bool p2);

		byte[] xcixc();

		SshHostKeyAlgorithm javiy { get; }

		string aesge { get; }

		int ovsoj { get; }

		ihnms jhila { get; }

		chkpo lfvac { get; }

		byte[] dgagj(string p0);

		bool fkbwr { get; }
	}
}
