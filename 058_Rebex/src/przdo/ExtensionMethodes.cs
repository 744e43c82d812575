/*
 * Writes a byte buffer to a stream obtained from knbgq.bgebd in create-and-write mode while a task
 * from niksk runs alongside. Once the stream is open, it is closed and disposed before any write
 * error is rethrown with its original stack and before that task is awaited.
 */
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using przdo;
using Rebex.Net;

namespace przdo;

public static class ExtensionMethodes
{
	public static async Task UploadAsync(this knbgq sftp, ReadOnlyMemory<byte> dataToSend, CancellationToken ctx = default(CancellationToken)){
		FileStream remoteFileStream = await knbgq.bgebd(sftp.dzryh, FileMode.Create, FileAccess.Write, FileShare.None, ctx).ConfigureAwait(continueOnCapturedContext: false);
		Exception error = null;
		Task waitingTask = null;
		try {
			waitingTask = sftp.niksk(ctx);
			await remoteFileStream.WriteAsync(dataToSend, ctx).ConfigureAwait(continueOnCapturedContext: false);
		} catch (Exception ex) {
			error = ex;
		}
		remoteFileStream.Close();
		await remoteFileStream.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
		// If niksk threw, waitingTask is still null, but this rethrow leaves the method first.
		if (error != null) {
			ExceptionDispatchInfo.Capture(error).Throw();
		}
		await waitingTask.ConfigureAwait(continueOnCapturedContext: false);
	}
}
