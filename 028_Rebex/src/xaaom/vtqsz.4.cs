/*
 * Handles SFTP write requests and runs the loop that turns queued byte chunks into SFTP packets.
 * bcjwr takes chunks from xdkzb and joins them until a 4-byte length header and the full body are
 * present. It passes each body to nxoxn through one reused pepks request. The loop ends on an
 * empty chunk, a false result, cancellation or an error, and then always calls ylyrx.
 * ProcessWriteAsync resolves the handle and offset, positions the stream, writes the payload and
 * replies through otnct.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace xaaom
{
	internal partial class vtqsz : bqowx, IAsyncDisposable
	{
		private async ValueTask ProcessWriteAsync(pepks packet, int requestId)
		{
			rqlek handle = await this.eymsd(packet, requestId).ConfigureAwait(false);
			// A null handle or a negative offset ends the request here with no reply from this
			// method.
			if (handle == null)
			{
				return;
			}
			fccng stream = handle.hpzyg;
			long offset = await this.rxtir(packet, requestId).ConfigureAwait(false);
			if (offset < 0L)
			{
				return;
			}
			int length = packet.qtywv();
			int start = packet.cmfpm;
			// The declared data length must equal the bytes left after it. For example, with jnqpw
			// 120 and cmfpm 20, 100 bytes remain, so a length of 100 passes and 99 gets an error
			// reply.
			int remaining = packet.jnqpw - start;
			if (length != remaining)
			{
				await this.csyib(requestId, bzpcv.ngldx, "Badly formed packet received.").ConfigureAwait(false);
				return;
			}
			bool succeeded = false;
			try
			{
				// Append handles always seek to the end. Otherwise, unless wnoen is set, the
				// stream seeks only when the cached position ckgwb differs from the offset, so
				// back-to-back sequential writes skip the seek.
				if (handle.ezhzd)
				{
					handle.ckgwb = new long?(stream.kbgho(jkvzg.End, 0L));
				}
				else if (!handle.wnoen)
				{
					if (handle.ckgwb != offset)
					{
						handle.ckgwb = new long?(stream.kbgho(jkvzg.Begin, offset));
					}
				}
				pwmph<byte> buffer = packet.dgtrg();
				pwmph<byte> data = buffer.wvxeg(start, length);
				if (!data.dupor)
				{
					if (data.tubxv)
					{
						await stream.gubki(data.cmhcv, data.ypqnz, data.hfiem).ConfigureAwait(false);
						// Advancing the cached position by the bytes written lets the next write
						// at the matching offset reuse it.
						handle.ckgwb += data.hfiem;
					}
					else
					{
						await vtqsz.suqvf(data, stream, handle).ConfigureAwait(false);
					}
				}
				succeeded = true;
			}
			finally
			{
				// After any failure the stream position is unknown, so the cache is cleared. A
				// null ckgwb never equals the offset, which forces the next write to seek.
				if (!succeeded)
				{
					handle.ckgwb = default(long?);
				}
			}
			await this.otnct(requestId).ConfigureAwait(false);
		}

		private async Task bcjwr(CancellationToken cancellationToken)
		{
			pepks request = null;
			pwmph<byte> data = pwmph<byte>.dnzbc;
			try
			{
				await this.cdvxr.ulvvh.ConfigureAwait(false);
				HashSet<byte[]> buffers = new HashSet<byte[]>();
				request = new pepks();
				request.fsdms = this.dbpyw;
				this.uqjcv.uahtj(LogLevel.Debug, "Sftp.RunProcessingLoopAsync started.");
				while (true)
				{
					if (data.dupor)
					{
						data = (await this.xdkzb.hpviz(cancellationToken)).Item;
						this.sjpfk(data.jpnxx);
						if (data.dupor)
						{
							break;
						}
						await this.qyuof.ttvdo().ConfigureAwait(false);
						// Every packet must start with a zero byte, which is why only bytes 1 to 3
						// form the length below.
						if (data[0] != 0)
						{
							throw new vtqsz.fsllx("Invalid SFTP packet.");
						}
					}
					if (data.jpnxx < 4)
					{
						bool endOfData = false;
						while (data.jpnxx < 4)
						{
							pwmph<byte> chunk = (await this.xdkzb.hpviz(cancellationToken)).Item;
							this.sjpfk(chunk.jpnxx);
							if (chunk.dupor)
							{
								endOfData = true;
								break;
							}
							await this.qyuof.ttvdo().ConfigureAwait(false);
							data = data.guvrm(chunk);
						}
						if (endOfData)
						{
							break;
						}
					}
					// Bytes 0,0,1,4 give 1*256+4 = 260, so packetLength is 264.
					int length = (int)data[1] * bmpic + (int)data[2] * 256 + (int)data[3];
					if (length > szezt)
					{
						throw new vtqsz.fsllx("Oversized SFTP packet (" + length + " bytes).");
					}
					if (length < 1)
					{
						throw new vtqsz.fsllx("Undersized SFTP packet.");
					}
					int packetLength = length + 4;
					if (packetLength > data.jpnxx)
					{
						bool endOfData = false;
						while (packetLength > data.jpnxx)
						{
							pwmph<byte> chunk = (await this.xdkzb.hpviz(cancellationToken)).Item;
							this.sjpfk(chunk.jpnxx);
							if (chunk.dupor)
							{
								endOfData = true;
								break;
							}
							await this.qyuof.ttvdo().ConfigureAwait(false);
							data = data.guvrm(chunk);
						}
						if (endOfData)
						{
							break;
						}
					}
					// The 4-byte header is excluded from the body handed to nxoxn.
					request.betcp(data.wvxeg(4, length));
					if (!(await this.nxoxn(request).ConfigureAwait(false)))
					{
						this.uqjcv.uahtj(LogLevel.Debug, "ProcessRequestAsync in Sftp.RunProcessingLoopAsync returned false.");
						break;
					}
					request.betcp(pwmph<byte>.dnzbc);
					pwmph<byte> processed = data;
					// Bytes past this packet stay in data for the next pass. If none remain, the
					// next pass fetches a new chunk.
					data = data.hhzir(packetLength);
					bool consumed = data.dupor;
					vtqsz.zwobh(processed, buffers, consumed);
				}
			}
			catch (OperationCanceledException)
			{
				// On cancellation the queue is drained only to log how many items were abandoned.
				pwmph<byte>[] abandoned = this.xdkzb.qmtqk();
				if (this.uqjcv.qooim(LogLevel.Debug))
				{
					this.uqjcv.xtsgu(LogLevel.Debug, "Sftp.RunProcessingLoopAsync canceled. Abandoned items in queue: {0}. Unprocessed last packet data: {1}", abandoned.Length, data.jpnxx);
				}
			}
			catch (Exception ex)
			{
				this.uqjcv.oieke(LogLevel.Debug, "Sftp.RunProcessingLoopAsync loop failed: {0}", ex);
				this.meuhd(ex);
			}
			finally
			{
				if (request != null)
				{
					request.Dispose();
				}
			}
			try
			{
				this.uqjcv.uahtj(LogLevel.Debug, "Sftp.RunProcessingLoopAsync is ending.");
				// This runs after every loop exit, including errors, so shutdown still happens.
				await this.ylyrx(vtqsz.hxmtw.meehl).ConfigureAwait(false);
				this.uqjcv.uahtj(LogLevel.Debug, "Sftp.RunProcessingLoopAsync finished.");
			}
			catch (Exception ex2)
			{
				this.uqjcv.oieke(LogLevel.Debug, "Sftp.RunProcessingLoopAsync failed when calling Stop: {0}", ex2);
				this.meuhd(ex2);
			}
		}
	}
}
