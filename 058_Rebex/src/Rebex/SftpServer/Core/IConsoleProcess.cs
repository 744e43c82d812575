/*
 * Child process contract that adds resizing, given column and row counts as shorts.
 */
using System;

namespace Rebex.SftpServer.Core;

public interface IConsoleProcess : IChildProcess, IDisposable
{
    void Resize(short columns, short rows);
}
