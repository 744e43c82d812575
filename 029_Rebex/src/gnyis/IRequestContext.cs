/*
 * Per-request state: timeout, cancellation source, name, automatic decompression and okkrh
 * connection, with Abort, Close taking a keep-alive flag, and Fail carrying a message and
 * exception.
 */
namespace gnyis;

interface IRequestContext
{
    int Timeout { get; set; }
    System.Threading.CancellationTokenSource CancellationSource { get; }
    string Name { get; set; }
    System.Net.DecompressionMethods AutomaticDecompression { get; set; }
    okkrh Connection { get; }
    void Abort();
    void Close(bool keepAlive);
    void Fail(string message, System.Exception error);
}
