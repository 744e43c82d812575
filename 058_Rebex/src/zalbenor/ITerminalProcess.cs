/*
 * A piped process whose terminal can be resized in columns and rows.
 */
using System;

namespace zalbenor;

public interface ITerminalProcess : IPipeProcess, IDisposable
{
    void Resize(short columns, short rows);
}
