/*
 * In-flight buffered I/O operation. It exposes its buffer, offset, count, position, timeout and
 * token, plus a zeodo<int> Task that is settled through Complete, Fail, SetResult or Cancel.
 * Advance and GetRemaining track progress, and AddException gathers errors.
 */
namespace swhhl {
internal interface IPendingOperation {
	zeodo<int> Task { get; }
	urpyx<byte> Buffer { get; }
	long Position { get; }
	zcciv CancellationToken { get; }
	bool IsCompleted { get; }
	int Offset { get; }
	int Count { get; }
	pnfqw State { get; }
	System.TimeSpan Timeout { get; }
	System.Collections.Generic.IEnumerable<System.Exception> Exceptions { get; }
	vmlce<System.Exception> Exception { get; }
	void Complete(gybre<System.Exception, int> result);
	void Fail(System.Exception exception);
	void SetResult(int count);
	void Cancel();
	void AddException(System.Exception exception);
	bool TryComplete();
	int Advance(int count);
	int GetRemaining();
	void Reset();
}
}
