/*
 * Per-request web settings: a read-write timeout, name and decompression methods, plus a
 * cancellation source, brkpa settings, Abort, Close(force) and error reporting.
 */
using System.Threading;
using System.Net;
using System;

namespace xaaom;

internal interface IWebRequestContext
{
    int Timeout { get; set; }

    CancellationTokenSource CancellationSource { get; }

    string Name { get; set; }

    DecompressionMethods AutomaticDecompression { get; set; }

    brkpa Settings { get; }

    void Abort();

    void Close(bool force);

    void ReportError(string message, Exception error);
}
