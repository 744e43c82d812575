/*
 * Runs the server side of SSH user authentication for one session. Each packet goes through kvprw
 * to handlers for the password, keyboard-interactive, gssapi-with-mic, publickey and none methods.
 * The first request for a user and service pair gets the user object from userProvider and resets
 * per-user state, and later requests are checked against remainingMethods, which loses each method
 * that succeeds. Handlers return true while authentication goes on, and false once
 * authenticatedUser is set and an sxqdi packet has been handed to the session; hmqgy works only
 * after that. A full password or public key success can be held as pendingResult until a code is
 * checked by the nested KeyboardInteractivePrompt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;

namespace axqwa
{
	internal class plynj : nviwm
	{
		readonly uglei session;
		readonly nfxlf userProvider;
		/// <summary>
		/// Belongs to the current userName and serviceName pair and is replaced when a request
		/// names a different pair.
		/// </summary>
		vqvby user;
		string userName;
		string serviceName;
		/// <summary>
		/// Methods still offered to the client. A successful method removes its own name, so it
		/// cannot be used again for a later factor.
		/// </summary>
		List<string> remainingMethods;
		rrkux authenticatedUser;
		jxmxu keyboardInteractive;
		SspiAuthentication gssapi;
		bool gssapiComplete;
		/// <summary>
		/// Counts down on each failed attempt. Reaching zero ends the session with an exception.
		/// </summary>
		int attemptsLeft;
		bool bannerSent;
		string banner;
		/// <summary>
		/// While secondFactorPending is set, only keyboard-interactive requests are accepted. The
		/// three fields below hold the first-factor result until a prompt takes them over.
		/// </summary>
		bool secondFactorPending;
		gstdl pendingResult;
		Func<string, Task<bool?>> secondFactorVerifier;
		IDictionary<string, object> secondFactorOptions;

		/// <summary>
		/// Normalises the banner by removing carriage returns, trimming, then appending one
		/// newline, so " Hi\r\n" becomes "Hi\n". Null, empty or whitespace-only input clears the
		/// banner.
		/// </summary>
		public void ezsbs(string p0)
		{
			if (p0 != null)
			{
				p0 = p0.Replace("\r", "").Trim();
			}

			if (string.IsNullOrEmpty(p0))
			{
				banner = null;
				return;
			}

			banner = p0 + "\n";
		}

		/// <summary>
		/// Valid only after a handler has set authenticatedUser. Builds its result from the service
		/// name and that user through session.miakg.
		/// </summary>
		public override dfrvu hmqgy()
		{
			if (authenticatedUser == null)
			{
				throw new SshException(true, ptffa.wfodm, "Not authenticated yet.");
			}

			return session.miakg(serviceName, authenticatedUser);
		}

		public override string ernlz
		{
			get { return userName; }
		}

		/// <summary>
		/// A limit of zero or less from session.mpwmi is treated as 32767 attempts.
		/// </summary>
		public plynj(uglei p0, nfxlf p1)
		{
			session = p0;
			userProvider = p1;
			attemptsLeft = p0.mpwmi;

			if (attemptsLeft <= 0)
			{
				attemptsLeft = 32767;
			}
		}

		/// <summary>
		/// The hgldd type is shared: it goes to keyboard-interactive when a prompt is active,
		/// otherwise to the GSS-API token exchange. edgbp packets are ignored. Any other type, or
		/// hgldd with neither exchange active, is logged and throws.
		/// </summary>
		public override async Task<bool> kvprw(gylkf p0, ahifc p1)
		{
			switch (p0)
			{
				case gylkf.llpuv:
					{
						jilra request = new jilra(p1);
						return await ProcessRequestAsync(request).ConfigureAwait(false);
					}
				case gylkf.hgldd:
					{
						if ((object)keyboardInteractive != null)
						{
							jkknf response = new jkknf(p1);
							return await ProcessInfoResponseAsync(response).ConfigureAwait(false);
						}

						if ((object)gssapi != null)
						{
							udsnb token = new udsnb(p1);
							return await ProcessGssapiTokenAsync(token).ConfigureAwait(false);
						}

						break;
					}
				case gylkf.bdjcu:
					{
						xtvrs mic = new xtvrs(p1);
						return await ProcessGssapiMicAsync(mic).ConfigureAwait(false);
					}
				case gylkf.edgbp:
					return true;
			}

			session.zhlcf(LogLevel.Error, "Unexpected packet {0}", tfkyi.boogf(p0));
			throw new SshException(true, ptffa.ubhlo, "Unexpected packet.").irzum();
		}

		/// <summary>
		/// A break out of the method switch counts as a failed attempt through
		/// RegisterFailedAttemptAsync. Paths that call SendFailureAsync directly reply with the
		/// method list without using up an attempt.
		/// </summary>
		async Task<bool> ProcessRequestAsync(jilra p0)
		{
			System.Net.EndPoint endPoint = session.ldjlt;
			// A new user name or service starts over. Any half-finished keyboard-interactive,
			// GSS-API or pending second factor is dropped, and a null user from userProvider
			// throws.
			if (userName != p0.ykhac || serviceName != p0.scrbi)
			{
				user = userProvider.xdqsk(session, endPoint, p0.scrbi, p0.ykhac);
				if (user == null)
				{
					throw new SshException(true, ptffa.wfodm, "Authentication is not possible.");
				}

				userName = p0.ykhac;
				serviceName = p0.scrbi;
				if (keyboardInteractive != null)
				{
					keyboardInteractive.ckdzy();
					keyboardInteractive = null;
				}

				if ((object)gssapi != null)
				{
					gssapi.Dispose();
					gssapi = null;
				}

				secondFactorPending = false;
				secondFactorVerifier = null;
				secondFactorOptions = null;
				pendingResult = null;
				await user.jechn().ConfigureAwait(false);
				if (!user.bxsvv())
				{
					session.zhlcf(LogLevel.Error, "Unsupported service '{0}'.", serviceName);
					throw new SshException(true, ptffa.gylxn, "Unsupported service.").irzum();
				}

				session.pzztc(LogLevel.Info, "Starting authentication as '{0}' for '{1}'.", userName, serviceName);
				// Copied into a new list, so removals here leave the user's own collection
				// untouched.
				remainingMethods = new List<string>(user.lkjyt());
			}

			// The banner goes out at most once, before the reply to the first request.
			if (!bannerSent)
			{
				if (banner != null)
				{
					await session.fokhi(new dbhty(banner)).ConfigureAwait(false);
				}

				bannerSent = true;
			}

			// Names not in remainingMethods, or anything but keyboard-interactive while a second
			// factor is pending, become "". That falls to the default case and gets a failure
			// reply without using up an attempt. A null method reaches case null and counts as a
			// failed attempt.
			string method = p0.kqdbd;
			if (method != null)
			{
				if (!remainingMethods.Contains(method))
				{
					method = "";
				}
				else if (secondFactorPending && method != "keyboard-interactive")
				{
					method = "";
				}
			}

			switch (method)
			{
				case "password":
					{
						string password = p0.yajkq;
						// With a new password, the change must succeed first, and the login is
						// then checked against the new password. A refused change counts as a
						// failed attempt.
						if (p0.ttaxq != null)
						{
							string newPassword = p0.ttaxq;
							if (!await user.qglcg(password, newPassword).ConfigureAwait(false))
							{
								break;
							}

							session.zhlcf(LogLevel.Info, "Password changed for '{0}'.", userName);
							password = newPassword;
						}

						gstdl result = await user.qovgf(password).ConfigureAwait(false);
						if (result == null)
						{
							session.zhlcf(LogLevel.Info, "Invalid password for '{0}'.", userName);
							break;
						}

						remainingMethods.Remove("password");
						// A partial result replies with foczp(true, result.kccqp) and leaves the
						// user unauthenticated, so the client must finish with one of the listed
						// methods.
						if (result.sdyjj)
						{
							session.zhlcf(LogLevel.Info, "Partially authenticated '{0}'.", userName);
							await session.fokhi(new foczp(true, result.kccqp)).ConfigureAwait(false);
							return true;
						}

						if (await TryRequestSecondFactorAsync(result).ConfigureAwait(false))
						{
							return true;
						}

						authenticatedUser = result.ylgir;
						await session.fokhi(new sxqdi()).ConfigureAwait(false);
						return false;
					}
				case "keyboard-interactive":
					{
						// A second keyboard-interactive request while one is running counts as a
						// failed attempt.
						if (keyboardInteractive != null)
						{
							break;
						}

						// Hands the held result, verifier and options to a new prompt, which asks
						// only for the code, and clears them here. secondFactorPending stays set,
						// so after a rejected code the missing pendingResult makes later
						// keyboard-interactive requests count as failed attempts.
						if (secondFactorPending)
						{
							if (pendingResult == null || secondFactorVerifier == null || secondFactorOptions == null)
							{
								break;
							}

							KeyboardInteractivePrompt prompt = new KeyboardInteractivePrompt(user, serviceName, userName);
							prompt.SetSecondFactor(pendingResult, secondFactorVerifier, secondFactorOptions);
							keyboardInteractive = prompt;
							pendingResult = null;
							secondFactorVerifier = null;
							secondFactorOptions = null;
						}
						else
						{
							// user.mhspj may supply its own prompt. Otherwise the built-in prompt
							// asks for a password.
							keyboardInteractive = user.mhspj() ?? new KeyboardInteractivePrompt(user, serviceName, userName);
						}

						await SendInfoRequestAsync().ConfigureAwait(false);
						return true;
					}
				case "gssapi-with-mic":
					{
						// Only one GSS-API exchange runs at a time. A repeat request, or a null
						// context from user.kcqri, counts as a failed attempt.
						if (gssapi != null)
						{
							break;
						}

						gssapiComplete = false;
						gssapi = user.kcqri(p0.jbcyl, out var mechanism);
						if ((object)gssapi == null)
						{
							break;
						}

						await session.fokhi(new cvwre(mechanism)).ConfigureAwait(false);
						return true;
					}
				case "publickey":
					{
						// An algorithm is accepted only if AsymmetricKeyAlgorithm.IsSupported
						// reports its primitives available. Composite cases need both parts.
						// Unsupported algorithms get a failure reply without using up an attempt.
						SshHostKeyAlgorithm algorithm = SshPublicKey.ebbvf(p0.btzei);
						bool supported;
						switch (algorithm)
						{
							case SshHostKeyAlgorithm.RSA:
							case SshHostKeyAlgorithm.DSS:
							case SshHostKeyAlgorithm.Certificate:
								supported = true;
								break;
							case SshHostKeyAlgorithm.ECDsaNistP256:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0);
								break;
							case SshHostKeyAlgorithm.ECDsaNistP384:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0);
								break;
							case SshHostKeyAlgorithm.ECDsaNistP521:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0);
								break;
							case SshHostKeyAlgorithm.ED25519:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.Ed25519, "1.3.101.112", 0);
								break;
							case SshHostKeyAlgorithm.ED25519 | SshHostKeyAlgorithm.MLDsa44:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.Ed25519, "1.3.101.112", 0)
									&& AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", 0);
								break;
							case SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.MLDsa87:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0)
									&& AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", 0);
								break;
							case SshHostKeyAlgorithm.MLDsa44:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", 0);
								break;
							case SshHostKeyAlgorithm.MLDsa65:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.18", 0);
								break;
							case SshHostKeyAlgorithm.MLDsa87:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", 0);
								break;
							case SshHostKeyAlgorithm.ECDsaSecp256k1:
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10", 0);
								break;
							default:
								supported = false;
								break;
						}

						if (!supported)
						{
							await SendFailureAsync().ConfigureAwait(false);
							return true;
						}

						byte[] keyData = p0.jxazg;
						SshPublicKey key;
						// A certificate is parsed with its algorithm name and must carry a
						// certificate. A plain key must decode to the announced algorithm. A
						// mismatch in either case ends the session with an exception.
						if (algorithm == SshHostKeyAlgorithm.Certificate)
						{
							key = SshPublicKey.axseb(keyData, p0.btzei);
							if (key?.GetCertificate() == null)
							{
								throw new SshException(true, ptffa.ubhlo, "Unexpected key algorithm.");
							}
						}
						else
						{
							key = SshPublicKey.zrqqs(keyData);
							if (key.KeyAlgorithm != algorithm)
							{
								throw new SshException(true, ptffa.ubhlo, "Unexpected key algorithm.");
							}
						}

						byte[] signature = p0.rhfnf;
						// Without a signature the request is only a query. An acceptable key is
						// answered with pjsrl, echoing the algorithm and key blob, and no attempt
						// is counted either way.
						if (signature == null)
						{
							if (!await user.ywmnr(key, p0.btzei).ConfigureAwait(false))
							{
								await SendFailureAsync().ConfigureAwait(false);
								return true;
							}

							await session.fokhi(new pjsrl(p0.btzei, keyData)).ConfigureAwait(false);
							return true;
						}

						// Rebuilds the signed data in a fixed order: session.pgawl, the byte 50,
						// user name, service name, method name, a true flag, algorithm name and
						// key blob. Any change in order or content makes every client signature
						// fail.
						ahifc writer = new ahifc();
						writer.ftasg(session.pgawl);
						writer.bnrub((byte)50);
						writer.ixprq(userName);
						writer.ixprq(serviceName);
						writer.ixprq(p0.kqdbd);
						writer.uqfgo(true);
						writer.ixprq(p0.btzei);
						writer.ftasg(keyData);
						byte[] signedData = writer.ethvf();
						gstdl result = await user.pvxpi(key, signedData, signature, p0.btzei).ConfigureAwait(false);
						if (result == null)
						{
							session.zhlcf(LogLevel.Info, "Unable to authenticate '{0}' using a private key.", userName);
							break;
						}

						remainingMethods.Remove("publickey");
						if (result.sdyjj)
						{
							session.zhlcf(LogLevel.Info, "Partially authenticated '{0}'.", userName);
							await session.fokhi(new foczp(true, result.kccqp)).ConfigureAwait(false);
							return true;
						}

						if (await TryRequestSecondFactorAsync(result).ConfigureAwait(false))
						{
							return true;
						}

						authenticatedUser = result.ylgir;
						await session.fokhi(new sxqdi()).ConfigureAwait(false);
						return false;
					}
				case "none":
					{
						// Succeeds only if user.ywfax yields a user. Otherwise the failure reply
						// lists the methods still offered.
						authenticatedUser = user.ywfax();
						if (authenticatedUser != null)
						{
							await session.fokhi(new sxqdi()).ConfigureAwait(false);
							return false;
						}

						await SendFailureAsync().ConfigureAwait(false);
						return true;
					}
				case null:
					break;
				default:
					await SendFailureAsync().ConfigureAwait(false);
					return true;
			}

			await RegisterFailedAttemptAsync().ConfigureAwait(false);
			return true;
		}

		/// <summary>
		/// Turns a full success into a second-factor step only when none is pending,
		/// keyboard-interactive is still offered and ltujy provides a verifier. ltujy is called
		/// only if the first two checks pass. The client is told to continue with
		/// keyboard-interactive alone. A true result tells the caller not to finish authentication.
		/// </summary>
		async ValueTask<bool> TryRequestSecondFactorAsync(gstdl p0)
		{
			if (!secondFactorPending && remainingMethods.Contains("keyboard-interactive") && p0.ltujy(out secondFactorVerifier, out secondFactorOptions))
			{
				secondFactorPending = true;
				pendingResult = p0;
				await session.fokhi(new foczp(true, (IEnumerable<string>)new string[] { "keyboard-interactive" })).ConfigureAwait(false);
				return true;
			}

			return false;
		}

		async ValueTask SendFailureAsync()
		{
			await session.fokhi(new foczp(false, (IEnumerable<string>)remainingMethods)).ConfigureAwait(false);
		}

		/// <summary>
		/// Decrements before checking, so with a limit of 3 the first two failures get failure
		/// replies and the third throws from session.yeyaa.
		/// </summary>
		async ValueTask RegisterFailedAttemptAsync()
		{
			attemptsLeft--;
			if (attemptsLeft <= 0)
			{
				throw session.yeyaa(ptffa.wfodm, "Too many authentication attempts.", true);
			}

			await SendFailureAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Allowed only between the gssapi-with-mic request and the context's completion.
		/// GetNextMessage updates gssapiComplete, and an empty output sends nothing back.
		/// </summary>
		async ValueTask<bool> ProcessGssapiTokenAsync(udsnb p0)
		{
			if (gssapi == null || gssapiComplete)
			{
				throw new SshException(true, ptffa.ubhlo, "Unexpected packet.");
			}

			byte[] input = p0.pnevs;
			byte[] output = gssapi.GetNextMessage(input, out gssapiComplete);
			if (output.Length != 0)
			{
				await session.fokhi(new udsnb(output)).ConfigureAwait(false);
			}

			return true;
		}

		/// <summary>
		/// Accepted only after the token exchange completes. The MIC is checked over pgawl, the
		/// byte 50, the user name, "ssh-connection" and "gssapi-with-mic". The finally block
		/// disposes the context on every outcome, so another try needs a new gssapi-with-mic
		/// request.
		/// </summary>
		async ValueTask<bool> ProcessGssapiMicAsync(xtvrs p0)
		{
			if ((object)gssapi == null || !gssapiComplete)
			{
				throw new SshException(true, ptffa.ubhlo, "Unexpected packet.");
			}

			wbiru writer = new wbiru(EncodingTools.UTF8);
			yixbu.wtohv(writer, session.pgawl, false);
			yixbu.tamar(writer, 50);
			yixbu.gifpp(writer, userName);
			yixbu.gifpp(writer, "ssh-connection");
			yixbu.gifpp(writer, "gssapi-with-mic");
			byte[] data = ((MemoryStream)writer).ToArray();
			bool verified = gssapi.VerifySignature(p0.qoipz, data);
			try
			{
				if (!verified)
				{
					await RegisterFailedAttemptAsync().ConfigureAwait(false);
					return true;
				}

				gstdl result = await user.gnzbi(gssapi.pleps()).ConfigureAwait(false);
				if (result == null)
				{
					session.zhlcf(LogLevel.Info, "Unable to authenticate '{0}' using GSS-API.", userName);
					await RegisterFailedAttemptAsync().ConfigureAwait(false);
					return true;
				}

				remainingMethods.Remove("gssapi-with-mic");
				if (result.sdyjj)
				{
					session.zhlcf(LogLevel.Info, "Partially authenticated '{0}'.", userName);
					await session.fokhi(new foczp(true, result.kccqp)).ConfigureAwait(false);
					return true;
				}

				authenticatedUser = result.ylgir;
				await session.fokhi(new sxqdi()).ConfigureAwait(false);
				return false;
			}
			finally
			{
				gssapi.Dispose();
				gssapi = null;
			}
		}

		/// <summary>
		/// A rejected answer discards the prompt and counts a failed attempt. An accepted answer
		/// with no final result from xfknq sends another round of prompts, as when a password
		/// passed but a code is still due.
		/// </summary>
		async ValueTask<bool> ProcessInfoResponseAsync(jkknf p0)
		{
			if (!await keyboardInteractive.dhuse(p0.aoitd).ConfigureAwait(false))
			{
				session.zhlcf(LogLevel.Info, "Response from '{0}' not accepted.", userName);
				keyboardInteractive.ckdzy();
				keyboardInteractive = null;
				await RegisterFailedAttemptAsync().ConfigureAwait(false);
				return true;
			}

			gstdl result = keyboardInteractive.xfknq();
			if (result == null)
			{
				await SendInfoRequestAsync().ConfigureAwait(false);
				return true;
			}

			remainingMethods.Remove("keyboard-interactive");
			if (result.sdyjj)
			{
				session.zhlcf(LogLevel.Info, "Partially authenticated '{0}'.", userName);
				await session.fokhi(new foczp(true, result.kccqp)).ConfigureAwait(false);
				return true;
			}

			authenticatedUser = result.ylgir;
			await session.fokhi(new sxqdi()).ConfigureAwait(false);
			return false;
		}

		async ValueTask SendInfoRequestAsync()
		{
			// Whatever the prompt reports through frlwt is passed as one cbwhu packet.
			keyboardInteractive.frlwt(out string name, out string instruction, out string[] prompts, out bool[] echoes);
			await session.fokhi(new cbwhu(name, instruction, prompts, echoes)).ConfigureAwait(false);
		}

		/// <summary>
		/// Disposes an unfinished GSS-API context before the base cleanup.
		/// </summary>
		protected override ValueTask mfquy()
		{
			gssapi?.Dispose();
			return base.mfquy();
		}

		/// <summary>
		/// Built-in keyboard-interactive exchange in two phases: one password prompt, then a code
		/// prompt if the password result offers a verifier. SetSecondFactor skips the password
		/// phase by starting with a held result and verifier.
		/// </summary>
		sealed class KeyboardInteractivePrompt : jxmxu
		{
			readonly vqvby user;
			readonly string serviceName;
			readonly string userName;
			bool promptSent;
			gstdl result;
			Func<string, Task<bool?>> verifier;
			IDictionary<string, object> options;

			public KeyboardInteractivePrompt(vqvby p0, string p1, string p2)
			{
				user = p0;
				serviceName = p1;
				userName = p2;
			}

			/// <summary>
			/// Code prompt texts come from options, with defaults when a value is missing or not a
			/// string. Echo is on only for the boolean true. Without a verifier, the password
			/// prompt with echo off is produced once, and later calls yield nulls.
			/// </summary>
			void jxmxu.frlwt(out string p0, out string p1, out string[] p2, out bool[] p3)
			{
				if (verifier != null)
				{
					p0 = GetOption("name") as string ?? "";
					p1 = GetOption("instruction") as string ?? "Verification code:";
					p2 = new string[1] { GetOption("prompt") as string ?? "Enter code:" };
					object echo = GetOption("echo");
					p3 = new bool[1] { echo is bool && (bool)echo };
				}
				else if (promptSent)
				{
					p0 = null;
					p1 = null;
					p2 = null;
					p3 = null;
				}
				else
				{
					promptSent = true;
					p0 = "";
					p1 = "";
					p2 = new string[1] { "Password: " };
					p3 = new bool[1];
				}
			}

			private object GetOption(string key)
			{
				object value;
				if (options == null || !options.TryGetValue(key, out value))
				{
					value = null;
				}

				return value;
			}

			/// <summary>
			/// The result is held back while a verifier is outstanding, which makes the caller ask
			/// again.
			/// </summary>
			gstdl jxmxu.xfknq()
			{
				if (verifier != null)
				{
					return null;
				}

				return result;
			}

			/// <summary>
			/// Each answer set must hold exactly one entry. A verifier returning true clears itself
			/// so xfknq releases the result. False clears the result and rejects. Null keeps the
			/// verifier and accepts, so the code prompt is repeated. In the password phase a second
			/// password after a result exists is rejected.
			/// </summary>
			async Task<bool> jxmxu.dhuse(string[] p0)
			{
				if (verifier != null)
				{
					if (p0.Length != 1)
					{
						return false;
					}

					string code = p0[0];
					bool? verified = await verifier(code).ConfigureAwait(false);
					if (verified.GetValueOrDefault())
					{
						verifier = null;
						return true;
					}

					if ((verified.GetValueOrDefault() == false) & verified.HasValue)
					{
						result = null;
						verifier = null;
						return false;
					}

					return true;
				}

				if (p0.Length != 1 || result != null)
				{
					return false;
				}

				string password = p0[0];
				result = await user.qovgf(password).ConfigureAwait(false);
				if (result != null)
				{
					result.ltujy(out verifier, out options);
				}

				return result != null;
			}

			/// <summary>
			/// Clears everything held, so nothing from a discarded prompt remains.
			/// </summary>
			void jxmxu.ckdzy()
			{
				result = null;
				verifier = null;
				options = null;
			}

			internal void SetSecondFactor(gstdl p0, Func<string, Task<bool?>> p1, IDictionary<string, object> p2)
			{
				result = p0;
				verifier = p1;
				options = p2;
			}
		}
	}
}
