/*
 * Disposable contract whose mtvsj takes source, destination, nonce, associated-data and tag spans
 * and returns an int.
 */
using System;

namespace egurq;

internal interface meipm : IDisposable
{
	int mtvsj(rncag<byte> source, rncag<byte> destination, rncag<byte> nonce, rncag<byte> associatedData, rncag<byte> tag);
}
