/*
 * A read pipe and a write pipe plus an awaitable kqhmj result; LastResult may be null.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace przdo;

public interface IPipeConnection : IDisposable {
    kqhmj? LastResult { get; }

    Task<kqhmj> WaitForResultAsync();

    PipeStream ReadPipe { get; }

    PipeStream WritePipe { get; }
}
