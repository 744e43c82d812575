/*
 * Writes a byte buffer to a file, creating or truncating it and holding exclusive write access.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Threading;

namespace beldadex;

public static class StreamReadWriteExtensions {
    public static async Task WriteAllAsync(this pfmxa file, ReadOnlyMemory<byte> data, CancellationToken cancellationToken = default) {
        var stream = await pfmxa.vwwoz(file.ludcg, FileMode.Create, FileAccess.Write, FileShare.None, cancellationToken).ConfigureAwait(false);
        Task pending;
        try {
            // This task starts before the write and is awaited only after the stream is closed and
            // disposed.
            pending = file.zieii(cancellationToken);
            await stream.WriteAsync(data, cancellationToken).ConfigureAwait(false);
        } finally {
            stream.Close();
            await stream.DisposeAsync().ConfigureAwait(false);
        }
        await pending.ConfigureAwait(false);
    }
}
