/*
 * Disposable contract pairing a boolean test on bytes with a method that returns bytes, both
 * parameterized by a hashing algorithm id.
 */
using System;
using Rebex.Security.Cryptography;

namespace telvetec;

interface vbqzn : IDisposable
{
	bool jkogp(judii p0, clhgv p1, ekcry<byte> p2, HashingAlgorithmId p3);
	ekcry<byte> frkpo(judii p0, clhgv p1, HashingAlgorithmId p2);
}
