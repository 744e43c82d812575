/*
 * Supplies random bytes of a given length, and issues or changes a uint SSRC.
 */
using System;

namespace ccwsx
{
	internal interface IRandomSource : IDisposable
	{
		pspdw<byte> GetRandomBytes(int length);
		uint NextSsrc();
		uint ChangeSsrc(uint newSsrc);
	}
}
