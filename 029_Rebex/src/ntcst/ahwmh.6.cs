/*
 * Shuts an SSH session down and polices its timers, using fields guarded by the tfkgs lock.
 * StopSessionCoreAsync lets only the caller for which sjxyj.oubcp() returns true run the teardown.
 * Other callers either return at once or wait on sjxyj.hhvov. TimeoutCheckAsync wakes every qjrgs
 * and takes at most one action per pass, chosen in a fixed priority order, until its token is
 * cancelled or sjxyj.ltzad is set.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
namespace ntcst
{
	internal abstract partial class ahwmh : ztgoa, IAsyncDisposable
	{
		internal enum oeggi
		{
			dhchr,
			lavtw,
			gimri,
			epeqb,
			ibncv,
			ghlku
		}

		private enum ihcru
		{
			hdvns,
			xtltj,
			ilmxg,
			hnpsg,
			uvlys
		}

		internal enum mpcuw
		{
			ceruw,
			ccbjk,
			pqswy,
			uemxq
		}

		private async Task StopSessionCoreAsync(ihcru reason, Exception error)
		{
			// Only the first caller runs the teardown. For reasons ilmxg and xtltj a later caller
			// returns without waiting; any other reason waits for the running teardown to finish.
			if (!sjxyj.oubcp())
			{
				if (reason == ihcru.ilmxg || reason == ihcru.xtltj)
				{
					return;
				}
				await sjxyj.hhvov.ConfigureAwait(false);
				return;
			}

			kbhjd channel = null;
			Exception failure = null;
			try
			{
				try
				{
					rutlk exchange;
					eydsb service;
					// The references are read under the lock so that this method works on a
					// consistent snapshot even if they are replaced concurrently.
					lock (tfkgs)
					{
						exchange = bcklr;
						service = ydkad;
						channel = fqhlj;
					}
					if (exchange != null)
					{
						exchange.rlgei();
					}
					sjxyj.wwehr();
					frrui.Cancel();
					// With reason ilmxg, or when xnwnb is dkamq, this wait is skipped. Any
					// exception from the awaited task is swallowed so that the teardown continues.
					if (xnwnb != dkamq && reason != ihcru.ilmxg)
					{
						try
						{
							await xnwnb.ConfigureAwait(false);
						}
						catch (Exception)
						{
						}
					}
					if (service != null)
					{
						await service.qavrs().ConfigureAwait(false);
					}
					bkjyq.Cancel();
					kprna.Cancel();
					sjxyj.hjcvp(error);
					await przsb.ConfigureAwait(false);
					using (await tyfao.qwbhk().ConfigureAwait(false))
					{
						sjxyj.gogjn();
					}
					await ((IAsyncDisposable)channel).DisposeAsync().ConfigureAwait(false);
					// Clearing the local marks the channel as disposed, so the disposal after the
					// finally block runs only when the teardown failed before this point.
					channel = null;
				}
				catch (Exception ex)
				{
					atrrc(wktdp.Error, "Exception in StopSessionCoreAsync: {0}", ex);
					failure = ex;
				}
			}
			finally
			{
				// These steps run even if the teardown threw, so the final state, btwan = ghlku,
				// and the result from nfvmp are always published.
				sjxyj.hqpps();
				sjxyj.pcgmx = nfvmp(error, reason);
				lock (tfkgs)
				{
					aqcgk = aiihi.cwvcj;
					btwan = oeggi.ghlku;
				}
				sjxyj.uluaq();
			}

			if (failure != null && channel != null)
			{
				await ((IAsyncDisposable)channel).DisposeAsync().ConfigureAwait(false);
			}
		}

		private async Task TimeoutCheckAsync(CancellationToken cancellationToken)
		{
			while (!cancellationToken.IsCancellationRequested)
			{
				try
				{
					gbhiz(wktdp.Verbose, "TimeoutCheckAsync - calling Task.Delay method.");
					// A cancelled delay ends the loop; any other exception from this call leaves
					// the method.
					await lsvcx.irdry(qjrgs, cancellationToken).ConfigureAwait(false);
				}
				catch (OperationCanceledException)
				{
					gbhiz(wktdp.Debug, "TimeoutCheckAsync method canceled.");
					return;
				}

				if (cancellationToken.IsCancellationRequested || sjxyj.ltzad)
				{
					gbhiz(wktdp.Verbose, "TimeoutCheckAsync method canceled.");
					return;
				}

				gbhiz(wktdp.Verbose, "Running TimeoutCheckAsync method.");
				try
				{
					int now = Environment.TickCount;
					int lastActivityTick;
					oeggi state;
					lock (tfkgs)
					{
						lastActivityTick = jqsoz;
						state = btwan;
					}
					// TickCount is in milliseconds and the subtraction stays correct across its
					// wraparound in the default unchecked context; now 125000 and last activity
					// 95000 give 30 seconds idle.
					int idleSeconds = (now - lastActivityTick) / 1000;

					// Checks run in priority order: initialization, key exchange, authentication,
					// idle, rekey, keep-alive; each earlier match ends this pass with continue.
					if (state == oeggi.lavtw)
					{
						if (idleSeconds >= iqnzn)
						{
							atrrc(wktdp.Info, "Session initialization timed out after {0} seconds of inactivity.", idleSeconds);
							await bwvrn("Session initialization timed out.", fkgzs.ptfxg).ConfigureAwait(false);
						}
						continue;
					}

					rutlk exchange;
					lock (tfkgs)
					{
						exchange = bcklr;
					}
					if (exchange != null)
					{
						if (idleSeconds >= fymgy)
						{
							atrrc(wktdp.Info, "Key exchange timed out after {0} seconds of inactivity.", idleSeconds);
							await bwvrn("Key exchange timed out.", fkgzs.vogtq).ConfigureAwait(false);
						}
						continue;
					}

					eydsb service;
					int authTimeout;
					int keyExchangeTick;
					lock (tfkgs)
					{
						service = ydkad;
						authTimeout = unqoq;
						keyExchangeTick = sdsfr;
					}
					if (service == null)
					{
						int authSeconds = (now - keyExchangeTick) / 1000;
						// Any limit below 10 seconds turns that check off, and the same rule
						// applies to the idle, rekey and keep-alive limits.
						if (authTimeout >= 10 && authSeconds >= authTimeout)
						{
							atrrc(wktdp.Info, "Closing session because of incomplete authentication after {0} seconds.", authSeconds);
							await bwvrn("Closing session because of incomplete authentication.", fkgzs.ptfxg).ConfigureAwait(false);
						}
						continue;
					}

					int idleTimeout;
					bool useDataActivity;
					int lastDataTick;
					lock (tfkgs)
					{
						idleTimeout = qxbkk;
						useDataActivity = mluai;
						lastDataTick = gztqq;
					}
					if (idleTimeout >= 10)
					{
						// When mluai is set, only data activity (gztqq) counts toward inactivity;
						// otherwise any activity does.
						int inactiveSeconds = useDataActivity ? (now - lastDataTick) / 1000 : idleSeconds;
						if (inactiveSeconds >= idleTimeout)
						{
							atrrc(wktdp.Info, "Closing session because of inactivity after {0} seconds.", inactiveSeconds);
							await bwvrn("Closing session because of inactivity.", fkgzs.ptfxg).ConfigureAwait(false);
							continue;
						}
					}

					bool renegotiating;
					int rekeyInterval;
					long rekeyByteLimit;
					long bytesSinceRekey;
					lock (tfkgs)
					{
						renegotiating = zzpkp;
						keyExchangeTick = sdsfr;
						rekeyInterval = thdua;
						rekeyByteLimit = dongv;
						bytesSinceRekey = ntxnt;
					}
					if (!renegotiating)
					{
						int sinceRekeySeconds = (now - keyExchangeTick) / 1000;
						// Rekeys on elapsed time or on traffic: with thdua 3600 and a key exchange
						// 3600 seconds ago, or dongv 1000000 and ntxnt 1000000, renegotiation
						// starts.
						if ((rekeyInterval >= 10 && sinceRekeySeconds >= rekeyInterval) || (rekeyByteLimit > 0L && bytesSinceRekey >= rekeyByteLimit))
						{
							gbhiz(wktdp.Debug, "Initiating renegotiation.");
							await gflzr().ConfigureAwait(false);
							continue;
						}
					}

					int keepAliveInterval;
					zesdc keepAlivePacket;
					lock (tfkgs)
					{
						keepAliveInterval = ygbeh;
						keepAlivePacket = ooxpr;
					}
					if (keepAliveInterval >= 10 && idleSeconds >= keepAliveInterval)
					{
						gbhiz(wktdp.Debug, "Sending keep-alive packet.");
						// The shared keep-alive packet is prepared through gxvwj before each send.
						keepAlivePacket.gxvwj();
						await gezqh(keepAlivePacket).ConfigureAwait(false);
					}
				}
				catch (Exception ex)
				{
					// The error is logged and the loop keeps running, so one failed pass does not
					// stop timeout checking.
					atrrc(wktdp.Error, "An error occurred while running TimeoutCheckAsync:", ex);
				}
				finally
				{
					gbhiz(wktdp.Verbose, "TimeoutCheckAsync method completed.");
				}
			}
		}
	}
}
