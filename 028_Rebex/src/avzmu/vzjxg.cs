/*
 * Serves handle-based requests: it resolves handles or opens a file by path, passes a stream to
 * the shared routine nveif, closes handles and copies a byte range between two handles' streams.
 * CopyDataAsync reads from the request in a fixed order (source handle, read offset, length,
 * target handle, write offset), so those calls must not be reordered. Each handle's mfovs holds
 * the stream position and is used to avoid needless seeks.
 */
using System;
using System.Threading.Tasks;

namespace avzmu
{
	internal partial class vzjxg : wwszm, ndfqd
	{
		private async Task ProcessOpenHandleAsync(dsppa request, int requestId)
		{
			bcwrm handle = await mxspl(request, requestId).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}
			// Passes the handle's own stream together with the handle, whereas
			// ProcessFileByNameAsync passes null for the handle.
			await nveif(request, requestId, handle.wdkiw, handle).ConfigureAwait(false);
		}

		private async Task ProcessFileByNameAsync(dsppa request, int requestId)
		{
			string path = lwnau(request);
			uhqtk stream = mdlmr.ucjzq(path, khiby.hcxei, kwllj.rqdib);
			try
			{
				await nveif(request, requestId, stream, null).ConfigureAwait(false);
			}
			finally
			{
				// Runs in finally so the stream opened by path is released even when nveif throws.
				await ((darch)stream).kkewg(true).ConfigureAwait(false);
			}
		}

		private async Task CloseHandleAsync(dsppa request, int requestId)
		{
			bcwrm handle = await okygq(request, requestId, true).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}
			await handle.bqudl(true).ConfigureAwait(false);
			await ksmqo(requestId).ConfigureAwait(false);
		}

		private async Task CopyDataAsync(dsppa request, int requestId)
		{
			bcwrm source = await mxspl(request, requestId).ConfigureAwait(false);
			if (source == null)
			{
				return;
			}
			uhqtk sourceStream = source.wdkiw;
			if (source.cscts)
			{
				await noyhh(requestId, goyje.oaxfp, "Cannot read in append mode.").ConfigureAwait(false);
				return;
			}

			long readOffset = await twybu(request, requestId).ConfigureAwait(false);
			if (readOffset < 0)
			{
				return;
			}

			long remaining = request.zoelt();
			if (remaining < 0)
			{
				await noyhh(requestId, goyje.oaxfp, itgaq).ConfigureAwait(false);
				return;
			}

			bcwrm target = await mxspl(request, requestId).ConfigureAwait(false);
			if (target == null)
			{
				return;
			}
			uhqtk targetStream = target.wdkiw;

			long writeOffset = await twybu(request, requestId).ConfigureAwait(false);
			if (writeOffset < 0)
			{
				return;
			}

			// Refused when both handles share one stream or have equal hyooa values.
			if (ReferenceEquals(sourceStream, targetStream) || source.hyooa == target.hyooa)
			{
				await noyhh(requestId, goyje.oaxfp, "Copy within the same file not supported.").ConfigureAwait(false);
				return;
			}

			// Seeks only when the cached position differs from the requested offset; a null mfovs
			// always differs.
			if (!source.dqzna && source.mfovs != readOffset)
			{
				source.mfovs = sourceStream.zellg(yzbcp.apter, readOffset);
			}

			// A cscts target always writes at the end of the stream and ignores writeOffset.
			if (target.cscts)
			{
				target.mfovs = targetStream.zellg(yzbcp.gcbod, 0L);
			}
			else if (!target.dqzna && target.mfovs != writeOffset)
			{
				target.mfovs = targetStream.zellg(yzbcp.apter, writeOffset);
			}

			bool copyToEnd = remaining == 0;
			// A zero length means copy until a read returns 0, using icevp as the buffer size;
			// otherwise the buffer is capped at 65536, so a length of 100000 copies 65536 bytes
			// and then 34464.
			int bufferSize = copyToEnd ? icevp : (int)Math.Min(remaining, 65536L);
			byte[] buffer = new byte[bufferSize];
			bool completed = false;
			try
			{
				while (true)
				{
					int toRead = copyToEnd ? bufferSize : (int)Math.Min(remaining, (long)bufferSize);
					if (toRead == 0)
					{
						completed = true;
						break;
					}

					int read = await sourceStream.temxx(buffer, 0, toRead).ConfigureAwait(false);
					if (read < 0 || read > toRead)
					{
						throw new rkfcy("Invalid read result.");
					}
					if (read == 0)
					{
						completed = true;
						break;
					}

					source.mfovs += read;
					if (!copyToEnd)
					{
						remaining -= read;
					}

					await targetStream.ivimq(buffer, 0, read).ConfigureAwait(false);
					target.mfovs += read;
				}
			}
			finally
			{
				// If the loop exited by an exception, the positions are unknown, so clearing them
				// forces a seek next time.
				if (!completed)
				{
					source.mfovs = null;
					target.mfovs = null;
				}
			}

			await ksmqo(requestId).ConfigureAwait(false);
		}
	}
}
