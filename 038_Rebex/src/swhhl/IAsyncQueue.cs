/*
 * Sets the contract for a disposable queue with synchronous and asynchronous add, cancellable
 * asynchronous take, and a snapshot to an array.
 */
using Rebex.Security.Cryptography;
using System;

namespace swhhl
{
	internal interface IAsyncQueue<T0> : IDisposable
	{
		void Add(T0 item);
		smsua AddAsync(T0 item);
		zeodo<T0> TakeAsync(zcciv cancellation);
		T0[] ToArray();
	}
}
