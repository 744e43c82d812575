/*
 * Disposable transform that takes five xmfen byte segments and returns an int.
 */
using System;

namespace fenronix
{
	internal interface ISegmentTransform : IDisposable
	{
		int Process(xmfen<byte> p0, xmfen<byte> p1, xmfen<byte> p2, xmfen<byte> p3, xmfen<byte> p4);
	}
}
