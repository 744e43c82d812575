/*
 * A shell process whose console can be resized, with columns and rows given as short values.
 */
using System;

namespace Rebex.SftpServer
{
    public interface IPseudoConsoleProcess : IShellProcess, IDisposable
    {
        void Resize(short columns, short rows);
    }
}
