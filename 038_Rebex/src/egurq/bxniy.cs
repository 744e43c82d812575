/*
 * Disposable contract whose vespu works over five rncag<byte> spans: source, destination, nonce,
 * associated data and tag.
 */
using System;

namespace egurq;

internal interface bxniy : IDisposable
{
	int vespu(rncag<byte> source, rncag<byte> destination, rncag<byte> nonce, rncag<byte> associatedData, rncag<byte> tag);
}
