/*
 * Runs the server side of SSH user authentication for one session. jlclz takes each authentication
 * packet and routes requests, keyboard-interactive responses, GSS-API tokens and MICs to a
 * handler, which answers through session.soaig with success, partial success, failure or a
 * method-specific reply. Per-user state (authenticator, remaining methods, active interactive
 * handler or GSS-API context) is rebuilt whenever a request names a different user or service,
 * while the bad-attempt counter and the banner flag last for the whole session. A verified
 * password or public key can be followed by a second keyboard-interactive step carried by
 * DefaultInteractiveHandler.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace tvxml {
	internal class dwvyt : fopdo {
		private readonly xcvee session;
		private readonly dylal provider;

		private pzzyg authenticator;
		private string userName;
		private string serviceName;
		/// <summary>
		/// Methods still offered to the client; each method that succeeds is removed, so a partial
		/// success never advertises it again.
		/// </summary>
		private List<string> supportedMethods;
		/// <summary>
		/// Set only on full success; wvkkp throws while it is null.
		/// </summary>
		private llhve context;
		private qkgwd interactiveHandler;
		private euzeb gssContext;
		/// <summary>
		/// Set by gssContext.hvhxq once the token exchange finishes; a MIC is accepted only after
		/// that.
		/// </summary>
		private bool gssComplete;
		/// <summary>
		/// Counts down on each rejected attempt across every user and service in the session; it is
		/// not reset when the user changes.
		/// </summary>
		private int attemptsLeft;
		private bool bannerSent;
		private string banner;

		/// <summary>
		/// True once a verified result has been held back for a keyboard-interactive second step;
		/// from then on, only keyboard-interactive requests are considered.
		/// </summary>
		private bool interactive;
		/// <summary>
		/// The verified result and its code-check callback and data are parked in these fields
		/// until the client sends the keyboard-interactive request.
		/// </summary>
		private hiybm pendingResult;
		private Func<string, Task<bool?>> responseHandler;
		private IDictionary<string, object> handlerContext;

		/// <summary>
		/// Normalises the banner: " Hi\r\n" becomes "Hi\n", while null or whitespace-only text
		/// clears it so that no banner is sent.
		/// </summary>
		public void psqel(string text) {
			if (text != null) {
				text = text.Replace("\r", "").Trim();
			}
			if (string.IsNullOrEmpty(text)) {
				banner = null;
			} else {
				banner = text + "\n";
			}
		}

		/// <summary>
		/// Hands the stored authentication context and service name to the session; it fails until
		/// a success path has stored context.
		/// </summary>
		public override wsieb wvkkp() {
			if (context == null) {
				throw new svfwb(true, mewtz.zmnuv, "Not authenticated yet.");
			}
			return session.sjodm(serviceName, context);
		}

		public override string exbue {
			get {
				return userName;
			}
		}

		/// <summary>
		/// A non-positive attempt limit from the owner is treated as 32767.
		/// </summary>
		public dwvyt(xcvee owner, dylal factory) {
			session = owner;
			provider = factory;
			attemptsLeft = owner.whjzz;
			if (attemptsLeft <= 0) {
				attemptsLeft = 32767;
			}
		}

		/// <summary>
		/// Returns false only after a success message has been sent; true means authentication
		/// continues. Unknown packet types are logged and end in a thrown error.
		/// </summary>
		public override async Task<bool> jlclz(cybtr packetType, hkhsh payload) {
			switch (packetType) {
				case cybtr.bolds: {
					var request = new aacgg(payload);
					return await HandleRequestAsync(request)
						.ConfigureAwait(false);
				}
				case cybtr.zmnuw: {
					// This packet type is shared by keyboard-interactive responses and GSS-API
					// tokens, so the active interactive handler takes precedence over the GSS-API
					// context.
					if (interactiveHandler != null) {
						var response = new bgrfd(payload);
						return await HandleInfoResponseAsync(response)
							.ConfigureAwait(false);
					} else {
						if (gssContext != null) {
							var token = new vzqbt(payload);
							return await HandleGssTokenAsync(token)
								.ConfigureAwait(false);
						}
						session.ybwed(fqkvi.slbca, "Unexpected packet {0}", crlaa.bnsqr(packetType));
					}
					throw new svfwb(true, mewtz.tccty, "Unexpected packet.").slabn();
				}
				case cybtr.oczai: {
					var mic = new xxhzp(payload);
					return await HandleGssMicAsync(mic)
						.ConfigureAwait(false);
				}
				case cybtr.alicc: {
					return true;
				}
				default: {
					session.ybwed(fqkvi.slbca, "Unexpected packet {0}", crlaa.bnsqr(packetType));
					break;
				}
			}
			throw new svfwb(true, mewtz.tccty, "Unexpected packet.").slabn();
		}

		private async Task<bool> HandleRequestAsync(aacgg request) {
			var endPoint = session.lfkoj;
			// A request naming another user or service starts over: a new authenticator is
			// created, and any pending interactive, GSS-API or second-step state from the previous
			// pair is discarded.
			if (userName != request.bbuhq || serviceName != request.skols) {
				authenticator = provider.eaunn(session, endPoint, request.skols, request.bbuhq);
				if (authenticator == null) {
					throw new svfwb(true, mewtz.zmnuv, "Authentication is not possible.");
				}
				userName = request.bbuhq;
				serviceName = request.skols;
				if (interactiveHandler != null) {
					interactiveHandler.fcrdd();
					interactiveHandler = null;
				}
				if (gssContext != null) {
					gssContext.Dispose();
					gssContext = null;
				}
				interactive = false;
				responseHandler = null;
				handlerContext = null;
				pendingResult = null;
				await authenticator.bqfsg()
					.ConfigureAwait(false);
				if (!authenticator.ipfzh()) {
					session.ybwed(fqkvi.slbca, "Unsupported service '{0}'.", serviceName);
					throw new svfwb(true, mewtz.jcfxu, "Unsupported service.").slabn();
				}
				session.tqaas(fqkvi.slacb, "Starting authentication as '{0}' for '{1}'.", userName, serviceName);
				// The method list is copied so that later removals do not affect the
				// authenticator's own list.
				supportedMethods = new List<string>(authenticator.wdxat());
			}
			// The banner goes out at most once, before the reply to the first request; the flag is
			// set even when no banner is configured.
			if (!bannerSent) {
				if (banner != null) {
					var bannerMessage = new odmgb(banner);
					await session.soaig(bannerMessage)
						.ConfigureAwait(false);
				}
				bannerSent = true;
			}
			var method = request.ziekt;
			// Unknown methods, and any method other than keyboard-interactive during a second
			// step, become "", which matches no case below and so gets a plain failure without
			// using up an attempt. A null method is rejected and counts as an attempt.
			if (method != null) {
				if (!supportedMethods.Contains(method)) {
					method = ""; // unsupported
				} else if ((interactive == true) && (method != "keyboard-interactive")) {
					method = ""; // interactive
				}
			}
			bool rejected = false;
			switch (method) {
				case "password": {
					var password = request.yzeni;
					// With a new password, the change must succeed first; the login is then
					// checked against the new password.
					if (request.twljf != null) {
						var newPassword = request.twljf;
						if (await authenticator.bdmvp(password, newPassword).ConfigureAwait(false)) {
							session.ybwed(fqkvi.slacb, "Password changed for '{0}'.", userName);
							password = newPassword;
						} else {
							rejected = true;
							break;
						}
					}
					hiybm result = await authenticator.ubvgx(password).ConfigureAwait(false);
					if (result == null) {
						session.ybwed(fqkvi.slacb, "Invalid password for '{0}'.", userName);
						rejected = true;
						break;
					}
					supportedMethods.Remove("password");
					if (result.psymg) {
						// partially authenticated
						session.ybwed(fqkvi.slacb, "Partially authenticated '{0}'.", userName);
						var partial = new vfnqh(true, result.ijlil);
						await session.soaig(partial).ConfigureAwait(false);
						return true;
					} else {
						// fully authenticated
						if (await TryStartSecondStepAsync(result).ConfigureAwait(false)) {
							return true;
						}
						context = result.vhxox;
						var success = new xrevn();
						await session.soaig(success).ConfigureAwait(false);
						return false;
					}
				}
				case "keyboard-interactive": {
					// A second keyboard-interactive request while one is already running is
					// rejected.
					if (interactiveHandler != null) {
						rejected = true;
						break;
					}
					if (interactive) {
						// In the second step, a handler is built around the already verified
						// result, so its first prompt asks for the code rather than a password.
						if ((pendingResult != null) && (responseHandler != null) && (handlerContext != null)) {
							var handler = new DefaultInteractiveHandler(authenticator, serviceName, userName);
							handler.SetPendingResult(pendingResult, responseHandler, handlerContext);
							interactiveHandler = handler;
							pendingResult = null;
							responseHandler = null;
							handlerContext = null;
						} else {
							rejected = true;
							break;
						}
					} else {
						// The authenticator may supply its own handler; otherwise the default one
						// asks for the password.
						interactiveHandler = authenticator.odsmg();
						if (interactiveHandler == null) {
							interactiveHandler = new DefaultInteractiveHandler(authenticator, serviceName, userName);
						}
					}
					await SendInfoRequestAsync().ConfigureAwait(false);
					return true;
				}
				case "gssapi-with-mic": {
					if (gssContext == null) {
						// Only one GSS-API exchange may run at a time; the context is dropped once
						// the MIC has been checked.
						gssContext = authenticator.jkinr(request.nfplk, out rlvzv reply);
						if (gssContext == null) {
							rejected = true;
							break;
						}
						var response = new qrkzv(reply);
						await session.soaig(response).ConfigureAwait(false);
						return true;
					} else {
						rejected = true;
						break;
					}
				}
				case "publickey": {
					SshHostKeyAlgorithm algorithm = rbrbk.vnikk(request.pnuld);
					bool supported;
					// RSA, DSS and certificates are always allowed; the other algorithms are
					// allowed only if nclcf.jpksh reports support for the matching algorithm and
					// identifier. An unsupported algorithm gets a plain failure that does not
					// count as an attempt.
					switch (algorithm) {
						case SshHostKeyAlgorithm.RSA:
						case SshHostKeyAlgorithm.DSS:
						case SshHostKeyAlgorithm.Certificate:
							supported = true;
							break;
						case SshHostKeyAlgorithm.ED25519:
							supported = nclcf.jpksh(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0);
							break;
						case SshHostKeyAlgorithm.ECDsaNistP256:
							supported = nclcf.jpksh(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0);
							break;
						case SshHostKeyAlgorithm.ECDsaNistP384:
							supported = nclcf.jpksh(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0);
							break;
						case SshHostKeyAlgorithm.ECDsaNistP521:
							supported = nclcf.jpksh(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0);
							break;
						case SshHostKeyAlgorithm.ECDsaSecp256k1:
							supported = nclcf.jpksh(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10", 0);
							break;
						case SshHostKeyAlgorithm.MLDsa44:
							supported = nclcf.jpksh(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", 0);
							break;
						case SshHostKeyAlgorithm.MLDsa65:
							supported = nclcf.jpksh(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.18", 0);
							break;
						case SshHostKeyAlgorithm.MLDsa87:
							supported = nclcf.jpksh(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", 0);
							break;
						default:
							supported = false;
							break;
					}
					if (!supported) {
						break;
					}
					var keyBlob = request.uhfom;
					rbrbk key;
					// A key blob that does not match the algorithm named in the request ends
					// authentication with an error instead of a failure reply.
					if (algorithm == SshHostKeyAlgorithm.Certificate) {
						key = rbrbk.xhdcb(keyBlob, request.pnuld);
						if (key == null || key.hutrn() == null) {
							throw new svfwb(true, mewtz.tccty, "Unexpected key algorithm.");
						}
					} else {
						key = rbrbk.cncrm(keyBlob);
						if (key.mtzef != algorithm) {
							throw new svfwb(true, mewtz.tccty, "Unexpected key algorithm.");
						}
					}
					var signature = request.rvhab;
					// Without a signature, the client is only asking whether the key would be
					// acceptable; a positive answer echoes the algorithm and blob back.
					if (signature == null) {
						bool acceptable = await authenticator.agyhv(key, request.pnuld)
							.ConfigureAwait(false);
						if (acceptable) {
							var keyOk = new flyvq(request.pnuld, keyBlob);
							await session.soaig(keyOk).ConfigureAwait(false);
							return true;
						} else {
							break;
						}
					} else {
						// Rebuilds the data the client signed: session identifier, message byte
						// 0x32, user, service, method, a true flag, algorithm name and key blob,
						// in that order; any change in order or content makes every signature
						// fail.
						var writer = new hkhsh();
						writer.vrvum(session.qtlwn);
						writer.mqtgi((byte)0x32);
						writer.iaprz(userName);
						writer.iaprz(serviceName);
						writer.iaprz(request.ziekt);
						writer.jrcfz(true);
						writer.iaprz(request.pnuld);
						writer.vrvum(keyBlob);
						var signedData = writer.wdgpk();
						hiybm result = await authenticator.dssft(key, signedData, signature, request.pnuld).ConfigureAwait(false);
						if (result == null) {
							session.ybwed(fqkvi.slacb, "Unable to authenticate '{0}' using a private key.", userName);
							rejected = true;
							break;
						}
						supportedMethods.Remove("publickey");
						if (result.psymg) {
							// partially authenticated
							session.ybwed(fqkvi.slacb, "Partially authenticated '{0}'.", userName);
							var partial = new vfnqh(true, result.ijlil);
							await session.soaig(partial).ConfigureAwait(false);
							return true;
						} else {
							// fully authenticated
							if (await TryStartSecondStepAsync(result).ConfigureAwait(false)) {
								return true;
							}
							context = result.vhxox;
							var success = new xrevn();
							await session.soaig(success).ConfigureAwait(false);
							return false;
						}
					}
				}
				// "none" reaches this case only while it is in supportedMethods; a null context
				// gives a plain failure without using an attempt.
				case "none": {
					context = authenticator.pfqfh();
					if (context == null) {
						break;
					}
					var success = new xrevn();
					await session.soaig(success).ConfigureAwait(false);
					return false;
				}
				case null: {
					rejected = true;
					break;
				}
			}
			if (rejected) {
				await RejectAttemptAsync().ConfigureAwait(false);
			} else {
				await SendFailureAsync().ConfigureAwait(false);
			}
			return true;
		}

		private async ValueTask<bool> TryStartSecondStepAsync(hiybm result) {
			// Runs only once per user: not while a second step is already active, only while
			// keyboard-interactive is still offered, and only if the result supplies a code-check
			// callback, which is stored in responseHandler and handlerContext.
			if ((!interactive) && supportedMethods.Contains("keyboard-interactive") && result.rjnuk(out responseHandler, out handlerContext)) {
				interactive = true;
				pendingResult = result;
				// The partial success lists only keyboard-interactive, steering the client to the
				// code step.
				var partial = new vfnqh(true, new string[] { "keyboard-interactive" });
				await session.soaig(partial).ConfigureAwait(false);
				return true;
			} else {
				return false;
			}
		}

		private async ValueTask<bool> HandleGssTokenAsync(vzqbt token) {
			// Tokens arriving after the exchange is complete, or with no context, end
			// authentication with an error.
			if ((gssContext != null) && !gssComplete) {
				byte[] input = token.sayjf;
				byte[] output = gssContext.hvhxq(input, out gssComplete);
				if (output.Length > 0) {
					await session.soaig(new vzqbt(output))
						.ConfigureAwait(false);
				}
				return true;
			} else {
				throw new svfwb(true, mewtz.tccty, "Unexpected packet.");
			}
		}

		private async ValueTask<bool> HandleGssMicAsync(xxhzp mic) {
			if ((gssContext != null) && gssComplete) {
				// The MIC covers session identifier, byte 50, user, "ssh-connection" and
				// "gssapi-with-mic"; the service is the fixed string here, not serviceName.
				var data = new pgkeh(hnxfo.vikwv);
				fwwaz.yglbd(data, session.qtlwn, false);
				fwwaz.wzmfp(data, 50);
				fwwaz.nolja(data, userName);
				fwwaz.nolja(data, "ssh-connection");
				fwwaz.nolja(data, "gssapi-with-mic");
				bool valid = gssContext.llksg(mic.cvuhj, data.ToArray());
				try {
					if (valid) {
						hiybm result = await authenticator.veopk(gssContext.dplrn())
							.ConfigureAwait(false);
						if (result == null) {
							session.ybwed(fqkvi.slacb, "Unable to authenticate '{0}' using GSS-API.", userName);
							await RejectAttemptAsync()
								.ConfigureAwait(false);
							return true;
						}
						supportedMethods.Remove("gssapi-with-mic");
						if (result.psymg) {
							// partially authenticated
							session.ybwed(fqkvi.slacb, "Partially authenticated '{0}'.", userName);
							var partial = new vfnqh(true, result.ijlil);
							await session.soaig(partial).ConfigureAwait(false);
							return true;
						} else {
							// fully authenticated
							context = result.vhxox;
							var success = new xrevn();
							await session.soaig(success).ConfigureAwait(false);
							return false;
						}
					} else {
						await RejectAttemptAsync()
							.ConfigureAwait(false);
						return true;
					}
				} finally {
					gssContext.Dispose();
					gssContext = null;
				}
			} else {
				throw new svfwb(true, mewtz.tccty, "Unexpected packet.");
			}
		}

		private async ValueTask<bool> HandleInfoResponseAsync(bgrfd response) {
			// A refused response cancels the handler and counts as a bad attempt.
			if (!await interactiveHandler.grwsu(response.ukmjb).ConfigureAwait(false)) {
				session.ybwed(fqkvi.slacb, "Response from '{0}' not accepted.", userName);
				interactiveHandler.fcrdd();
				interactiveHandler = null;
				await RejectAttemptAsync()
					.ConfigureAwait(false);
				return true;
			}
			hiybm result = interactiveHandler.xajdj();
			// No result yet means the handler has more to ask, for example a verification code
			// after the password.
			if (result == null) {
				await SendInfoRequestAsync().ConfigureAwait(false);
				return true;
			}
			supportedMethods.Remove("keyboard-interactive");
			if (result.psymg) {
				// partially authenticated
				session.ybwed(fqkvi.slacb, "Partially authenticated '{0}'.", userName);
				var partial = new vfnqh(true, result.ijlil);
				await session.soaig(partial).ConfigureAwait(false);
				return true;
			} else {
				// fully authenticated
				context = result.vhxox;
				var success = new xrevn();
				await session.soaig(success).ConfigureAwait(false);
				return false;
			}
		}

		/// <summary>
		/// With a limit of 3, the first two rejections send a failure and the third throws instead.
		/// </summary>
		private async ValueTask RejectAttemptAsync() {
			attemptsLeft--; // count bad attempts
			if (attemptsLeft <= 0) {
				throw session.isuwg(mewtz.zmnuv, "Too many authentication attempts.", true);
			}
			await SendFailureAsync().ConfigureAwait(false);
		}

		private async ValueTask SendFailureAsync() {
			// The false flag marks this as a plain failure; the list is whatever methods remain.
			var failure = new vfnqh(false, supportedMethods);
			await session.soaig(failure).ConfigureAwait(false);
		}

		private async ValueTask SendInfoRequestAsync() {
			string name;
			string instruction;
			string[] prompts;
			bool[] echo;
			interactiveHandler.mkwvz(out name, out instruction, out prompts, out echo);
			var infoRequest = new jxoia(name, instruction, prompts, echo);
			await session.soaig(infoRequest).ConfigureAwait(false);
		}

		/// <summary>
		/// Disposes an unfinished GSS-API context before the base teardown.
		/// </summary>
		protected override ValueTask mrfhh() {
			var gss = gssContext;
			if (gss != null) {
				gss.Dispose();
			}
			return base.mrfhh();
		}

		/// <summary>
		/// Default keyboard-interactive flow: one password prompt, then, if the verified result
		/// supplies a code-check callback, repeated code prompts until the callback accepts or
		/// refuses.
		/// </summary>
		private class DefaultInteractiveHandler : qkgwd {
			private readonly pzzyg authenticator;
			private readonly string serviceName;
			private readonly string userName;
			private bool passwordPrompted;
			private hiybm result;
			private Func<string, Task<bool?>> responseHandler;
			private IDictionary<string, object> handlerContext;

			public DefaultInteractiveHandler(pzzyg owner, string service, string user) {
				authenticator = owner;
				serviceName = service;
				userName = user;
			}

			/// <summary>
			/// While a code check is pending, the prompt texts come from the handler data, with
			/// fixed defaults; echo is on only if the "echo" entry is the boolean true. Otherwise
			/// it gives a single hidden password prompt, and nulls once the password has been
			/// asked.
			/// </summary>
			void qkgwd.mkwvz(out string name, out string instruction, out string[] prompts, out bool[] echo) {
				if (responseHandler != null) {
					name = GetContextValue("name") as string ?? "";
					instruction = GetContextValue("instruction") as string ?? "Verification code:";
					prompts = new string[] { GetContextValue("prompt") as string ?? "Enter code:" };
					object echoValue = GetContextValue("echo");
					echo = new bool[] { (echoValue is bool) && ((bool)echoValue) };
				} else if (passwordPrompted) {
					name = null;
					instruction = null;
					prompts = null;
					echo = null;
				} else {
					passwordPrompted = true;
					name = "";
					instruction = "";
					prompts = new string[] { "Password: " };
					echo = new bool[1];
				}
			}

			/// <summary>
			/// Returns null when there is no handler data or the key is absent.
			/// </summary>
			private Object GetContextValue(string key) {
				if ((handlerContext == null) || !handlerContext.TryGetValue(key, out Object value)) {
					value = null;
				}
				return value;
			}

			/// <summary>
			/// Withholds the result while a code check is pending, so the caller keeps prompting.
			/// </summary>
			hiybm qkgwd.xajdj() {
				if (responseHandler != null) {
					return null;
				} else {
					return result;
				}
			}

			/// <summary>
			/// Expects exactly one response. For a code, true clears the callback so the result is
			/// released, false discards the result, and null keeps the callback for another try.
			/// For the password, a verified result may also bring a code-check callback.
			/// </summary>
			async Task<bool> qkgwd.grwsu(string[] responses) {
				if (responseHandler != null) {
					if (responses.Length == 1) {
						var response = responses[0];
						bool? accepted = await responseHandler(response).ConfigureAwait(false);
						if (accepted == true) {
							responseHandler = null;
							return true;
						} else if (accepted == false) {
							result = null;
							responseHandler = null;
							return false;
						} else {
							return true;
						}
					}
					return false;
				} else if (result == null) {
					if (responses.Length == 1) {
						var password = responses[0];
						result = await authenticator.ubvgx(password).ConfigureAwait(false);
						if (result != null) {
							result.rjnuk(out responseHandler, out handlerContext);
						}
						return result != null;
					}
					return false;
				} else {
					return false;
				}
			}

			/// <summary>
			/// Drops the result and any pending code check when the handler is cancelled.
			/// </summary>
			void qkgwd.fcrdd() {
				result = null;
				responseHandler = null;
				handlerContext = null;
			}

			/// <summary>
			/// Used for the second step, where the password or key is already verified and only the
			/// code check remains.
			/// </summary>
			internal void SetPendingResult(hiybm pending, Func<string, Task<bool?>> handler, IDictionary<string, object> handlerData) {
				result = pending;
				responseHandler = handler;
				handlerContext = handlerData;
			}
		}
	}
}
