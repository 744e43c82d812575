/*
 * Handles write requests and runs two background loops. The receive loop rebuilds length-prefixed
 * packets from byte chunks taken from the yiqzr queue and passes each one to fphgs. The send loop
 * drains the uhmdz queue and writes each packet through nixtn. Both loops first await xxhcm.gusdc.
 * However a loop ends, it calls rynkf with its own gvlhj value.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Rebex;

namespace eyacb
{
	internal partial class nykks : hvnvd, System.IAsyncDisposable
	{
		/// <summary>
		/// Resolves the handle and offset, positions the stream, writes the payload, advances the
		/// cached position and reports status through orszt. If vfpgn returns null or zxdkn returns
		/// a negative offset, the method returns without a reply of its own.
		/// </summary>
		private async ValueTask ProcessWriteAsync(iodoc packet, int requestId)
		{
			var handle = await vfpgn(packet, requestId).ConfigureAwait(false);
			if (handle == null)
				return;

			var stream = handle.cnkgl;

			var offset = await zxdkn(packet, requestId).ConfigureAwait(false);
			if (offset < 0L)
				return;

			// When ixxnm is set, the write always goes to the end and the requested offset is
			// ignored. When guveq is set, no seek is done. Otherwise mfqli caches the stream
			// position, so a seek happens only when the offset differs from it.
			if (handle.ixxnm)
			{
				handle.mfqli = stream.zviyi(fmhmm.End, 0L);
			}
			else if (!handle.guveq)
			{
				if (offset != handle.mfqli)
					handle.mfqli = stream.zviyi(fmhmm.Begin, offset);
			}

			var length = packet.kwoae();
			var position = packet.chlhj;
			var remaining = packet.kmpwl - position;

			// The declared length must not exceed the bytes left in the packet; otherwise
			// the request is rejected and nothing is written.
			if (length > remaining)
			{
				await udayx(requestId, jrhbc.ahfqd, "Badly formed packet received.").ConfigureAwait(false);
				return;
			}

			// The slice is either one contiguous block or a list of segments, so both shapes are
			// written in order.
			var data = packet.fxsuq().mauvu(position, length);
			if (data.pgxap)
			{
				await stream.ehnsr(data.dudgo, data.fkpmn, data.eolem).ConfigureAwait(false);
			}
			else
			{
				foreach (var segment in data.bwtng)
				{
					await stream.ehnsr(segment.dudgo, segment.fkpmn, segment.eolem).ConfigureAwait(false);
				}
			}

			// Keeps mfqli in step with the stream, so the next sequential write needs no seek.
			handle.mfqli += length;

			await orszt(requestId).ConfigureAwait(false);
		}

		private async Task RunProcessingLoopAsync(CancellationToken cancellationToken)
		{
			iodoc request = null;
			var buffer = txsqf<byte>.bkqnx;

			try
			{
				try
				{
					await xxhcm.gusdc.ConfigureAwait(false);

					// The set is handed to frmqb with each consumed buffer.
					var lom = new HashSet<byte[]>();
					request = new iodoc
					{
						ycztm = nrzev
					};

					kcmex.iqwke(LogLevel.Info, "Sftp.RunProcessingLoopAsync started.");

					while (true)
					{
						// A fresh chunk is needed only when the buffer holds nothing. The
						// leading-zero check applies only to a chunk that was just read, not to
						// bytes left over from a previous packet.
						if (buffer.izxba)
						{
							buffer = (await yiqzr.xfnmb(cancellationToken).zicot()).Item;
							jhtsf(buffer.sqfrd);

							if (buffer == default(byte[]))
								break;

							if (buffer[0] != 0)
								throw new fpgvq("Invalid SFTP packet.");
						}

						// At least the four header bytes must be present before the length can be
						// read. Chunks are appended until they are, and the loop ends if the queue
						// runs dry.
						if (buffer.sqfrd < 4)
						{
							bool endOfData = false;
							while (buffer.sqfrd < 4)
							{
								var next = (await yiqzr.xfnmb(cancellationToken).zicot()).Item;
								jhtsf(buffer.sqfrd);

								if (next == default(byte[]))
								{
									endOfData = true;
									break;
								}

								buffer = buffer.ocgdb(next);
							}

							if (endOfData)
								break;
						}

						// With header bytes 0,0,1,5 this gives 1*256+5 = 261, so packetEnd is 265.
						var packetLength = buffer[1] * xaofr + buffer[2] * 256 + buffer[3];

						if (packetLength > hejco)
							throw new fpgvq("Oversized SFTP packet.");

						if (packetLength < 1)
							throw new fpgvq("Undersized SFTP packet.");

						var packetEnd = packetLength + 4;
						if (packetEnd > buffer.sqfrd)
						{
							bool endOfData = false;
							while (packetEnd > buffer.sqfrd)
							{
								var next = (await yiqzr.xfnmb(cancellationToken).zicot()).Item;
								jhtsf(buffer.sqfrd);

								if (next.izxba)
								{
									endOfData = true;
									break;
								}

								buffer = buffer.ocgdb(next);
							}

							if (endOfData)
								break;
						}

						// The request views only the body, which starts after the four header
						// bytes. It is reset to empty after processing so the buffer can be
						// released.
						request.ygcpx(buffer.mauvu(4, packetLength));

						if (!await fphgs(request).ConfigureAwait(false))
						{
							kcmex.iqwke(LogLevel.Info, "ProcessRequestAsync in Sftp.RunProcessingLoopAsync returned false.");
							break;
						}

						request.ygcpx(txsqf<byte>.bkqnx);

						var oldPacket = buffer;
						// Whatever follows packetEnd is kept as the start of the next packet.
						buffer = buffer.dkvqp(packetEnd);

						var isEmpty = buffer.izxba;
						frmqb(oldPacket, lom, isEmpty);
					}

					lom = null;
				}
				catch (OperationCanceledException)
				{
					// On cancellation, queued chunks are drained and counted for the log. Other
					// failures go to sslaz. In every case the request is disposed in finally and
					// rynkf still runs.
					var abandoned = yiqzr.kdbop();

					kcmex.iwatu(LogLevel.Info, "Sftp.RunProcessingLoopAsync canceled. Abandoned items in queue: {0}. Unprocessed last packet data: {1}", abandoned.Length, buffer.sqfrd);
				}
				catch (Exception ex)
				{
					kcmex.oqgxo(LogLevel.Info, "Sftp.RunProcessingLoopAsync loop failed: {0}", ex);
					sslaz(ex);
				}
			}
			finally
			{
				if (request != null)
					request.Dispose();
			}

			try
			{
				kcmex.iqwke(LogLevel.Info, "Sftp.RunProcessingLoopAsync is ending.");
				await rynkf(gvlhj.nftjh).ConfigureAwait(false);
				kcmex.iqwke(LogLevel.Info, "Sftp.RunProcessingLoopAsync finished.");
			}
			catch (Exception ex)
			{
				kcmex.oqgxo(LogLevel.Info, "Sftp.RunProcessingLoopAsync failed when calling Stop: {0}", ex);
				sslaz(ex);
			}
		}

		private async ValueTask RunSendDataLoopAsync(CancellationToken cancellationToken)
		{
			try
			{
				await xxhcm.gusdc.ConfigureAwait(false);
				cancellationToken.ThrowIfCancellationRequested();

				while (true)
				{
					var request = (await uhmdz.xfnmb(cancellationToken).zicot()).Item;

					// gahjh is optional and is signalled before each send.
					if (gahjh != null)
						gahjh.lsswu();

					var data = request.fxsuq().mauvu(0, request.kmpwl);

					var length = data.eolem;
					kcmex.oqgxo(LogLevel.Debug, "Sftp.RunSendDataLoop. Sending {0} bytes.", length);

					// mhnvz may send fewer bytes than offered, so the remainder is resent until
					// the slice is empty.
					while (!data.izxba)
					{
						var sent = await nixtn.mhnvz(data, cancellationToken).ConfigureAwait(false);
						data = data.dkvqp(sent);
						kcmex.oqgxo(LogLevel.Debug, "Sftp.RunSendDataLoop. Sent {0} bytes.", sent);
					}

					request.oluzh();
					request.Dispose();
					request = null;
					data = default(txsqf<byte>);
				}
			}
			catch (OperationCanceledException)
			{
				var abandoned = uhmdz.kdbop();

				kcmex.oqgxo(LogLevel.Info, "Sftp.RunSendDataLoop canceled. Abandoned send requests: {0}.", abandoned.Length);
			}
			catch (Exception ex)
			{
				kcmex.oqgxo(LogLevel.Info, "Sftp.RunSendDataLoop. Error while sending data: {0}", ex);
			}

			await rynkf(gvlhj.sxxxo).ConfigureAwait(false);
			kcmex.iqwke(LogLevel.Info, "Sftp.RunSendDataLoop finished.");
		}
	}
}
