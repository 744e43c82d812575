/*
 * Server-side driver of SSH user authentication for one session. uezdz receives each
 * authentication packet and routes it to the request handler, the keyboard-interactive response
 * handler, or the GSS-API token or MIC handler. Each returns true while the exchange continues,
 * and false only after a principal has been stored and vqubb handed to the session. The
 * authenticator, remaining method list, prompter and SSPI context belong to one user-and-service
 * pair and are rebuilt whenever a request names a different pair. Failures either just resend the
 * method list or also use up one of the limited attempts; ynikn may be called only after success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;
using SshException = Rebex.Net.Protocols.Ssh.SshException;

namespace iivul
{
    internal class bkcfl : qheyf {
		private readonly gowmg session;
		private readonly sxkbb authenticatorFactory;
		private readonly aiutq settings;

		/// <summary>
		/// Created by authenticatorFactory for the current userName/serviceName pair and replaced
		/// when either changes.
		/// </summary>
		private shwug authenticator;
		private string userName;
		private string serviceName;
		/// <summary>
		/// Methods still offered to the client; a method is removed once it succeeds fully or
		/// partially, so after a partial success the client must continue with another one.
		/// </summary>
		private IList<string> remainingMethods;
		private pssar principal;
		/// <summary>
		/// Non-null only while a keyboard-interactive exchange runs; it takes precedence over sspi
		/// when an iuqvb packet arrives.
		/// </summary>
		private okqhx prompter;
		private SspiAuthentication sspi;
		/// <summary>
		/// Set by the SSPI context when its token exchange is done; after that a MIC is accepted
		/// and further tokens are not.
		/// </summary>
		private bool sspiComplete;
		/// <summary>
		/// Counts down on each counted failure; reaching zero ends the session with an exception.
		/// </summary>
		private int attemptsLeft;
		/// <summary>
		/// Set on the first request even when no banner is configured, so a banner assigned
		/// afterwards is never sent.
		/// </summary>
		private bool bannerSent;

		private string banner;
		/// <summary>
		/// Carriage returns are removed, surrounding whitespace is trimmed and one line feed is
		/// appended, so "Welcome\r\n" becomes "Welcome\n". Null, empty or whitespace-only text
		/// clears the banner.
		/// </summary>
		public void cmsli(string text)
        {
			if (text != null) {
				text = text.Replace("\r", "").Trim();
			}
			if (string.IsNullOrEmpty(text)) {
				banner = null;
				return;
			}
			this.banner = text + "\n";
		}

		/// <summary>
		/// Valid only after authentication succeeded; builds the service object for the
		/// authenticated principal through session.gzjwe.
		/// </summary>
		public override rdoht ynikn() {
			if (principal == null) {
				throw new SshException(true, lubhk.uxhun, "Not authenticated yet.");
			}
			return session.gzjwe(serviceName, principal);
		}

		public override string hknuz {
			get {
				return userName;
			}
		}

		public bkcfl(gowmg session, sxkbb authenticatorFactory, aiutq settings) {
			this.session = session;
			this.authenticatorFactory = authenticatorFactory;
			this.settings = settings;
			// The limit comes from the session; zero or a negative value is treated as effectively
			// unlimited and mapped to 32767.
			attemptsLeft = session.anixj;
			if (attemptsLeft <= 0) {
				attemptsLeft = 32767;
			}
		}

		/// <summary>
		/// Any packet type not handled here, or an iuqvb packet while neither a prompter nor an
		/// SSPI context is active, ends the session with an error.
		/// </summary>
		public override bool uezdz(jqirt packetType, sqfdu reader) {
			switch (packetType) {
			    case jqirt.dtpwn:
				{
					var request = new lnztj(reader);
					return HandleRequest(request);
				}
					case jqirt.iuqvb:
				{
					if (this.prompter != null) {
						var response = new xfegy(reader);
						return HandleInfoResponse(response);
					}
					if (this.sspi != null) {
						var token = new uutqo(reader);
						return HandleGssapiToken(token);
					}
				}
				break;
			    case jqirt.hujnw:
				{
					var mic = new jxtmk(reader);
					return HandleGssapiMic(mic);
				}
			    // qneja packets are ignored and authentication simply continues.
			    case jqirt.qneja:
				{
					return true;
				}
			}
			throw new SshException(true, lubhk.etnly, "Unexpected packet.");
		}

		private bool HandleRequest(lnztj request) {
			EndPoint remoteEndPoint = this.session.irqbj.khzxt;
			// A different user or service starts over with a new authenticator and a fresh method
			// list, and any half-finished keyboard-interactive or GSS-API exchange is discarded.
			// Repeated requests for the same pair keep the current state, including methods
			// already removed.
			if (userName != request.cadrx ||
			    serviceName != request.zomhn) {
				authenticator = authenticatorFactory.hvhpu(session, remoteEndPoint, request.zomhn, request.cadrx);
				if (authenticator == null) {
					throw new SshException(true, lubhk.uxhun, "Authentication is not possible.");
				}
				userName = request.cadrx;
				serviceName = request.zomhn;
				if (prompter != null) {
					prompter.pzgpb();
					prompter = null;
				}
				if (sspi != null) {
					sspi.Dispose();
					sspi = null;
				}
				session.ynnpw(LogLevel.Info, "Starting authentication as '{0}' for '{1}'.", userName, serviceName);
				remainingMethods = authenticator.ercri();
			}

			// retpn is checked on every request, not only when the authenticator is created.
			if (!authenticator.retpn()) {
				throw new SshException(true, lubhk.syqdj, "Unsupported service.");
			}

			if (!bannerSent) {
				if (this.banner != null) {
					var bannerMessage = new sltpm(this.banner);
					session.yeynd(bannerMessage);
				}
				this.bannerSent = true;
			}

			// A method not in remainingMethods is replaced by an empty name so it falls past the
			// method branches: unknown names get a failure reply that uses up no attempt, whereas
			// a null method reaches the null case and is counted by FailAttempt.
			var method = request.pjuau;
			if (method != null &&
			    !remainingMethods.Contains(method)) {
				method = "";
			}
			switch (method)
            {
				case fixqu:
				{
                    string password = request.mexzl;

					// A new password must first be accepted by ockvh and is then the one verified;
					// a refused change counts as a failed attempt.
					if (request.zldul != null) {
						string newPassword = request.zldul;
						if (!authenticator.ockvh(password, newPassword)) {
							break;
						}
						session.ynnpw(Rebex.LogLevel.Info, "Password changed for '{0}'.", userName);
						password = newPassword;
					}

					wodaq result = authenticator.bgyxt(password);
					if (result == null) {
						session.ynnpw(Rebex.LogLevel.Info, "Invalid password for '{0}'.", userName);
						break;
					}
					remainingMethods.Remove(fixqu);
					// Partial success consumes the method and tells the client to continue with
					// result.slsjp, without using up an attempt.
					if (result.xopph) {
						session.ynnpw(Rebex.LogLevel.Info, "Partially authenticated '{0}'.", userName);
						session.yeynd(new nmujo(true, result.slsjp));
						return true;
					}
					this.principal = result.lnyfs;
					session.yeynd(new vqubb());
					return false;
				}

				case qkrfr:
				{
					// A second keyboard-interactive request while one is running counts as a
					// failed attempt instead of restarting the prompts.
					if (this.prompter != null) {
						break;
					}
					this.prompter = authenticator.jdbrx();
					if (this.prompter == null) {
						this.prompter = new BasicPrompter(authenticator, serviceName, userName);
					}
					SendInfoRequest();
					return true;
				}

				case uxchi:
                    {
				        // A running GSS-API context is not restarted; that case, and an
				        // authenticator returning no context, are counted failures.
				        if (sspi != null) {
				            break;
				        }
					    ObjectIdentifier mechanism;
					    sspi = authenticator.zjyyb(request.mbwok, out mechanism);
					    if (sspi == null) {
						    break;
					    }
					    // The kdjmr reply carries the chosen mechanism; the exchange then
					    // continues through HandleGssapiToken.
					    session.yeynd(new kdjmr(mechanism));
					    return true;
				    }

				case ifpjv:
				{
					SshHostKeyAlgorithm keyAlgorithm = SshPublicKey.tzqql(request.wvqbl);

					bool supported;
					// Key types the platform cannot handle are rejected before the blob is parsed.
					// RSA, DSS and certificates pass here unconditionally; curve-based types pass
					// only when AsymmetricKeyAlgorithm.IsSupported reports their curve.
					switch (keyAlgorithm) {
						case SshHostKeyAlgorithm.RSA:
						case SshHostKeyAlgorithm.DSS:
						case SshHostKeyAlgorithm.Certificate:
							supported = true;
							break;
						case SshHostKeyAlgorithm.ED25519:
							supported = AsymmetricKeyAlgorithm.IsSupported(
								AsymmetricKeyAlgorithmId.EdDsa,
								"1.3.101.112",
								0);
							break;
						case SshHostKeyAlgorithm.ECDsaNistP256:
							supported = AsymmetricKeyAlgorithm.IsSupported(
								AsymmetricKeyAlgorithmId.ECDsa,
								"1.2.840.10045.3.1.7",
								0);
							break;
						case SshHostKeyAlgorithm.ECDsaNistP384:
							supported = AsymmetricKeyAlgorithm.IsSupported(
								AsymmetricKeyAlgorithmId.ECDsa,
								"1.3.132.0.34",
								0);
							break;
						case SshHostKeyAlgorithm.ECDsaNistP521:
							supported = AsymmetricKeyAlgorithm.IsSupported(
								AsymmetricKeyAlgorithmId.ECDsa,
								"1.3.132.0.35",
								0);
							break;
						case SshHostKeyAlgorithm.ECDsaSecp256K1:
							supported = AsymmetricKeyAlgorithm.IsSupported(
								AsymmetricKeyAlgorithmId.ECDsa,
								"1.3.132.0.10",
								0);
							break;
						default:
							supported = false;
							break;
					}
					// An unsupported key type only resends the method list and uses up no attempt.
					if (!supported) {
						SendFailure();
						return true;
					}

					byte[] keyBlob = request.urowg;
					SshPublicKey publicKey;
					// The parsed key must match the algorithm named in the request; a mismatch is
					// a protocol error that ends the session.
					if (keyAlgorithm == SshHostKeyAlgorithm.Certificate) {
						publicKey = SshPublicKey.ytnps(keyBlob, request.wvqbl);
						if (publicKey?.GetCertificate() == null) {
							throw new SshException(true, lubhk.etnly, "Unexpected key algorithm.");
						}
					} else {
						publicKey = SshPublicKey.sxeof(keyBlob);
						if (publicKey.KeyAlgorithm != keyAlgorithm) {
							throw new SshException(true, lubhk.etnly, "Unexpected key algorithm.");
						}
					}

					byte[] signature = request.iodff;
					// Without a signature the client only asks whether this key would be accepted:
					// aepxl echoes algorithm and blob if so, otherwise a plain failure is sent,
					// and neither path uses up an attempt.
					if (signature == null) {
						if (!authenticator.abnar(publicKey)) {
							SendFailure();
							return true;
						}
						session.yeynd(new aepxl(request.wvqbl, keyBlob));
						return true;
					}

					// Rebuilds the data the client signed: session.lpaqd, the byte 50, user,
					// service, method, a true flag, algorithm name and key blob, in this exact
					// order; any difference makes every signature fail.
					sqfdu signedData = new sqfdu();
					signedData.nvgtb(session.lpaqd);
					signedData.iwvql((byte)50);
					signedData.vlgod(userName);
					signedData.vlgod(serviceName);
					signedData.vlgod(request.pjuau);
					signedData.hqebt(true);
					signedData.vlgod(request.wvqbl);
					signedData.nvgtb(keyBlob);
					byte[] data = signedData.cooyo();

					wodaq result = authenticator.jbbyt(publicKey, data, signature, request.wvqbl);
					if (result == null) {
						session.ynnpw(LogLevel.Info, "Unable to authenticate '{0}' using a private key.", userName);
						break;
					}

					remainingMethods.Remove(ifpjv);
					if (result.xopph) {
						session.ynnpw(LogLevel.Info, "Partially authenticated '{0}'.", userName);
						session.yeynd(new nmujo(true, result.slsjp));
						return true;
					}
					this.principal = result.lnyfs;
					session.yeynd(new vqubb());
					return false;
				}

				// Succeeds whenever uwhww returns a principal; otherwise a failure reply that uses
				// up no attempt.
				case aczkb:
					this.principal = authenticator.uwhww();
					if (this.principal == null) {
						SendFailure();
						return true;
					}
					session.yeynd(new vqubb());
					return false;

				case null:
					break;

				default:
					SendFailure();
					return true;
			}

			// Reached from every break above: bad credentials, a refused password change,
			// duplicate or failed keyboard-interactive and GSS-API starts, and a null method name.
			FailAttempt();
			return true;
		}

		private void SendFailure() {
			session.yeynd(new nmujo(false, remainingMethods));
		}

		/// <summary>
		/// Decrements before replying: starting from 3, the third counted failure throws instead of
		/// sending a reply.
		/// </summary>
		private void FailAttempt() {
			--attemptsLeft;
			if (attemptsLeft <= 0) {
				throw new SshException(true, true, lubhk.uxhun, "Too many authentication attempts.");
			}
			SendFailure();
		}

		/// <summary>
		/// Tokens are valid only after a GSS-API request and until the context reports completion;
		/// an empty outgoing token is not sent.
		/// </summary>
		private bool HandleGssapiToken(uutqo token) {
			if (sspi == null ||
			    sspiComplete) {
				throw new SshException(true, lubhk.etnly, "Unexpected packet.");
			}
			byte[] incoming = token.nxycs;
			byte[] outgoing = sspi.GetNextMessage(incoming, out sspiComplete);
			if (outgoing.Length > 0) {
				session.yeynd(new uutqo(outgoing));
			}
			return true;
		}

		/// <summary>
		/// The MIC must follow a completed token exchange and is checked over session.lpaqd, the
		/// byte 50, the user, the fixed service name "ssh-connection" and the method name.
		/// </summary>
		private bool HandleGssapiMic(jxtmk mic) {
			if (sspi == null ||
			    !sspiComplete) {
				throw new SshException(true, lubhk.etnly, "Unexpected packet.");
			}

			jygrn writer = new jygrn(EncodingTools.UTF8);
			tgjje.odhti(writer, session.lpaqd, false);
			tgjje.mjwyf(writer, (byte)50);
			tgjje.matmv(writer, userName);
			tgjje.matmv(writer, "ssh-connection");
			tgjje.matmv(writer, uxchi);
			bool valid = sspi.VerifySignature(mic.xwqeq, writer.ToArray());
			bool result;

			// The finally block disposes the context on every outcome, including an exception from
			// FailAttempt, so a later GSS-API request starts a new exchange.
			try {
				if (!valid) {
					FailAttempt();
					return true;
				}
				wodaq authResult = authenticator.orimi(sspi.sjsit());
				if (authResult == null) {
					session.ynnpw(LogLevel.Info, "Unable to authenticate '{0}' using GSS-API.", userName);
					FailAttempt();
					return true;
				}

				remainingMethods.Remove(uxchi);
				if (authResult.xopph) {
					session.ynnpw(LogLevel.Info, "Partially authenticated '{0}'.", userName);
					session.yeynd(new nmujo(true, authResult.slsjp));
					return true;
				}
				this.principal = authResult.lnyfs;
				session.yeynd(new vqubb());
				result = false;
			} finally {
				sspi.Dispose();
				sspi = null;
			}

			return result;
		}

		/// <summary>
		/// A rejected response discards the prompter and counts as a failure. An accepted response
		/// with no result yet from sithn triggers another round of prompts.
		/// </summary>
		private bool HandleInfoResponse(xfegy response) {
			if (!prompter.smgsz(response.czpme)) {
				prompter.pzgpb();
				prompter = null;
				session.ynnpw(LogLevel.Info, "Response from '{0}' not accepted.", userName);
				FailAttempt();
				return true;
			}

			wodaq result = prompter.sithn();
			if (result == null) {
				SendInfoRequest();
				return true;
			}

			prompter.pzgpb();
			prompter = null;
			remainingMethods.Remove(qkrfr);
			if (result.xopph) {
				session.ynnpw(LogLevel.Info, "Partially authenticated '{0}'.", userName);
				session.yeynd(new nmujo(true, result.slsjp));
				return true;
			}
			this.principal = result.lnyfs;
			session.yeynd(new vqubb());
			return false;
		}

		private void SendInfoRequest() {
			string name;
			string instruction;
			string[] prompts;
			bool[] echo;
			prompter.twfej(out name, out instruction, out prompts, out echo);
			session.yeynd(new cxbjs(name, instruction, prompts, echo));
		}

		/// <summary>
		/// Asks for a password and, when the authenticated user is a FileServerUser whose uolno
		/// yields a verifier, for a code afterwards. Trace: twfej sends "Password: "; smgsz checks
		/// it with bgyxt and keeps the verifier; sithn returns null, so twfej is called again and
		/// sends the code prompt; a code verified true clears the verifier and sithn returns the
		/// stored result.
		/// </summary>
		private class BasicPrompter : okqhx {
			private readonly shwug authenticator;
			private readonly string serviceName;
			private readonly string userName;
			private bool passwordRequested;
			private wodaq authResult;
			private Func<string, bool?> codeVerifier;
			private IDictionary<string, object> codePromptOptions;

			public BasicPrompter(shwug authenticator, string serviceName, string userName) {
				this.authenticator = authenticator;
				this.serviceName = serviceName;
				this.userName = userName;
			}

			void okqhx.twfej(out string name, out string instruction, out string[] prompts, out bool[] echo) {
				// Prompt texts come from the verifier's options, with defaults when a key is
				// missing or not a string; echo is on only when the "echo" option is a boolean
				// true.
				if (codeVerifier != null) {
					name = GetOption("name") as string ?? "";
					instruction = GetOption("instruction") as string ?? "Verification code:";
					prompts = new[] {
						GetOption("prompt") as string ?? "Enter code:"
					};
					object echoOption = GetOption("echo");
					echo = new[] {
						echoOption is bool && (bool) echoOption
					};
					return;
				}

				// The password is asked for only once; later calls return all nulls.
				if (passwordRequested) {
					name = null;
					instruction = null;
					prompts = null;
					echo = null;
					return;
				}
				passwordRequested = true;
				name = "";
				instruction = "";
				prompts = new[] {
					"Password: "
				};
				echo = new[] {
					false
				};
			}

			private object GetOption(string key) {
				object value;
				if (codePromptOptions == null ||
				    !codePromptOptions.TryGetValue(key, out value)) {
					value = null;
				}
				return value;
			}

			wodaq okqhx.sithn() {
				if (codeVerifier != null) {
					return null;
				}
				return authResult;
			}

			/// <summary>
			/// In the code step, true from the verifier finishes the step, false discards the
			/// password result and rejects, and null keeps waiting so the code is asked for again.
			/// Both steps require exactly one response.
			/// </summary>
			bool okqhx.smgsz(string[] responses) {
				string password;
				if (codeVerifier != null) {
					if (responses.Length != 1) {
						return false;
					}
					string code = responses[0];
					bool? verified = codeVerifier(code);
					if (verified.GetValueOrDefault()) {
						codeVerifier = null;
						return true;
					}
					if (verified == false) {
						authResult = null;
						codeVerifier = null;
						return false;
					}
					return true;
				}

				// A second password after one was already accepted is rejected.
				if (responses.Length != 1 || authResult != null) {
					return false;
				}
				password = responses[0];
				authResult = authenticator.bgyxt(password);
				if (authResult != null) {
					pssar user = authResult.lnyfs;
					if (user != null) {
						var fileServerUser = user.ovtkk() as FileServerUser;
						if (fileServerUser != null) {
							IDictionary<string, object> options;
							Func<string, bool?> verifier = fileServerUser.uolno(out options);
							if (verifier != null) {
								codeVerifier = verifier;
								codePromptOptions = options;
							}
						}
					}
				}
				return authResult != null;
			}

			/// <summary>
			/// Clears all results so a discarded prompter cannot yield a principal.
			/// </summary>
			void okqhx.pzgpb() {
				authResult = null;
				codeVerifier = null;
				codePromptOptions = null;
			}
		}
	}
}
