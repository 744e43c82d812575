/*
 * Sends SSH packets and drives the session's start for an SSH session object. SendPacketInternal
 * serializes a packet into the shared buffer ykwos, checks the session state, and makes high-level
 * messages wait while a key negotiation is running. It then writes the framed bytes to zbmdm
 * through pifty, updates the sent-byte counter and handles the disconnect message. State sddmb,
 * the negotiation uhdvp and the counters are read and changed under the xnifg lock. Errors are
 * collected, the onSent callback runs, and the error is then rethrown.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

using Rebex;
using Rebex.Net;

namespace axqwa
{
	internal abstract partial class wdynb : ideil, IAsyncDisposable
	{
		private async Task SendControlPacketAsync(Action onSent)
		{
			await nqaav(new pqlwp(), onSent).ConfigureAwait(false);
		}

		/// <summary>
		/// Each pass of the loop below ends in one of four ways: the packet is sent, the packet is
		/// dropped, the call waits for the negotiation and tries again, or an error is recorded.
		/// Early returns that drop a packet skip onSent.
		/// </summary>
		protected virtual async ValueTask SendPacketInternal(hxmjq packet, Action onSent)
		{
			gylkf messageId = packet.ctlgd;

			// A closed session throws here, but a session that closes while waiting for the lock
			// makes the call return silently below.
			if (xpvtg() == hcapx.wrdeg)
			{
				throw new OperationCanceledException("Unable to send packed because the session has been closed.");
			}

			pkbnc.lijjj(muoit);

			Task negotiationTask = null;
			SshException error = null;

			while (true)
			{
				try
				{
					if (negotiationTask != null)
					{
						ILogWriter log = exyfx;
						bool trace = log != null && log.Level <= LogLevel.Debug;

						try
						{
							if (trace)
							{
								utovz(LogLevel.Debug, kmhqr.zqksg("SendPacket waits for negotiation task. {0}", packet.ctlgd));
							}

							// The negotiation is awaited outside the send lock, so other sends are
							// not blocked during key exchange; clearing the task lets the next
							// pass check the state again.
							await negotiationTask.ConfigureAwait(false);
							negotiationTask = null;

							if (trace)
							{
								utovz(LogLevel.Debug, kmhqr.zqksg("SendPacket waits for negotiation task. END {0}", packet.ctlgd));
							}
						}
						catch (OperationCanceledException)
						{
							if (trace)
							{
								utovz(LogLevel.Debug, "SendPacket waits for negotiations task cancelled. END");
							}

							string message = "Negotiation aborted.";
							utovz(LogLevel.Error, message);
							// Thrown inside the outer try, so the SshException catch records it as
							// the error and ends the loop.
							throw new SshException(false, ptffa.dydli, message).irzum();
						}
					}

					// The lock is held until the packet is written, so ykwos and rooli are never
					// used by two sends at once.
					using (IDisposable sendLock = await tacum.ftopv(yimqr.Token).ConfigureAwait(false))
					{
						if (!pkbnc.pfedo)
						{
							zhlcf(LogLevel.Info, "Ignoring outgoing packet {0}.", tfkyi.boogf(messageId));
						}

						pkbnc.lijjj(muoit);

						hcapx state;
						uufrj negotiation;

						// State and negotiation are read together so the switch sees a matching
						// pair.
						lock (xnifg)
						{
							state = sddmb;
							negotiation = uhdvp;
						}

						switch (state)
						{
							case hcapx.jakdt:
								//	during key exchange, high-level packets wait for the negotiation to finish
								if (negotiation != null && (int)messageId >= tdosi)
								{
									negotiationTask = negotiation.kpmtq;
								}

								break;

							// In this state, any message whose id is at or above tdosi is refused;
							// ExchangeVersionAndDisconnectAsync sets this state.
							case hcapx.ebtes:
								if ((int)messageId >= tdosi)
								{
									throw new SshException(false, ptffa.wfodm, "Cannot send high-level protocol packet over unsecure channel.");
								}

								break;

							// Only the disconnect message zzrzz may still be sent; any other
							// packet is dropped.
							case hcapx.emnfw:
								if (messageId != gylkf.zzrzz)
								{
									zhlcf(LogLevel.Info, "Ignoring outgoing packet {0}.", tfkyi.boogf(messageId));
									return;
								}

								break;

							case hcapx.wrdeg:
								zhlcf(LogLevel.Info, "Ignoring outgoing packet {0}.", tfkyi.boogf(messageId));
								return;

							default:
								throw new SshException(false, ptffa.wfodm, "Cannot send packet over channel in invalid state.");
						}

						if (negotiationTask != null)
						{
							// A window-adjust packet does not wait: a copy is queued with the
							// negotiation and the call returns at once.
							if (packet.ctlgd == gylkf.pepfx)
							{
								utovz(LogLevel.Info, kmhqr.ufivg("Delaying SSH_MSG_CHANNEL_WINDOW_ADJUST packet due to the ongoing negotiation."));
								hxmjq copy = packet.shybh();
								await tmsez.jtqii(new sxwln(copy, negotiation)).ConfigureAwait(false);
								return;
							}

							//	waits for the negotiation and tries again
							continue;
						}

						// ykwos is reset and filled with the packet, so length is the serialized
						// payload size.
						ykwos.ltfcx();
						((kflyz)packet).ufcuu(ykwos);
						int length = ykwos.ggrza;

						// The limit is exclusive, so a 35000-byte payload is rejected and a
						// 34999-byte payload is sent.
						if (length >= 35000)
						{
							throw new SshException(false, ptffa.wfodm, "Outgoing packet is too long.");
						}

						// The output buffer only grows; for example, a 100-byte payload with a
						// 64-byte buffer gets a new buffer of 100 + wlgoe bytes.
						if (rooli.Length < length + wlgoe)
						{
							rooli = new byte[length + wlgoe];
						}

						byte[] packetData = null;
						ILogWriter logger = exyfx;

						if (logger != null)
						{
							// In this mode, data is captured only when the level is below Debug,
							// so it can be dumped after sending.
							if (mtkel == nacqq.nlovb)
							{
								if (logger.Level < LogLevel.Debug)
								{
									packetData = ykwos.ethvf();
								}
							}
							else if (mtkel == default(nacqq) && logger.Level <= LogLevel.Debug)
							{
								string text;

								// The payloads of llpuv and hgldd are left out of the trace unless
								// oouix allows them for this logger.
								if ((messageId == gylkf.llpuv || messageId == gylkf.hgldd) && !oouix(logger))
								{
									//	hides sensitive packets from the trace
									text = kmhqr.fgotn("Sending packet {0} ({1} hidden bytes).", tfkyi.boogf(messageId), length);
									logger.Write(LogLevel.Debug, ffywa, oiqzc, "SSH", text);
								}
								else
								{
									packetData = ykwos.ethvf();
									text = kmhqr.fgotn("Sending packet {0} ({1} bytes).", tfkyi.boogf(messageId), length);
									logger.Write(LogLevel.Debug, ffywa, oiqzc, "SSH", text, packetData, 0, packetData.Length);
								}

								// The packet was already traced here, so the "Sent" log below is
								// skipped.
								logger = null;
							}
						}

						// size is the byte count that qurhy wrote into rooli, and it can differ
						// from length.
						int size = ldppf.qurhy(ykwos.viumz(), length, rooli);

						await pifty.poqai(zbmdm, new ArraySegment<byte>(rooli, 0, size)).ConfigureAwait(false);

						lock (xnifg)
						{
							//	packet was sent -> increases the byte counter
							dcvbj += length;
							// The counter adds the payload length, not size, and npztk records the
							// time of the last send.
							npztk = Environment.TickCount;
						}

						if (logger != null && logger.Level <= bysuu)
						{
							pzztc(bysuu, "Sent packet {0} ({1} bytes).", tfkyi.boogf(messageId), length);

							if (packetData != null)
							{
								logger.Write(LogLevel.Verbose, ffywa, oiqzc, "SSH", "Sent packet data:", packetData, 0, packetData.Length);
							}
						}

						if (messageId == gylkf.zzrzz)
						{
							try
							{
								//	disconnects the underlying connection
								pkbnc.frioh(null);
								// If the shutdown fails, the error is logged and kept, but the
								// packet still counts as sent.
								await ((wuchm)zbmdm).ShutdownAsync().ConfigureAwait(false);
							}
							catch (Exception e)
							{
								zhlcf(LogLevel.Error, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", e);
								error ??= new SshException(false, ptffa.wfodm, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", e);
							}
						}
					}

					break;
				}
				catch (SshException e)
				{
					// Exceptions whose qzyrn flag is set are not logged.
					if (!e.qzyrn)
					{
						zhlcf(LogLevel.Error, "Error while sending packet: {0}", e);
					}

					error = e;
				}
				catch (SocketException e)
				{
					string message;
					int code = nxsjj.cihuw(e);

					// Aborted and reset connections get a message without an error log and are
					// passed to yeyaa.
					if (code == (int)SocketError.ConnectionAborted)
					{
						message = "Connection was aborted.";
						error = yeyaa(ptffa.gfqid, message, true);
					}
					else if (code == (int)SocketError.ConnectionReset)
					{
						//	the remote side forcibly closed the connection
						message = "Connection was forcibly closed by the " + izwfe + ".";
						error = yeyaa(ptffa.gfqid, message, true);
					}
					else
					{
						message = nxsjj.wbqkj(e);
						zhlcf(LogLevel.Error, "Error while sending packet data: {0}", message);
						error = new SshException(false, ptffa.gfqid, message, e);
					}
				}
				catch (Exception e)
				{
					zhlcf(LogLevel.Error, "Error while sending packet: {0}", e);
					error = new SshException(false, ptffa.wfodm, "Error while sending packet.", e);
				}

				if (error != null)
				{
					// cvsvs runs once, on the first error, before the loop ends.
					pkbnc.cvsvs();
					break;
				}
			}

			// onSent runs even after an error; its own failure becomes the error only if there was
			// none before.
			if (onSent != null)
			{
				try
				{
					onSent();
				}
				catch (Exception e)
				{
					zhlcf(LogLevel.Error, "Error while calling action delegate in Send method: {0}", e);
					error ??= new SshException(false, ptffa.wfodm, "Error while calling action delegate in Send method: {0}", e);
				}
			}

			if (error != null)
			{
				// The error goes to srqwm and is then rethrown, wrapped in a new SshException.
				srqwm.gukdu(jtrdz(error, kxivy.gnbui));
				throw new SshException(error);
			}
		}

		/// <summary>
		/// After ibbgf, the state becomes ebtes, which lets only low-id packets through. An IPv4
		/// loopback endpoint also awaits gqagr.bfxml(tdosi) before geyur sends the disconnect with
		/// the reason code.
		/// </summary>
		private async Task ExchangeVersionAndDisconnectAsync(string message, int reasonCode)
		{
			await ibbgf().ConfigureAwait(false);

			lock (xnifg)
			{
				sddmb = hcapx.ebtes;
			}

			if (djizu is IPEndPoint iPEndPoint)
			{
				IPAddress address = iPEndPoint.Address;

				if (address != null && address.AddressFamily == AddressFamily.InterNetwork && IPAddress.IsLoopback(address))
				{
					await gqagr.bfxml(tdosi).ConfigureAwait(false);
				}
			}

			await geyur(message, (ptffa)reasonCode).ConfigureAwait(false);
		}

		/// <summary>
		/// The version is stored in wsnfv without the line ending and is written to zbmdm with CRLF
		/// appended.
		/// </summary>
		private async Task SendIdentificationAsync()
		{
			string version = fscnq;

			//	writes a debug trace
			zhlcf(LogLevel.Info, "Local SSH version: {0}", version);
			wsnfv = EncodingTools.UTF8.GetBytes(version);

			//	sends its identification to remote host
			byte[] data = EncodingTools.UTF8.GetBytes(version + "\r\n");

			await pifty.poqai(zbmdm, new ArraySegment<byte>(data)).ConfigureAwait(false);
		}

		/// <summary>
		/// Start is allowed only from the default state, which the lock checks before it moves the
		/// state to gbjvp. On failure the state becomes wrdeg, the transport is disposed and abjbn
		/// is cancelled. Socket exceptions go to ttmgl.zpfyg, and any other exception is wrapped in
		/// an SshException.
		/// </summary>
		protected virtual async Task OnStartAsync()
		{
			lock (xnifg)
			{
				if (sddmb != default(hcapx))
				{
					throw new InvalidOperationException("Session has already been started.");
				}

				sddmb = hcapx.gbjvp;
			}

			pkbnc.nzvnf();

			try
			{
				sbojg = nybka(abjbn.Token);

				await ibbgf().ConfigureAwait(false);

				vfnmr = acfia(yimqr.Token);
				ltjgw = yfkbb(1);
			}
			catch (Exception e)
			{
				lock (xnifg)
				{
					byeay = zxdxi.vuxds;
					sddmb = hcapx.wrdeg;
				}

				await ((IAsyncDisposable)zbmdm).DisposeAsync().ConfigureAwait(false);

				abjbn.Cancel();

				if (e is SocketException)
				{
					ttmgl.zpfyg(e);
				}
				else
				{
					throw new SshException(false, ptffa.wfodm, "Session initialization failure.", e);
				}
			}
		}
	}
}
