/*
 * Sends SSH packets asynchronously and drives the session's start, close, version line and
 * authentication start. SendPacketAsync takes the send lock, reads the state in mduck and the
 * pending negotiation in eoklb under gcgvi, and then sends, ignores, rejects or waits for
 * negotiation before trying again. A packet is serialized into jbgau, written by qzccu.cmtcp into
 * the reusable tyrzh buffer, and sent to bxrgi through qywqh. StartAsync must run first, because
 * it only accepts mduck at 0 and its failure path puts the session into the state in which every
 * packet is ignored.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

using Rebex;
using Rebex.Net.Protocols.Ssh;

namespace eyacb
{
	internal abstract partial class picqe : pqfyb, IAsyncDisposable
	{
		/// <summary>
		/// Builds a new lallb packet and hands it to ufsfj together with the finish callback.
		/// </summary>
		private async Task SendSimplePacketAsync(Action finishAction)
		{
			lallb packet = new lallb();
			await ufsfj(packet, finishAction).ConfigureAwait(false);
		}

		private async ValueTask SendPacketAsync(auorv packet, Action finishAction)
		{
			qfqao();
			otahm.adnlv(rtjdm);
			kfddw packetType = packet.jedix;
			Task negotiationTask = null;
			SshException error = null;

			while (true)
			{
				try
				{
					// A high-level packet that found a negotiation running comes back here, waits
					// for it outside the send lock, and then repeats the state check.
					if (negotiationTask != null)
					{
						try
						{
							xssud(LogLevel.Debug, "SendPacket waits for negotiation task.");
							await negotiationTask.ConfigureAwait(false);
							negotiationTask = null;
							xssud(LogLevel.Debug, "SendPacket waits for negotiation task. END");
						}
						catch (OperationCanceledException)
						{
							xssud(LogLevel.Debug, "SendPacket waits for negotiations task cancelled. END");
							throw new SshException(false, xndkc.rujif, "Negotiation aborted.");
						}
					}

					using (IDisposable sendLock = await xjmbd.emgjy(mcnih.Token).ConfigureAwait(false))
					{
						// Here a false vejwc is an error, so nothing is ignored yet.
						bool ignorePacket = !otahm.vejwc;
						if (ignorePacket)
						{
							lwbea(LogLevel.Info, "Ignoring outgoing packet {0}.", ekmfs.jfebj(packetType));
							throw new SshException(false, xndkc.iidlc, "Cannot send packet over channel in invalid state.");
						}

						licxm state;
						uophs negotiation;
						// State and negotiation are read together under gcgvi, so the decision
						// below uses one consistent view of them.
						lock (gcgvi)
						{
							state = mduck;
							negotiation = eoklb;
						}

						switch (state)
						{
							case licxm.tokcf:
								// Only packet types at or above zwrfe have to wait for
								// negotiation. For example, a zwrfe packet sent during a
								// negotiation waits, while a lower type is sent at once.
								if (negotiation != null && packetType >= kfddw.zwrfe)
								{
									negotiationTask = negotiation.xnjak;
								}
								break;
							case licxm.dfdlo:
								if (packetType >= kfddw.zwrfe)
								{
									throw new SshException(false, xndkc.iidlc, "Cannot send high-level protocol packet over unsecure channel.");
								}
								break;
							case licxm.xzqzd:
								if (packetType != kfddw.plxnt)
								{
									ignorePacket = true;
								}
								break;
							case licxm.pwlnp:
								ignorePacket = true;
								break;
							default:
								throw new SshException(false, xndkc.iidlc, "Cannot send packet over channel in invalid state.");
						}

						// An ignored packet returns from inside the loop, so neither the shutdown
						// step nor finishAction runs for it.
						if (ignorePacket)
						{
							lwbea(LogLevel.Info, "Ignoring outgoing packet {0}.", ekmfs.jfebj(packetType));
							return;
						}

						// Continuing leaves the using block, which releases the send lock before
						// the negotiation task is awaited.
						if (negotiationTask != null)
						{
							continue;
						}

						jbgau.fceik();
						((thtkm)packet).mhksf(jbgau);
						int packetLength = jbgau.kmpwl;
						if (packetLength >= 35000)
						{
							throw new SshException(false, xndkc.iidlc, "Outgoing packet is too long.");
						}
						// The buffer only grows. Its size is the payload plus 8192 bytes, so a
						// 1000-byte packet needs at least 9192 bytes.
						if (tyrzh.Length < packetLength + 8192)
						{
							tyrzh = new byte[packetLength + 8192];
						}

						byte[] loggedData = null;
						ILogWriter logWriter = qoixs;
						if (logWriter != null)
						{
							// In mxymg mode the bytes are captured only below Debug and are logged
							// after the send. In awopz mode the packet is logged now, before
							// sending.
							if (lksef == iqmof.mxymg)
							{
								if (logWriter.Level < LogLevel.Debug)
								{
									loggedData = jbgau.skyuk();
								}
							}
							else if (lksef == iqmof.awopz && logWriter.Level <= LogLevel.Debug)
							{
								// For zfjxl and otdrw packets only the length is logged, unless
								// wvtvw allows the content.
								if ((packetType == kfddw.zfjxl || packetType == kfddw.otdrw) && !wvtvw(logWriter))
								{
									string message = surdz.smcmy("Sending packet {0} ({1} hidden bytes).", ekmfs.jfebj(packetType), packetLength);
									logWriter.Write(LogLevel.Debug, ncfli, ftjwz, "SSH", message);
								}
								else
								{
									loggedData = jbgau.skyuk();
									string message = surdz.smcmy("Sending packet {0} ({1} bytes).", ekmfs.jfebj(packetType), packetLength);
									logWriter.Write(LogLevel.Debug, ncfli, ftjwz, "SSH", message, loggedData, 0, loggedData.Length);
								}
								// Clearing logWriter stops the same packet from being logged a
								// second time after the send.
								logWriter = null;
							}
						}

						int count = qzccu.cmtcp(jbgau.uqxul(), packetLength, tyrzh);
						await qywqh.pfqqx(bxrgi, new ArraySegment<byte>(tyrzh, 0, count)).ConfigureAwait(false);

						// The byte counter and the last-send tick count are shared with other
						// code, so they change only under gcgvi.
						lock (gcgvi)
						{
							ytjzp += packetLength;
							hmijs = Environment.TickCount;
						}

						if (logWriter != null && logWriter.Level <= rnbkq)
						{
							yscoo(rnbkq, "Sent packet {0} ({1} bytes).", ekmfs.jfebj(packetType), packetLength);
							if (loggedData != null)
							{
								logWriter.Write(LogLevel.Verbose, ncfli, ftjwz, "SSH", "Sent packet data:", loggedData, 0, loggedData.Length);
							}
						}
					}
				}
				catch (SshException ex)
				{
					if (!ex.qpiff)
					{
						lwbea(LogLevel.Error, "Error while sending packet: {0}", ex);
					}
					error = ex;
				}
				catch (SocketException ex)
				{
					// 10053 and 10054 are the Windows Sockets codes for an aborted connection and
					// for a reset connection.
					switch (edvxu.unatu(ex))
					{
						case 10053:
							error = sqvrm(xndkc.pcajt, "Connection was aborted.", true);
							break;
						case 10054:
						{
							string description = "Connection was forcibly closed by the " + obcov + ".";
							error = sqvrm(xndkc.pcajt, description, true);
							break;
						}
						default:
						{
							string text = edvxu.nkvac(ex);
							lwbea(LogLevel.Error, "Error while sending packet data: {0}", text);
							error = new SshException(false, xndkc.pcajt, text, ex);
							break;
						}
					}
				}
				catch (Exception ex)
				{
					lwbea(LogLevel.Error, "Error while sending packet: {0}", ex);
					error = new SshException(false, xndkc.iidlc, "Error while sending packet.", ex);
				}

				// After a plxnt packet, which the log text calls SSH_MSG_DISCONNECT, the send side
				// is shut down even if the send failed.
				if (packetType == kfddw.plxnt)
				{
					try
					{
						otahm.sonjk(null);
						await ((ppofp)bxrgi).ShutdownAsync().ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						lwbea(LogLevel.Error, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", ex);
						if (error != null)
						{
							error = new SshException(false, xndkc.iidlc, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", ex);
						}
					}
				}

				if (error != null)
				{
					otahm.wexbi();
				}
				break;
			}

			// The callback runs after both successful and failed sends.
			if (finishAction != null)
			{
				try
				{
					finishAction();
				}
				catch (Exception ex)
				{
					lwbea(LogLevel.Error, "Error while calling action delegate in Send method: {0}", ex);
					if (error != null)
					{
						error = new SshException(false, xndkc.iidlc, "Error while calling action delegate in Send method: {0}", ex);
					}
				}
			}

			if (error != null)
			{
				// The error is reported through gyvhw before it is rethrown in a wrapper.
				gyvhw.fhhvc(mciqi(error, onspr.pjczo));
				throw new SshException(error);
			}
		}

		/// <summary>
		/// Calls ioqdx, then sets the state to dfdlo so that later packets at or above zwrfe are
		/// refused, and then hands the reason to pyfmh.
		/// </summary>
		private async Task CloseWithReasonAsync(string description, int reasonCode)
		{
			await ioqdx().ConfigureAwait(false);
			lock (gcgvi)
			{
				mduck = licxm.dfdlo;
			}
			await pyfmh(description, (xndkc)reasonCode).ConfigureAwait(false);
		}

		/// <summary>
		/// The version is stored in wzzpv without the trailing CRLF, but it is sent with the CRLF.
		/// </summary>
		private async Task SendVersionAsync()
		{
			string version = ciemk;
			lwbea(LogLevel.Info, "Local SSH version: {0}", version);
			wzzpv = EncodingTools.UTF8.GetBytes(version);
			byte[] buffer = EncodingTools.UTF8.GetBytes(version + "\r\n");
			await qywqh.pfqqx(bxrgi, new ArraySegment<byte>(buffer)).ConfigureAwait(false);
		}

		private async Task StartAsync()
		{
			lock (gcgvi)
			{
				// The session can start only once, from state 0.
				if (mduck != 0)
				{
					throw new InvalidOperationException("Session has already been started.");
				}
				mduck = licxm.jazig;
			}
			otahm.axehs();

			Exception failure = null;
			try
			{
				gsyuk = wjlhb(jqfkz.Token);
				await ioqdx().ConfigureAwait(false);
				adtli = xdonx(1);
				return;
			}
			catch (Exception ex)
			{
				failure = ex;
			}

			// On failure the state becomes pwlnp, in which SendPacketAsync ignores every packet,
			// and then the stream is disposed and jqfkz is cancelled.
			lock (gcgvi)
			{
				yqcpa = rvqch.cmuqt;
				mduck = licxm.pwlnp;
			}
			await ((IAsyncDisposable)bxrgi).DisposeAsync().ConfigureAwait(false);
			jqfkz.Cancel();
			// A SocketException goes to gcsfh.qkviq. Any other failure is wrapped in an
			// SshException.
			if (failure is SocketException)
			{
				gcsfh.qkviq(failure);
			}
			else
			{
				throw new SshException(false, xndkc.iidlc, "Session initialization failure.", failure);
			}
		}

		private async Task StartAuthenticationAsync(xmhws authentication)
		{
			if (authentication == null)
			{
				throw new ArgumentNullException("authentication");
			}
			// The authentication is stored under the lock before it is awaited, so a second
			// concurrent call sees uhffu set and fails.
			lock (gcgvi)
			{
				if (yqcpa != rvqch.woles || lksef != 0 || uhffu != null)
				{
					throw new InvalidOperationException("Cannot start authentication in the current state.");
				}
				uhffu = authentication;
			}
			await authentication.byavx().ConfigureAwait(false);
		}
	}
}
