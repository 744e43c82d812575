// Written from its caller: the failure details that SshException carries in its Data (GetFailure, SetFailure); no file
// declares it, and no file reads a member of it.
namespace Rebex.Net
{
	public class SshFailure
	{
	}
}
