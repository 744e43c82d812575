using System;
using System.Threading;

#pragma warning disable 1591

namespace Rebex
{
	#region Internal AsyncResult classes

	/// <summary>
	/// Implements <see cref="IAsyncResult"/> interface and encapsulates asynchronous
	/// operation executed on separate thread.
	/// </summary>
	internal class ThreadedAsyncResult : IAsyncResult
	{
		public delegate object OperationCallback(object obj, Enum id, object[] args);

		private readonly bool _isWriteOperation;
		private readonly OperationCallback _operation;
		private readonly object _thisClass;
		private readonly Enum _operationId;
		private readonly object[] _arguments;

		private readonly object _userState;
		private readonly AsyncCallback _asyncCallback;
		private readonly object _asyncState;

		private object _result;
		private Exception _workerException;
		private readonly ManualResetEvent _asyncWaiter;

		private int _status;
		private bool _isCompleted;

		#region Properties

		/// <summary>
		/// Gets the value recorded when the operation started.
		/// </summary>
		public int Status
			{ get { return _status; } }

		/// <summary>
		/// Gets value indicating whether current operation is read or write.
		/// </summary>
		public bool IsWriteOperation
			{ get { return _isWriteOperation; } }

		/// <summary>
		/// Gets operation identifier.
		/// </summary>
		public Enum OperationId
			{ get { return _operationId; } }

		/// <summary>
		/// Gets user argument provided to Begin methods.
		/// </summary>
		public object UserState
			{ get { return _userState; } }

		/// <summary>
		/// Gets result of asynchronous operation.
		/// </summary>
		public object Result
			{ get { return _result; } }

		/// <summary>
		/// Gets exception emitted by invoked operation.
		/// </summary>
		public Exception WorkerException
			{ get { return _workerException; } }

		object IAsyncResult.AsyncState
			{ get { return _asyncState; } }

		WaitHandle IAsyncResult.AsyncWaitHandle
			{ get { return _asyncWaiter; } }

		/// <summary>
		/// This is always false, because the work only ever runs through Start on another thread.
		/// </summary>
		bool IAsyncResult.CompletedSynchronously
			{ get { return false; } }

		bool IAsyncResult.IsCompleted
			{ get { return _isCompleted; } }

		#endregion

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="isWriteOperation">
		/// Value indicating whether current operation is read or write.
		/// </param>
		/// <param name="operation">Delegate to encapsulated method.</param>
		/// <param name="obj">Instance of class implementing encapsulated method.</param>
		/// <param name="id">Operation identifier.</param>
		/// <param name="userState">User argument.</param>
		/// <param name="asyncCallback">
		/// Callback invoked after operation finished.
		/// </param>
		/// <param name="asyncState">
		/// Object returned as the state of the asynchronous operation.
		/// </param>
		/// <param name="args">
		/// Arguments passed to method execute by asynchronous operation.
		/// </param>
		public ThreadedAsyncResult(bool isWriteOperation, OperationCallback operation, object obj, Enum id, object userState, AsyncCallback asyncCallback, object asyncState, object[] args)
		{
			this._isWriteOperation = isWriteOperation;
			this._operation = operation;
			this._thisClass = obj;
			this._userState = userState;
			this._operationId = id;
			this._arguments = args;
			this._asyncCallback = asyncCallback;
			this._asyncState = asyncState;

			// The event starts unsignaled and is set only at the end of Run. It is never reset.
			_asyncWaiter = new ManualResetEvent(false);
		}

		/// <summary>
		/// Starts asynchronous operation on background thread.
		/// </summary>
		public void Start()
		{
			// If QueueWorkItem returns false, Start throws and Run never executes, so the wait handle is
			// never set.
			if (!Rebex.Utils.ThreadPoolExt.QueueWorkItem(new WaitCallback(Run), null))
				throw new NotSupportedException("Unable to start asynchronous operation.");
		}

		/// <summary>
		/// Executes the encapsulated method and stores its result or exception.
		/// After the method returns, wait handle is set and user operation
		/// completion callback is dispatched.
		/// </summary>
		/// <param name="state">User parameter.</param>
		private void Run(object state)
		{
			// Status records the worker thread id (PlatformUtils.CurrentThreadId) as soon as Run begins on the worker.
			this._status = hlyiy.PlatformUtils.CurrentThreadId;
			try
			{
				// Any exception from the operation is stored rather than rethrown, so it never
				// escapes the pool thread. Callers read WorkerException after End.
				_result = _operation(_thisClass, _operationId, _arguments);
			}
			catch (Exception e)
			{
				_workerException = e;
			}
			// The result, exception and completion flag are all stored before the event is set. A
			// thread released by the wait handle therefore sees them.
			_isCompleted = true;
			_asyncWaiter.Set();

			// The callback runs after the event is set, so it can call End without blocking.
			if (_asyncCallback != null)
				_asyncCallback(this);
		}

		/// <summary>
		/// Waits until asynchronous operation is finished and verifies that
		/// method parameters are correct. Object data manipulation can be done
		/// after this method returns.
		/// </summary>
		public static ThreadedAsyncResult End(IAsyncResult asyncResult, object source, string sourceName, Enum[] operationIds)
		{
			ThreadedAsyncResult result = asyncResult as ThreadedAsyncResult;
			// The result is rejected if it is not a ThreadedAsyncResult, if it was started for a
			// different object instance (compared by reference), or if its operation id is not in
			// operationIds.
			if (result == null || result._thisClass != source || Array.IndexOf(operationIds, result._operationId) < 0)
			{
				// A null name produces "EndAsync"/"BeginAsync" in the message.
				if (sourceName == null)
					sourceName = "Async";
				throw new ArgumentException(StringUtil.Format("The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", sourceName), "asyncResult");
			}

			// There is no timeout here; this blocks until Run has finished.
			if (!result._asyncWaiter.WaitOne())
				throw new NotSupportedException("Unable to finish asynchronous operation.");

			return result;
		}

		private void OnCompleted(IAsyncResult _)
		{
			_asyncCallback(this);
		}
	}

	#endregion
}
