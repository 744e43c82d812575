#if DOTNET35 || DOTNET45 || NETFX_CORE
using System;
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// IAsyncResult implementation intended for the operation which runs its own thread instead of relying on WinSock APM.
	/// </summary>
	class ProxyAsyncResult<TResult> : IAsyncResult
	{
		private object _stateObject;
		private TResult _result;
		private Exception _error;
		private AsyncCallback _callback;
		ManualResetEvent _resetEvent = new ManualResetEvent(false);
		private bool _completed;


		public ProxyAsyncResult(AsyncCallback callback, object state)
		{
			_callback = callback;
			_stateObject = state;
		}

		public object AsyncState { get { return _stateObject; } }

		public WaitHandle AsyncWaitHandle { get { return _resetEvent; } }

		public bool CompletedSynchronously { get { return false; } }

		public bool IsCompleted { get { return _completed; } }

		public AsyncCallback Callback { get { return _callback; } }

		private void Finish()
		{
			_completed = true;
			_resetEvent.Set();
			if (_callback != null)
				_callback(this);
		}

		public TResult Run()
		{
			_resetEvent.WaitOne();
			if (_error != null)
				throw _error;
			return _result;
		}

		public void SetResult(TResult result)
		{
			_result = result;
			_error = null;
			Finish();
		}

		public void SetError(Exception error)
		{
			_result = default(TResult);
			_error = error;
			Finish();
		}
	}
}
#endif
