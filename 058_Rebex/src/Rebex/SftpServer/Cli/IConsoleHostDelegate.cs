/*
 * Pipe server delegate for a console host whose size can be changed in columns and rows.
 */
using System;

namespace Rebex.SftpServer.Cli;

public interface IConsoleHostDelegate : IPipeServerDelegate, IDisposable
{
	void Resize(short columns, short rows);
}
