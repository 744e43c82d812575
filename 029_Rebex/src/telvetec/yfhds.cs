/*
 * Contract offering string-keyed lookups that return string arrays, hashing algorithms and other
 * objects. It adds an int-keyed Diffie-Hellman parameter lookup with an out result and a flag
 * property.
 */
using Rebex.Security.Cryptography;

namespace telvetec;

interface yfhds
{
	bool ubfzb { get; }

	string[] yamgj(string p0);
	HashingAlgorithm kvxfe(string p0);
	bool epgme(int p0, out DiffieHellmanParameters p1);
	int[] dknhk();
	string[] mcttg();
	jddxt oagzk(string p0);
	string[] qftuw(string p0);
	qvnak dhkuw(string p0, bool p1);
	string[] osxkq(string p0);
	cpzfk ogfbx(string p0);
	string[] yuroc();
	int? ppobu(string p0);
	string[] cqxse();
}
