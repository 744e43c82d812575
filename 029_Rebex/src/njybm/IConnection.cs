/*
 * Describes one live connection: its endpoints, name, log writer and channels, and when it
 * connected and was last active. StartAsync and CloseAsync drive it, and ErrorOccurred and
 * LastError report failures.
 */
using System.Net;
using System.Threading.Tasks;

namespace njybm {
	internal interface IConnection : System.IAsyncDisposable {
		int Id {
			get;
		}
		object Tag {
			get;
			set;
		}
		object SyncRoot {
			get;
		}
		EndPoint LocalEndPoint {
			get;
		}
		string Name {
			get;
		}
		EndPoint RemoteEndPoint {
			get;
		}
		Rebex.ILogWriter LogWriter {
			get;
			set;
		}
		IConnectionChannel[] GetChannels();
		Task StartAsync();
		Task CloseAsync();
		event System.EventHandler<qpktq<System.Exception>> ErrorOccurred;
		proct Info {
			get;
		}
		System.DateTime ConnectedAt {
			get;
		}
		System.DateTime LastActivity {
			get;
		}
		Task Completion {
			get;
		}
		System.Exception LastError {
			get;
		}
	}
}
