/*
 * Numbers RSA, DSA and DH as 0, 1 and 2.
 */
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography
{
	internal enum keyidx
	{
		RSA = 0,
		DSA = 1,
		DH = 2,
	}
}
