/*
 * Abstract options base that binds the two-level command "svc start"; it declares no options of
 * its own.
 */
using zalbenor;

namespace Rebex.SftpServer.Cli;

[SubCommand("svc")]
[SubCommand("start", Index = 1)]
public abstract class SvcStartCliOptionsBase : VerbOptionsBase
{
}
