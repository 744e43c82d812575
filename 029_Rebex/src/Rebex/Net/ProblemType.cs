// Written from its caller: the kind of problem that SshException stores in its Data beside its status; no file declares
// it, and its caller names only these members.
namespace Rebex.Net
{
	public enum ProblemType
	{
		Unknown = 0,
		ConnectFailure,
		ConnectionFailure,
		ProtocolError,
		OperationFailure,
		OperationAborted,
		Timeout,
	}
}
