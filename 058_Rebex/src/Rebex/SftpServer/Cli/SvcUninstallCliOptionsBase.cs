/*
 * Abstract options base that binds the two-level command "svc uninstall"; it declares no options
 * of its own.
 */
using zalbenor;

namespace Rebex.SftpServer.Cli;

[SubCommand("svc")]
[SubCommand("uninstall", Index = 1)]
public abstract class SvcUninstallCliOptionsBase : VerbOptionsBase
{
}
