/*
 * Declares small shared contracts: an async queue, a segment processor, the close and info handle
 * that IAsyncFileStreamHandle builds on, a generic conversion delegate, a name/value flag pair,
 * and numbered enums. CheckMode starts at 1, so its zero default matches no member; PriorityLevel
 * numbers Lowest to Highest as 0–3.
 */
using System;
using System.Buffers;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Common
{
public enum CheckMode
{
	Mode1 = 1,
	Mode2 = 2,
	Mode3 = 3,
	Mode4 = 4
}

delegate TOutput Transformer<TInput, TOutput>(TInput input);

struct NamedFlag
{
	public string Name;
	public bool Value;
}

interface IAsyncQueue<T> : IDisposable
{
	void Enqueue(T item);
	Task EnqueueAsync(T item);
	Task<T> DequeueAsync(CancellationToken cancellationToken);
	T[] DrainAll();
}

interface ISegmentProcessor<T>
{
	Task ProcessAsync(Func<ArraySegment<T>, object, Task> handler, object state);
}

enum PrivateKeyOperation
{
	Sign = 1,
	Decrypt = 2,
}

interface IAsyncFileHandle
{
	void SetInfo(hoqgn info);
	Task CloseAsync(bool force);
}

enum PriorityLevel
{
	Lowest = 0, Low, High, Highest
}

enum SwitchState
{
	Off = 0,
	On = 1
}
}
