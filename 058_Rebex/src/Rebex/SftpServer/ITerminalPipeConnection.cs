/*
 * A pipe connection that can also be told the terminal size in columns and rows.
 */
using System;

namespace Rebex.SftpServer
{
	public interface ITerminalPipeConnection : IPipeConnection, IDisposable
	{
		void SetConsoleSize(short columns, short rows);
	}
}
