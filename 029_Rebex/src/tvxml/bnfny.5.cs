/*
 * Drives a connection's authentication start, session setup with key exchange, the receive loop
 * and its shutdown on failure. State fields are shared across tasks and read or written under the
 * qyijs lock. GetOrCreateSessionAsync lets only one session be published into hmagm and runs key
 * exchange on it. StartReceiveAsync fills the qojzk buffer from fbwmx until the required byte
 * count is buffered, then hands the data to wcfjb or vbifo, which return the next required count.
 * Errors are routed to xusko with echbs.owtjp.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace tvxml {
	internal abstract partial class bnfny : gmxay, IAsyncDisposable {
		public async Task StartAuthenticationAsync(fopdo authentication) {
			if (authentication == null) throw new ArgumentNullException(nameof(authentication));

			// public method - sync-lock is enough
			lock (qyijs) {
				// Allowed only in state kipmi with vbizk zero and no authentication yet, so a
				// second call fails because uokou is already set.
				if (ymhoz != wfyxi.kipmi || vbizk != 0 || uokou != null) {
					throw new InvalidOperationException("Cannot start authentication in the current state.");
				}
				uokou = authentication;
			}

			// Awaited after the lock is released, since C# forbids await inside a lock block.
			await authentication.fwtgw().ConfigureAwait(false);
		}

		private async Task<gogax> GetOrCreateSessionAsync() {
			string address;
			bool option;
			// Address and option are read together under the lock so the session is built from one
			// consistent snapshot.
			lock (qyijs) {
				address = azlhf;
				option = glwof;
			}

			gogax session = cejyi(address, option);
			gogax existing = null;
			dkzbl settings = session.uqntq();

			lock (qyijs) {
				// The first caller to publish wins, switching the state to ndfku and resetting
				// booky; later callers get the published session instead.
				if (hmagm == null) {
					ymhoz = wfyxi.ndfku;
					acngk = settings;
					booky = 0;
					hmagm = session;
				} else {
					existing = hmagm;
				}
			}

			// the connection is already open or opening
			if (existing != null) {
				// The losing caller disposes the session it built but never published.
				await session.DisposeAsync().ConfigureAwait(false);
				return existing;
			}
			// When lgour.gzmbx is set, the session is returned after iaera with no key exchange.
			if (lgour.gzmbx) {
				session.iaera();
				return session;
			}

			mlmxo(fqkvi.Debug, "Performing algorithm negotiation and key exchange.");

			Exception failure = null;
			try {
				await soaig(acngk).ConfigureAwait(false);
			} catch (Exception x) {
				failure = x;
			}
			// On failure hmagm is cleared so a later call can build a fresh session, and the
			// failed one is disposed before the exception goes to mlzgp.vkirl.
			if (failure != null) {
				lock (qyijs) {
					hmagm = null;
				}
				await session.DisposeAsync().ConfigureAwait(false);
				mlzgp.vkirl(failure);
			}
			return session;
		}

		/// <summary>
		/// Starts consuming incoming packets from the connected party. 
		/// </summary>
		/// <remarks>
		/// This methods assumes that the object is in a valid state for this operation. It does not perform any safety checks.
		/// </remarks>
		private async Task StartReceiveAsync(int requiredLength) {
			Exception error = null;
			try {
				int required = requiredLength;
				vhnsx chunk = new vhnsx();

				do {
					mepqk<byte> buffer = qojzk.ltdpu();
					mepqk<byte> available = buffer.eubzq(qojzk.uptgn, qojzk.pgqpk - qojzk.uptgn);
					// Unread bytes are pgqpk minus uptgn; if they already cover the required
					// count, wcfjb processes them without reading.
					if (available.nmlyf >= required) {
						required = await wcfjb().ConfigureAwait(false);
						if (required <= 0) {
							ybwed(fqkvi.Debug, "ProcessSafeAsync returned '{0}' bytes. StartReceiveAsync loop now exits.", required);
							await xusko(null, echbs.owtjp).ConfigureAwait(false);
							return;
						}
					} else {
						// Once every buffered byte is consumed and uptgn is past zero, tqspr runs
						// before more data is read.
						if (qojzk.uptgn > 0 && qojzk.pgqpk == qojzk.uptgn) {
							qojzk.tqspr();
						}

						// A consumed offset above 36000 is passed to neqsv.
						if (qojzk.uptgn > 36000) {
							qojzk.neqsv(qojzk.uptgn);
						}

						// ensure enough free space
						qojzk.omhlj(qojzk.pgqpk + required);

						// grab the potentially new buffer
						byte[] data = qojzk.efotc();
						sfvgb channel = fbwmx; // prevent the object from being changed under this task

						Exception receiveError = null;
						int received = 0;
						// The read asks only for the missing bytes: requiring 100 with 30 unread
						// requests 70, written starting at pgqpk.
						mepqk<byte> remaining = tsajv.hrcak<byte>(data, qojzk.pgqpk, required - (qojzk.pgqpk - qojzk.uptgn));
						mepqk<byte> target = remaining;
						bool aborted = false;
						do {
							try {
								if (!lgour.vkgqn) {
									tqaas(fqkvi.Verbose, "StartReceiveAsync detected closed receive channel. Last required receive length: '{0}' bytes. Received '{1}' bytes.", required, received);
									break;
								}
								int count = await ((upzhh)channel).awcpv((ArraySegment<byte>)remaining).WaitAsync(giwfj.Token).ConfigureAwait(false);
								if (count == 0) {
									// graceful connection shutdown by the other side
									bjmsy(fqkvi.Verbose, "StartReceiveAsync received end of data.");
									break;
								}

								remaining = remaining.lvphu(count);
								received += count;
							} catch (Exception x) {
								receiveError = x;
							}
							if (receiveError is SocketException socketError) {
								// These socket codes, cancellation and disposal mark the read as
								// aborted for logging, but the error still reaches vbifo.
								if (socketError.ErrorCode == 995 || socketError.ErrorCode == 10053) {
									aborted = true;
									bjmsy(fqkvi.Debug, "StartReceiveAsync receive channel aborted.");
								}
							} else if (receiveError is OperationCanceledException) {
								aborted = true;
								bjmsy(fqkvi.Debug, "StartReceiveAsync receive channel canceled.");
							} else if (receiveError is ObjectDisposedException) {
								aborted = true;
								bjmsy(fqkvi.Debug, "StartReceiveAsync receive channel disposed.");
							}
						} while (!remaining.nknkp && (receiveError == null && lgour.vkgqn));

						if (aborted) {
							tqaas(fqkvi.Verbose,
								"Last required receive length: '{0}' bytes. Received '{1}' bytes.",
								required, received);
						}

						mepqk<byte> receivedData = target.eubzq(0, received);
						mepqk<byte> allData = tsajv.hrcak<byte>(data, 0, qojzk.pgqpk + receivedData.nmlyf);

						// process packet contents
						chunk.wiofd(receivedData, allData, required, receiveError);
						// vbifo gets the new bytes, all buffered data from index zero, the
						// required count and any error, and returns the next required count.
						required = await vbifo(chunk).ConfigureAwait(false);
					}
				} while (required > 0 && lgour.vkgqn);

				bjmsy(fqkvi.Verbose, "StartReceiveAsync loop is about to exit.");
			} catch (Exception x) {
				error = x;
				ybwed(fqkvi.Error, "An error occurred in StartReceiveAsync: {0}", x);
			}

			// xusko runs here only for an exception; a normal loop exit does not call it.
			if (error != null) {
				await xusko(error, echbs.owtjp).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Logs according to the kind of error, closes through xusko and always returns 0.
		/// </summary>
		private async ValueTask<int> OnConnectionClosedAsync(Exception error) {
			if (error == null) {
				ybwed((fqkvi)gcajx, "Connection closed by the {0}.", zchvl);
			} else if (error is SocketException sx) {
				bjmsy((fqkvi)gcajx, kimzl.bhisn(sx));
			} else {
				ybwed(fqkvi.Error, "Connection failed due to error: {0}", error);
			}

			await xusko(error, echbs.owtjp).ConfigureAwait(false);
			return 0;
		}
	}
}
