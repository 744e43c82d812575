/*
 * Session features as bits that can be combined; None is zero.
 */
using System;

namespace Rebex.SftpServer.Cli;

[Flags]
public enum SessionFeatures
{
	None = 0,
	Sftp = 1,
	Scp = 2,
	Shell = 4,
}
