/*
 * Writes UTF-8 bytes to the file of an xcjvy target, creating or truncating the file with no
 * sharing.
 */
namespace qdhhk;
using System.Threading;
using System.Threading.Tasks;
using nwxcj;

using Spectre.Console.Cli;
using System;
using System.IO;
using System.Security.Cryptography;

public static class prgqs
{
    public static async Task wrojb(this xcjvy target, ReadOnlyMemory<byte> bytes /*utf8*/, CancellationToken cancellationToken = default)
    {
        var stream = await xcjvy.oyokm(target.dbfqd, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None, cancellationToken).ConfigureAwait(false);

        Task readlock;
        try
        {
            // zbxky is started before the write and is awaited only after the stream is closed and
            // disposed, so it runs while the bytes are written.
            readlock = target.zbxky(cancellationToken);

            await stream.WriteAsync(bytes, cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            stream.Close();
            await stream.DisposeAsync().ConfigureAwait(false);
        }

        await readlock.ConfigureAwait(false);
    }
}
