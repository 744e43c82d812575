/*
 * Disposable queue contract with synchronous and asynchronous adding, asynchronous taking, and
 * array snapshots.
 */
using System;
using System.Net.Sockets;

namespace fenronix
{
	internal interface IAsyncQueue<T0> : IDisposable
	{
		void Add(T0 item);

		exdps AddAsync(T0 item);

		taqgv<T0> TakeAsync(exyyp cancellationToken);

		T0[] ToArray();
	}
}
