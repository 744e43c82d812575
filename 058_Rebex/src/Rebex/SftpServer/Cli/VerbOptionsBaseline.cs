/*
 * Concrete options class with unrestricted output, whose ManPageFileName throws
 * NotSupportedException whenever it is read.
 */
using System;

namespace Rebex.SftpServer.Cli;

public sealed class VerbOptionsBaseline : VerbOptionsBase
{
    public override string ManPageFileName => throw new NotSupportedException();
    public override bool OutputRestricted => false;
}
