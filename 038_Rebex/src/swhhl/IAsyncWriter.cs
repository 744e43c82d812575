/*
 * Writer contract; CanWrite reports whether writing is possible, and WriteAsync takes a buffer
 * range and a token.
 */
namespace swhhl {
    internal interface IAsyncWriter {
        bool CanWrite { get; }

        smsua WriteAsync(byte[] buffer, int offset, int count, zcciv cancellationToken);
    }
}
