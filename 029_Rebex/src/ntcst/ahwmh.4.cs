/*
 * Sends SSH packets and starts or rejects the session. SendPacketAsync takes an async lock so only
 * one send runs at a time, reads the session phase and negotiator together under tfkgs, and then
 * either drops the packet, defers it around a running negotiation, or hashes, encrypts and writes
 * it. Every failure is collected into one SshException; the optional action runs after the loop,
 * and then the error is reported and rethrown. StartSessionAsync moves the phase out of its
 * initial zero value and starts the receive task, the banner wait and the send/timer tasks in that
 * order. On failure it marks the session closed and disposes the transport.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net;

namespace ntcst {
	internal abstract partial class ahwmh : ztgoa, System.IAsyncDisposable {
		/// <summary>
		/// Pairs a newly created fjncd packet with the action and passes both to ixhgq.
		/// </summary>
		private async Task SendWithActionAsync(Action action) {
			await ixhgq(new fjncd(), action).ConfigureAwait(false);
		}

		private async ValueTask SendPacketAsync(ofedc packet, Action action) {
			ajuko packetType = packet.ojmve;

			// Refuses at once when the session is closed, before waiting on the send lock.
			if (nogxt() == oeggi.ghlku) {
				throw new OperationCanceledException("Unable to send packed because the session has been closed.");
			}

			sjxyj.hmapn(swudw);

			Task negotiation = null;
			SshException error = null;

			// The loop runs again after a running negotiation is found. The next pass awaits it
			// outside the send lock, then reads the phase again, because the negotiation may have
			// changed it.
			while (true) {
				try {
					// Wait for ongoing negotiation task to finish.
					if (negotiation != null) {
						try {
							gbhiz(wktdp.sg, iifix.pwsfm("SendPacket waits for negotiation task. {0}", packet.ojmve));
							await negotiation.ConfigureAwait(false);
							negotiation = null;
							gbhiz(wktdp.sg, iifix.pwsfm("SendPacket waits for negotiation task. END {0}", packet.ojmve));
						} catch (OperationCanceledException) {
							gbhiz(wktdp.sg, "SendPacket waits for negotiations task cancelled. END");
							string message = "Negotiation aborted.";
							gbhiz(wktdp.mj, message);
							// Marked as logged so the SshException handler below does not log it a
							// second time.
							throw new SshException(false, fkgzs.vogtq, message).MarkAsLogged();
						}
					}

					// Acquire exclusive sending packets.
					using (await tyfao.qzzqr(kprna.Token).ConfigureAwait(false)) {
						if (!sjxyj.bfjmg) {
							atrrc(wktdp.uu, "Ignoring outgoing packet {0}.", ufevo.kusuy(packetType));
						}

						sjxyj.hmapn(swudw);

						oeggi phase;
						rutlk negotiator;
						// Phase and negotiator are read under the same lock so they belong to the
						// same moment.
						lock (tfkgs) {
							phase = btwan;
							negotiator = bcklr;
						}

						switch (phase) {
							// Sending data allowed only after session has been secured by negotiation.
							case oeggi.epeqb:
								// Only packet types numbered at or above poyen must wait for an
								// active negotiator. Lower types pass, so the negotiation's own
								// packets are not blocked.
								if (negotiator != null && (int)packetType >= poyen) {
									negotiation = negotiator.wbjlz;
								}
								break;

							// Sending data allowed only for independent negotiation.
							case oeggi.gimri:
								if ((int)packetType >= poyen) {
									throw new SshException(false, fkgzs.ptfxg, "Cannot send high-level protocol packet over unsecure channel.");
								}
								break;

							// In this phase the only packet still sent is jzgbd; any other type is
							// logged and dropped.
							case oeggi.ibncv:
								if (packetType != ajuko.jzgbd) {
									atrrc(wktdp.uu, "Ignoring outgoing packet {0}.", ufevo.kusuy(packetType));
									return;
								}
								break;

							case oeggi.ghlku:
								atrrc(wktdp.uu, "Ignoring outgoing packet {0}.", ufevo.kusuy(packetType));
								return;

							default:
								throw new SshException(false, fkgzs.ptfxg, "Cannot send packet over channel in invalid state.");
						}

						// If negotiation is running, wait with outgoing packets, except for SSH_MSG_CHANNEL_WINDOW_ADJUST.
						if (negotiation != null) {
							// continue leaves the using block, which frees the send lock so the
							// negotiation can finish; the top of the loop then awaits it.
							if (packet.ojmve != ajuko.qufcm) {
								continue;
							}

							gbhiz(wktdp.uu, iifix.jehpp("Delaying SSH_MSG_CHANNEL_WINDOW_ADJUST packet due to the ongoing negotiation."));
							// A copy of the window-adjust packet is queued on brudl together with
							// the negotiator. The return skips the action delegate.
							ofedc copy = packet.mkbmj();
							await brudl.hqqtx(new yfikh(copy, negotiator)).ConfigureAwait(false);
							return;
						}

						// Hash and encrypt outgoing packet.
						rafqh.rvqmc();
						((ugnqp)packet).uafic(rafqh);

						// dybsg is read after the packet has been written into rafqh, so it is the
						// serialized length.
						int length = rafqh.dybsg;

						// Ensure buffer fits into encrypted packet.
						if (length >= 35000) {
							throw new SshException(false, fkgzs.ptfxg, "Outgoing packet is too long.");
						}

						// The buffer only grows and keeps ygxah bytes beyond the packet length. A
						// smaller packet reuses the larger buffer.
						if (qinvd.Length < length + ygxah) {
							qinvd = new byte[length + ygxah];
						}

						byte[] data = null;
						zisac logger = bzxuq;
						if (logger != null) {
							// When logging happens here, logger is set to null, which skips the
							// log after sending. Otherwise the captured data is logged once the
							// packet has been sent.
							if (nxfjx == pijkr.hsuui) {
								if ((int)logger.btuqs < 10) {
									data = rafqh.jgiul();
								}
							} else if (nxfjx == 0 && (int)logger.btuqs <= 10) {
								// Do not log packets containing sensitive information by default.
								if ((packetType == ajuko.zsijw || packetType == ajuko.shuvn) && !kekse(logger)) {
									string message = iifix.vktme("Sending packet {0} ({1} hidden bytes).", ufevo.kusuy(packetType), length);
									logger.jvdtf(wktdp.sg, smecz, wzfio, "SSH", message);
								} else {
									data = rafqh.jgiul();
									string message = iifix.vktme("Sending packet {0} ({1} bytes).", ufevo.kusuy(packetType), length);
									logger.qktzl(wktdp.sg, smecz, wzfio, "SSH", message, data, 0, data.Length);
								}

								logger = null;
							}
						}

						// Only the byte count returned by zgxxt is sent from qinvd, not the whole
						// buffer.
						int encryptedLength = ritpk.zgxxt(rafqh.psjvu(), length, qinvd);

						await bjcht.jnlyc(fqhlj, new ArraySegment<byte>(qinvd, 0, encryptedLength)).ConfigureAwait(false);

						// The byte counter and last-send tick are updated under tfkgs together
						// with the phase fields.
						lock (tfkgs) {
							ntxnt += length;
							jqsoz = Environment.TickCount;
						}

						// Log result.
						if (logger != null && (int)logger.btuqs <= (int)wxutm) {
							xqnzn(wxutm, "Sent packet {0} ({1} bytes).", ufevo.kusuy(packetType), length);

							if (data != null) {
								logger.qktzl(default(wktdp), smecz, wzfio, "SSH", "Sent packet data:", data, 0, data.Length);
							}
						}

						// Wait for SSH_MSG_DISCONNECT to be sent, stop Send task.
						if (packetType == ajuko.jzgbd) {
							// After the disconnect packet, sending is stopped. A failure here is
							// kept only if no earlier error was recorded.
							try {
								sjxyj.hjcvp(null);
								await ((yygpu)fqhlj).wbixh().ConfigureAwait(false);
							} catch (Exception ex) {
								atrrc(wktdp.mj, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", ex);

								if (error == null) {
									error = new SshException(false, fkgzs.ptfxg, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", ex);
								}
							}
						}

						// Success leaves the retry loop.
						break;
					}
				} catch (SshException ex) {
					if (!ex.WasLogged) {
						atrrc(wktdp.mj, "Error while sending packet: {0}", ex);
					}

					error = ex;
				} catch (SocketException ex) {
					string message;
					// 10053 and 10054 are the Winsock codes for a connection aborted locally and
					// for one reset by the peer.
					int code = oxbjx.hhyxr(ex);
					switch (code) {
						case 10053:
							message = "Connection was aborted.";
							error = zkxhu(fkgzs.lgfsm, message, true);
							break;

						case 10054:
							message = "Connection was forcibly closed by the " + gfjhs + ".";
							error = zkxhu(fkgzs.lgfsm, message, true);
							break;

						default:
							message = oxbjx.pkgwg(ex);
							atrrc(wktdp.mj, "Error while sending packet data: {0}", message);
							error = new SshException(false, fkgzs.lgfsm, message, ex);
							break;
					}
				} catch (Exception ex) {
					atrrc(wktdp.mj, "Error while sending packet: {0}", ex);
					error = new SshException(false, fkgzs.ptfxg, "Error while sending packet.", ex);
				}

				// Any recorded error ends the loop after hqpps is called on sjxyj; without the
				// break, the send would be retried.
				if (error != null) {
					sjxyj.hqpps();
					break;
				}
			}

			// Run action.
			if (action != null) {
				try {
					action();
				} catch (Exception ex) {
					atrrc(wktdp.mj, "Error while calling action delegate in Send method: {0}", ex);

					if (error == null) {
						error = new SshException(false, fkgzs.ptfxg, "Error while calling action delegate in Send method: {0}", ex);
					}
				}
			}

			// Throw if exception occurred.
			if (error != null) {
				// The error is passed to crnfj first, then a new SshException wrapping it is
				// thrown to the caller.
				crnfj.qzsuc(kbifw(error, ihcru.xtltj));
				throw new SshException(error);
			}
		}

		/// <summary>
		/// Waits on wzqhj, then sets the phase to gimri. In that phase SendPacketAsync rejects
		/// packets numbered poyen or higher, so only packets below it can go out before zhayk is
		/// awaited.
		/// </summary>
		private async Task RejectSessionAsync(string message, fkgzs reason) {
			await wzqhj().ConfigureAwait(false);

			lock (tfkgs) {
				btwan = oeggi.gimri;
			}

			IPEndPoint endPoint = jamhz as IPEndPoint;
			if (endPoint != null) {
				IPAddress address = endPoint.Address;
				// Only an IPv4 loopback remote endpoint triggers the ogsni call.
				if (address != null && address.AddressFamily == AddressFamily.InterNetwork && IPAddress.IsLoopback(address)) {
					await lsvcx.ogsni(poyen).ConfigureAwait(false);
				}
			}

			await zhayk(message, reason).ConfigureAwait(false);
		}

		private async Task SendVersionAsync() {
			string version = yavro;

			atrrc(wktdp.uu, "Local SSH version: {0}", version);
			// xngfc keeps the version bytes without the line ending; the copy sent on the wire
			// adds CRLF.
			xngfc = aluus.gfpev.GetBytes(version);

			byte[] line = aluus.gfpev.GetBytes(version + "\r\n");
			await bjcht.jnlyc(fqhlj, new ArraySegment<byte>(line)).ConfigureAwait(false);
		}

		private async Task StartSessionAsync() {
			lock (tfkgs) {
				// Zero is the phase before start, so a second call throws here.
				if (btwan != 0) {
					throw new InvalidOperationException("Session has already been started.");
				}

				btwan = oeggi.lavtw;
			}

			// Turn on transfer layer (fast) timer.
			sjxyj.jodik();

			Exception failure;
			try {
				// Start receive task.
				aswbv = qfqnj(bkjyq.Token);

				// Wait for banner exchange.
				await wzqhj().ConfigureAwait(false);

				// Start send and timer task (do not wait for the session initial exchange).
				przsb = oawkr(kprna.Token);

				// Request minimum number of NullPacket to be sent (do not wait the result).
				xnwnb = czvbt(1);
				// A successful start returns here and skips the cleanup below.
				return;
			} catch (Exception ex) {
				failure = ex;
			}

			// After a failed start, the session is marked closed under the lock before the
			// transport is disposed.
			lock (tfkgs) {
				aqcgk = aiihi.cwvcj;
				btwan = oeggi.ghlku;
			}

			// Close session's transport connection.
			await ((IAsyncDisposable)fqhlj).DisposeAsync().ConfigureAwait(false);

			// Cancel initial connection timeout count down.
			bkjyq.Cancel();

			// A SocketException goes to oievp.zfdzu; any other failure is wrapped in an
			// SshException.
			if (failure is SocketException) {
				oievp.zfdzu(failure);
			} else {
				throw new SshException(false, fkgzs.ptfxg, "Session initialization failure.", failure);
			}
		}
	}
}
