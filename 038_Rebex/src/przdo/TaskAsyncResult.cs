/*
 * Adapts a Task to IAsyncResult with its own AsyncState for Begin/End callers; completion, wait
 * handle and CompletedSynchronously come from the task, and InnerTask hands it back to End.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace przdo;

internal class TaskAsyncResult : IAsyncResult
{
	private readonly IAsyncResult inner;

	private readonly Task task;

	private readonly object state;

	public bool IsCompleted => inner.IsCompleted;

	public WaitHandle AsyncWaitHandle => inner.AsyncWaitHandle;

	public object AsyncState => state;

	public bool CompletedSynchronously => inner.CompletedSynchronously;

	public Task InnerTask => task;

	public TaskAsyncResult(Task task, object state)
	{
		if (task == null)
		{
			throw new ArgumentNullException("task");
		}
		this.task = task;
		this.state = state;
		inner = task;
	}
}
