/*
 * Declares contracts for leveled logging, blocking socket I/O with polling, an asynchronous
 * send-and-shutdown channel, callback iteration over segments, an async queue and read-only
 * indexed access.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace tomjb;

internal interface ILogSink
{
	LogLevel Level { get; }
	void Write(LogLevel level, string area, string message);
	/// <summary>
	/// This overload takes a buffer slice by offset and length, so part of a larger array can be
	/// logged alongside the message.
	/// </summary>
	void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length);
}

internal interface ISocketChannel
{
	int Timeout { get; set; }
	bool Poll(int microSeconds);
	int Receive(byte[] buffer, int offset, int count);
	int Send(byte[] buffer, int offset, int count);
	void Close();
}

internal interface IAsyncChannel : aowmq, IDisposable, IAsyncDisposable
{
	Task<int> SendAsync(ArraySegment<byte> data);
	Task ShutdownAsync();
}

internal interface ISegmentSource<T>
{
	Task ForEachAsync(Func<ArraySegment<T>, object, Task> callback, object state);
}

internal interface IAsyncQueue<T> : IDisposable
{
	void Enqueue(T item);
	Task EnqueueAsync(T item);
	Task<T> DequeueAsync(CancellationToken cancellationToken);
	T[] ToArray();
}

internal interface IIndexedCollection<T>
{
	T this[int index] { get; }
	int Count { get; }
}

internal interface IConfigurable
{
	void Configure(xfnpp settings);
}
