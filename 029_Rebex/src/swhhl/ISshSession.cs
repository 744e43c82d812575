/*
 * A live SSH session. It has an id, a free-form Tag, endpoints, user name, channels, statistics
 * and timestamps. It can be closed or disconnected, raises Error events, and exposes LastError and
 * a Completion smsua.
 */
namespace swhhl {
internal interface ISshSession : kamxo {
	int Id { get; }
	object Tag { get; set; }
	object ServerState { get; }
	System.Net.EndPoint LocalEndPoint { get; }
	string UserName { get; }
	System.Net.EndPoint RemoteEndPoint { get; }
	Rebex.ILogWriter LogWriter { get; set; }
	ITunnelChannel[] GetChannels();
	smsua Close();
	smsua Disconnect();
	event System.EventHandler<gvxsa<System.Exception>> Error;
	wydgc Statistics { get; }
	System.DateTime StartTime { get; }
	System.DateTime LastActivityTime { get; }
	smsua Completion { get; }
	System.Exception LastError { get; }
}
}
