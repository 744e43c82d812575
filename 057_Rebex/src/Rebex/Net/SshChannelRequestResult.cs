/*
 * Outcome of an SSH channel request: None, OK or Failure.
 */
namespace Rebex.Net
{
	internal enum SshChannelRequestResult
	{
		None,
		OK,
		Failure
	}
}
