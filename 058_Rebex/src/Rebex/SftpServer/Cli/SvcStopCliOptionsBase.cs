/*
 * Abstract options base that binds the two-level command "svc stop"; it declares no options of its
 * own.
 */
using zalbenor;

namespace Rebex.SftpServer.Cli;

[SubCommand("svc")]
[SubCommand("stop", Index = 1)]
public abstract class SvcStopCliOptionsBase : VerbOptionsBase
{
}
