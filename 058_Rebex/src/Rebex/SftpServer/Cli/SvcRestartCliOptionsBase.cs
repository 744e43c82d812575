/*
 * Abstract options base that binds the two-level command "svc restart"; it declares no options of
 * its own.
 */
using zalbenor;

namespace Rebex.SftpServer.Cli;

[SubCommand("svc")]
[SubCommand("restart", Index = 1)]
public abstract class SvcRestartCliOptionsBase : VerbOptionsBase
{
}
