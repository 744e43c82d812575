/*
 * Bridges tasks to the Begin/End pattern: Begin returns the task itself, or a TaskAsyncResult when
 * state must be carried, and End unwraps either form and passes the task to bakru.cxkkx before any
 * result is read.
 */
using System;
using System.Threading.Tasks;

namespace przdo;

internal static class TaskAsyncResultHelper
{
	public static TR End<TR>(IAsyncResult asyncResult)
	{
		if (asyncResult == null)
		{
			throw new ArgumentNullException("asyncResult");
		}
		TaskAsyncResult a = asyncResult as TaskAsyncResult;
		// A result not made by Begin must itself be a Task<TR>, or the cast throws
		// InvalidCastException.
		Task<TR> task = (a != null) ? ((Task<TR>)a.InnerTask) : ((Task<TR>)asyncResult);
		bakru.cxkkx(task);
		return task.Result;
	}

	public static void End(IAsyncResult asyncResult)
	{
		if (asyncResult == null)
		{
			throw new ArgumentNullException("asyncResult");
		}
		TaskAsyncResult a = asyncResult as TaskAsyncResult;
		bakru.cxkkx((a != null) ? a.InnerTask : ((Task)asyncResult));
	}

	public static IAsyncResult Begin(AsyncCallback callback, object state, Task task)
	{
		IAsyncResult result;
		if (state != null)
		{
			result = new TaskAsyncResult(task, state);
		}
		else
		{
			result = task;
		}
		if (callback != null)
		{
			bakru.ifaur(task, (Task completed) =>
			{
				// The callback gets the same object Begin returns, so End can unwrap it.
				callback(result);
			});
		}
		return result;
	}
}
