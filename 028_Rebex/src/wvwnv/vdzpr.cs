/*
 * String-keyed lookups that return name arrays, a HashingAlgorithm, typed objects or a nullable
 * int, plus a try-style call that yields DiffieHellmanParameters for an int.
 */
using System.Net.Sockets;
using Rebex.Security.Cryptography;

namespace wvwnv
{
	internal interface vdzpr
	{
		string[] jllai(string p0);

		HashingAlgorithm ekopd(string p0);

		bool eychu(int p0, out DiffieHellmanParameters p1);

		int[] xbtxb();

		string[] irorw();

		ipvwt wejzi(string p0);

		string[] uqcva();

		geten heize(string p0, bool p1);

		string[] fncxg(string p0);

		iupdf noyck(string p0);

		string[] hgqtb();

		int? gulhv(string p0);

		string[] fvzzc();
	}
}
