// Written from its caller: the status that SessionException keeps in its Data; no file declares it, and its one caller
// names only Unknown, the value read when none is stored.
namespace Networking
{
	public enum ExceptionStatus
	{
		Unknown = 0,
	}
}
