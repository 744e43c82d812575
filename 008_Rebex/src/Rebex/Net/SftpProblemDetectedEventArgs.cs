/*
 * SFTP problem event arguments that pass the problem info unchanged to the base class.
 */
namespace Rebex.Net;

public class SftpProblemDetectedEventArgs : Rebex.IO.ProblemDetectedEventArgs
{
	internal SftpProblemDetectedEventArgs(Rebex.IO.ProblemDetectedInfo info)
		: base(info)
	{
	}
}
