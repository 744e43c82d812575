/*
 * Kinds of configuration change as distinct bits, so they can be combined.
 */
using System;

namespace Rebex.SftpServer.Cli;

[Flags]
public enum ConfigChangeKind
{
	Added = 1,
	Removed = 2,
	Modified = 4,
	Renamed = 8,
}
