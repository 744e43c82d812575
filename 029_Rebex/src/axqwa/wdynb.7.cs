/*
 * Tears down a session and runs a periodic timeout watchdog over it, with both methods reading
 * shared session fields under the xnifg lock. StopSessionCoreAsync takes a snapshot of the key
 * exchange, authenticator and transport, cancels pending work, and awaits the outstanding tasks.
 * It then disposes the transport and, whatever happened, records the final state.
 * TimeoutCheckAsync wakes after each delay and checks, in order, initialization, key exchange,
 * authentication and inactivity limits, then renegotiation and keep-alive, acting on at most one
 * of them per pass.
 */
namespace axqwa
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;
	using Rebex;

	internal abstract partial class wdynb : ideil, IAsyncDisposable
	{
		internal enum hcapx
		{
			vidzb = 0,
			gbjvp = 1,
			ebtes = 2,
			jakdt = 3,
			emnfw = 4,
			wrdeg = 5
		}

		internal enum jteuf
		{
			wchpq = 0,
			basaz = 1,
			lcnxr = 2,
			ynjqq = 3
		}

		private enum kxivy
		{
			txdrz = 0,
			gnbui = 1,
			mdvpm = 2,
			owkmi = 3,
			rvfpx = 4
		}

		private async Task StopSessionCoreAsync(kxivy stopReason, Exception error)
		{
			// Only a call for which fzjgm() returns true does the teardown; other calls do nothing
			// further, and unless the reason is mdvpm or gnbui they wait for uaija first.
			if (!pkbnc.fzjgm())
			{
				if (stopReason != kxivy.mdvpm && stopReason != kxivy.gnbui)
				{
					await pkbnc.uaija.ConfigureAwait(false);
				}
				return;
			}

			ldqbu transport = null;
			Exception failure = null;
			try
			{
				uufrj keyExchange;
				dfrvu authenticator;
				// The references are copied under the lock, so the rest of the teardown works on
				// one consistent set even if other code replaces the fields.
				lock (xnifg)
				{
					keyExchange = uhdvp;
					authenticator = jcuap;
					transport = zbmdm;
				}
				if (keyExchange != null)
				{
					keyExchange.ujnpu();
				}
				pkbnc.zowsa();
				hwruz.Cancel();
				// The ltjgw task is awaited unless it is still jlgqr or the reason is mdvpm, and
				// its exceptions are swallowed so that teardown goes on.
				if (ltjgw != jlgqr && stopReason != kxivy.mdvpm)
				{
					try
					{
						await ltjgw.ConfigureAwait(false);
					}
					catch (Exception)
					{
					}
				}
				if (authenticator != null)
				{
					await authenticator.tiiyl().ConfigureAwait(false);
				}
				abjbn.Cancel();
				yimqr.Cancel();
				pkbnc.frioh(error);
				await vfnmr.ConfigureAwait(false);
				using (await tacum.eegpm().ConfigureAwait(false))
				{
					pkbnc.bechi();
				}
				await ((IAsyncDisposable)transport).DisposeAsync().ConfigureAwait(false);
				// Clearing transport marks it as disposed, so the check after the finally block
				// does not dispose it a second time.
				transport = null;
				authenticator = null;
			}
			catch (Exception ex)
			{
				zhlcf(LogLevel.Error, "Exception in StopSessionCoreAsync: {0}", ex);
				failure = ex;
			}
			finally
			{
				// Because this runs even when teardown throws, every stop that gets this far ends
				// with byeay set to vuxds and sddmb set to wrdeg.
				pkbnc.cvsvs();
				pkbnc.btdzg = jimyc(error, stopReason);
				lock (xnifg)
				{
					byeay = zxdxi.vuxds;
					sddmb = hcapx.wrdeg;
				}
				pkbnc.afycx();
			}
			// A failure before disposal leaves transport set, so it is disposed here; an exception
			// from this call reaches the caller.
			if (failure != null && transport != null)
			{
				await ((IAsyncDisposable)transport).DisposeAsync().ConfigureAwait(false);
			}
		}

		private async Task TimeoutCheckAsync(CancellationToken cancellationToken)
		{
			while (!cancellationToken.IsCancellationRequested)
			{
				try
				{
					utovz(LogLevel.Debug, "TimeoutCheckAsync - calling Task.Delay method.");
					// A cancellation during the delay ends the loop at once, through the catch
					// below.
					await gqagr.mhujj(ozcak, cancellationToken).ConfigureAwait(false);
				}
				catch (OperationCanceledException)
				{
					utovz(LogLevel.Info, "TimeoutCheckAsync method canceled.");
					return;
				}
				if (cancellationToken.IsCancellationRequested || pkbnc.stikg)
				{
					utovz(LogLevel.Debug, "TimeoutCheckAsync method canceled.");
					return;
				}
				utovz(LogLevel.Debug, "Running TimeoutCheckAsync method.");
				try
				{
					try
					{
						// TickCount wraps around, but the int subtraction in the default unchecked
						// context still gives the right gap: last = int.MaxValue - 500 and now =
						// int.MinValue + 500 give 1001 ms.
						int now = Environment.TickCount;
						int lastActivity;
						hcapx state;
						lock (xnifg)
						{
							lastActivity = npztk;
							state = sddmb;
						}
						// Integer division truncates, so 9999 ms counts as 9 seconds.
						int idleSeconds = (now - lastActivity) / 1000;
						// Each matching phase ends the pass with continue, so later checks run
						// only once the session is past the earlier phases.
						if (state == hcapx.gbjvp)
						{
							if (idleSeconds >= wzfcc)
							{
								zhlcf(LogLevel.Error, "Session initialization timed out after {0} seconds of inactivity.", idleSeconds);
								await fpvga("Session initialization timed out.", ptffa.wfodm).ConfigureAwait(false);
							}
							continue;
						}

						uufrj keyExchange;
						lock (xnifg)
						{
							keyExchange = uhdvp;
						}
						if (keyExchange != null)
						{
							if (idleSeconds >= kteav)
							{
								zhlcf(LogLevel.Error, "Key exchange timed out after {0} seconds of inactivity.", idleSeconds);
								await fpvga("Key exchange timed out.", ptffa.dydli).ConfigureAwait(false);
							}
							continue;
						}

						dfrvu authenticator;
						int authenticationTimeout;
						int keyExchangeTime;
						lock (xnifg)
						{
							authenticator = jcuap;
							authenticationTimeout = mgewi;
							keyExchangeTime = elxia;
						}
						if (authenticator == null)
						{
							int authenticationSeconds = (now - keyExchangeTime) / 1000;
							// Any timeout below 10 turns its check off. The same rule applies to
							// inactivity, the renegotiation interval and keep-alive.
							if (authenticationTimeout >= 10 && authenticationSeconds >= authenticationTimeout)
							{
								zhlcf(LogLevel.Error, "Closing session because of incomplete authentication after {0} seconds.", authenticationSeconds);
								await fpvga("Closing session because of incomplete authentication.", ptffa.wfodm).ConfigureAwait(false);
							}
							continue;
						}

						int inactivityTimeout;
						bool useLastDataTime;
						int lastDataTime;
						lock (xnifg)
						{
							inactivityTimeout = qkktp;
							useLastDataTime = jujiy;
							lastDataTime = bxzyy;
						}
						if (inactivityTimeout >= 10)
						{
							// When jujiy is set, inactivity is measured from bxzyy rather than
							// from npztk.
							int inactiveSeconds = useLastDataTime ? (now - lastDataTime) / 1000 : idleSeconds;
							if (inactiveSeconds >= inactivityTimeout)
							{
								zhlcf(LogLevel.Error, "Closing session because of inactivity after {0} seconds.", idleSeconds);
								await fpvga("Closing session because of inactivity.", ptffa.wfodm).ConfigureAwait(false);
								continue;
							}
						}

						bool renegotiating;
						int renegotiationInterval;
						long renegotiationBytes;
						long transferredBytes;
						lock (xnifg)
						{
							renegotiating = nothx;
							keyExchangeTime = elxia;
							renegotiationInterval = bvvms;
							renegotiationBytes = wyuoq;
							transferredBytes = dcvbj;
						}
						if (!renegotiating)
						{
							int sinceKeyExchange = (now - keyExchangeTime) / 1000;
							// Renegotiation starts when either the time limit or the byte limit is
							// reached. A value of 0 or less for wyuoq turns the byte limit off.
							if ((renegotiationInterval >= 10 && sinceKeyExchange >= renegotiationInterval) || (renegotiationBytes > 0L && transferredBytes >= renegotiationBytes))
							{
								utovz(LogLevel.Info, "Initiating renegotiation.");
								await tjbmr().ConfigureAwait(false);
								continue;
							}
						}

						int keepAliveInterval;
						zayuj keepAlivePacket;
						lock (xnifg)
						{
							keepAliveInterval = uxdpv;
							keepAlivePacket = fgbru;
						}
						if (keepAliveInterval >= 10 && idleSeconds >= keepAliveInterval)
						{
							utovz(LogLevel.Info, "Sending keep-alive packet.");
							keepAlivePacket.mojvq();
							await fokhi(keepAlivePacket).ConfigureAwait(false);
						}
					}
					catch (Exception ex)
					{
						// Errors are logged, and the loop keeps running, so one failed check does
						// not stop the watchdog.
						zhlcf(LogLevel.Error, "An error occurred while running TimeoutCheckAsync:", ex);
					}
				}
				finally
				{
					utovz(LogLevel.Debug, "TimeoutCheckAsync method completed.");
				}
			}
		}
	}
}
