/*
 * Per-request HTTP settings and controls: timeout, cancellation source, user agent and
 * decompression methods, plus abort, completion and error reporting.
 */
namespace cybas;

using System;
using System.Net;
using System.Threading;

internal interface IHttpRequestContext
{
    int Timeout { get; set; }
    CancellationTokenSource Cancellation { get; }
    string UserAgent { get; set; }
    DecompressionMethods AutomaticDecompression { get; set; }
    dqhnn Connection { get; }
    void Abort();
    void Complete(bool p0);
    void ReportError(string p0, Exception p1);
}
