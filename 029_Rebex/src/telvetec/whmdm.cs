/*
 * Disposable contract that maps cipher suites and hashing algorithm ids to nrhdp objects, hashing
 * algorithms and hash ids. It also offers a boolean test per cipher suite.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace telvetec;

interface whmdm : IDisposable
{
	nrhdp dpozn(StandardCipherSuite p0);
	nrhdp wvqww(HashingAlgorithmId p0);
	bool skvua(StandardCipherSuite p0);
	HashingAlgorithm wykor(HashingAlgorithmId p0);
	HashingAlgorithmId sezrz(StandardCipherSuite p0);
}
