/*
 * Tracks one outgoing global request until it completes. Either Finish marks it done under a lock,
 * and the same lock guards the Done getter. Only the overload that takes a success message stores
 * its arguments, so Arguments stays null after the parameterless Finish.
 */
namespace Rebex.Net
{
	internal class SshGlobalRequest
	{
		private readonly object _sync;
		private readonly ConnectGlobalRequest _request;
		private readonly GlobalRequestKind _kind;
		private bool _done;
		private object[] _arguments;

		public bool Done
		{
			get { lock (_sync) return _done; }
		}

		public object[] Arguments
		{
			get { return _arguments; }
		}

		public ConnectGlobalRequest Request
		{
			get { return _request; }
		}

		public GlobalRequestKind Kind
		{
			get { return _kind; }
		}

		public SshGlobalRequest(ConnectGlobalRequest request, GlobalRequestKind kind)
		{
			_sync = new object();
			_request = request;
			_kind = kind;
		}

		public void Finish(ConnectRequestSuccess success)
		{
			lock (_sync)
			{
				_arguments = success.Arguments;
				_done = true;
			}
		}

		public void Finish()
		{
			lock (_sync) _done = true;
		}
	}
}
