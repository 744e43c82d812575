/*
 * Disposable contract shaped like vbqzn: a boolean test on bytes and a method returning bytes,
 * each tied to a hashing algorithm.
 */
using System;
using Rebex.Security.Cryptography;

namespace telvetec;

interface vxnwr : IDisposable
{
	bool immxp(judii p0, clhgv p1, ekcry<byte> p2, HashingAlgorithmId p3);
	ekcry<byte> jpibn(judii p0, clhgv p1, HashingAlgorithmId p2);
}
