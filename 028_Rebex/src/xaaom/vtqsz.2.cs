/*
 * Runs commands against open handles or opened paths, and copies a byte range between two handles.
 * Each method reads its arguments from the pepks command in call order and returns early when a
 * lookup fails. The handles' cached positions (ckgwb) are kept in step with their streams so that
 * later seeks can be skipped.
 */
using System;
using System.Threading.Tasks;

#nullable disable

namespace xaaom
{
	internal partial class vtqsz : bqowx, IAsyncDisposable
	{
		private async ValueTask ExecuteOnHandleAsync(pepks command, int sessionId)
		{
			rqlek handle = await this.eymsd(command, sessionId).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}
			await this.kktdv(command, sessionId, handle.hpzyg, handle).ConfigureAwait(false);
		}

		private async ValueTask ExecuteOnPathAsync(pepks command, int sessionId)
		{
			string path = this.hlxcp(command);
			// This method owns the opened stream and releases it in the finally block, even if
			// kktdv throws.
			fccng stream = this.mkggb.bdkfm(path, (ixgva)3, (uqopn)1);
			try
			{
				await this.kktdv(command, sessionId, stream, null).ConfigureAwait(false);
			}
			finally
			{
				await ((gnzek)stream).prrbm(true).ConfigureAwait(false);
			}
		}

		private async ValueTask CompleteHandleAsync(pepks command, int sessionId)
		{
			rqlek handle = await this.ygpeq(command, sessionId, true).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}
			await handle.ljxua(true).ConfigureAwait(false);
			await this.otnct(sessionId).ConfigureAwait(false);
		}

		private async ValueTask CopyDataAsync(pepks command, int sessionId)
		{
			rqlek source = await this.eymsd(command, sessionId).ConfigureAwait(false);
			if (source == null)
			{
				return;
			}
			fccng sourceStream = source.hpzyg;
			if (source.ezhzd)
			{
				await this.csyib(sessionId, bzpcv.hbotm, "Cannot read in append mode.").ConfigureAwait(false);
				return;
			}

			// Arguments are consumed in sequence: source handle, source offset, length, target
			// handle, target offset. Reordering these calls would misread the command.
			long sourceOffset = await this.rxtir(command, sessionId).ConfigureAwait(false);
			if (sourceOffset < 0L)
			{
				return;
			}

			long remaining = command.flzqw();
			if (remaining < 0L)
			{
				await this.csyib(sessionId, bzpcv.hbotm, lflyw).ConfigureAwait(false);
				return;
			}

			rqlek target = await this.eymsd(command, sessionId).ConfigureAwait(false);
			if (target == null)
			{
				return;
			}
			fccng targetStream = target.hpzyg;

			long targetOffset = await this.rxtir(command, sessionId).ConfigureAwait(false);
			if (targetOffset < 0L)
			{
				return;
			}

			// Two distinct handles that share an agbfp value are rejected as well.
			if (ReferenceEquals(sourceStream, targetStream) || source.agbfp == target.agbfp)
			{
				await this.csyib(sessionId, bzpcv.hbotm, "Copy within the same file not supported.").ConfigureAwait(false);
				return;
			}

			// The seek is skipped when wnoen is set or when the cached position already equals the
			// offset.
			if (!source.wnoen && source.ckgwb != sourceOffset)
			{
				source.ckgwb = sourceStream.kbgho((jkvzg)0, sourceOffset);
			}

			// Append-mode targets ignore targetOffset and are positioned with origin 2 and offset
			// 0.
			if (target.ezhzd)
			{
				target.ckgwb = targetStream.kbgho((jkvzg)2, 0L);
			}
			else if (!target.wnoen && target.ckgwb != targetOffset)
			{
				target.ckgwb = targetStream.kbgho((jkvzg)0, targetOffset);
			}

			bool unlimited = remaining == 0L;
			// A length of 0 copies until the source ends. For example, a length of 100000 gives a
			// 65536-byte buffer, reads of 65536 and 34464, then count 0 ends the loop.
			int bufferSize = unlimited ? bmpic : (int)Math.Min(remaining, 65536L);
			byte[] buffer = new byte[bufferSize];
			bool completed = false;
			try
			{
				while (true)
				{
					int count = unlimited ? bufferSize : (int)Math.Min(remaining, (long)bufferSize);
					if (count == 0)
					{
						completed = true;
						break;
					}

					int read = await sourceStream.uqezr(buffer, 0, count).ConfigureAwait(false);
					if (read < 0 || read > count)
					{
						throw new fsllx("Invalid read result.");
					}
					if (read == 0)
					{
						completed = true;
						break;
					}

					source.ckgwb += read;
					if (!unlimited)
					{
						remaining -= read;
					}

					await targetStream.gubki(buffer, 0, read).ConfigureAwait(false);
					target.ckgwb += read;
				}
			}
			finally
			{
				// After an exception the stream positions are unknown. Clearing them to null
				// forces a seek on next use.
				if (!completed)
				{
					source.ckgwb = null;
					target.ckgwb = null;
				}
			}

			await this.otnct(sessionId).ConfigureAwait(false);
		}
	}
}
