/*
 * Supplies CSP parameters, a key algorithm and a key; publicOnly chooses whether only the public
 * part is requested.
 */
using System.Security.Cryptography;

namespace bovsh
{
	internal interface ICspKeySource
	{
		CspParameters GetCspParameters();

		jwtlv GetKeyAlgorithm();

		gepzx GetKey(bool publicOnly);
	}
}
