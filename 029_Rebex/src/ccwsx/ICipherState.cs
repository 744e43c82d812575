/*
 * Holds an algorithm with its key and IV and builds transforms from them.
 */
using Rebex.Security.Cryptography;
using System;

namespace ccwsx
{
	internal interface ICipherState : IDisposable
	{
		hhmmh Algorithm { get; }
		cjynu CreateTransform();
		pspdw<byte> Key { get; }
		pspdw<byte> Iv { get; }
	}
}
