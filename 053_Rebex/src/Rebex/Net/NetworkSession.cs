// Written from its callers (053's Pop3): the base of a client session, holding what every session shares.
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// A client session with a server: its log writer, its instance number in the log, and the server and user it is
	/// connected to.
	/// </summary>
	public abstract class NetworkSession
	{
		private static int _lastInstanceId;

		private readonly int _instanceId = Interlocked.Increment(ref _lastInstanceId);

		protected NetworkSession()
		{
		}

		/// <summary>The number that tells this session's log entries from another's.</summary>
		internal int InstanceId
		{
			get { return _instanceId; }
		}

		/// <summary>Gets or sets the log writer; null writes no log.</summary>
		public ILogWriter LogWriter { get; set; }

		/// <summary>The server connected to, or null.</summary>
		public string ServerName { get; protected set; }

		/// <summary>The server's port, or 0.</summary>
		public int ServerPort { get; protected set; }

		/// <summary>The user logged in, or null.</summary>
		public string UserName { get; protected set; }
	}
}
