/*
 * Carries a detected problem unchanged to the base problem event arguments.
 */
using jmfbx;

namespace Rebex.Net;

public class FtpProblemDetectedEventArgs : IO.ProblemDetectedEventArgs
{
	internal FtpProblemDetectedEventArgs(emnmx problem) : base(problem)
	{
	}
}
