/*
 * Runs the server side of SSH user authentication, answering client requests until one succeeds or
 * the allowed failed attempts run out. CW sends authentication requests to
 * ProcessAuthenticationRequest and info responses to ProcessInfoResponse. Both return false only
 * after sending the success packet, and true while authentication goes on. The AZC obtained from
 * the YAC lists the allowed methods and checks passwords, keys and keyboard-interactive answers.
 * It returns a WSC result, which QW hands to the owner. A change of user or service name reloads
 * the method list and drops any keyboard-interactive context, while the attempt counter and the
 * one-time banner carry over.
 */
using System;
using System.Net;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Certificates;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Server-side user authentication: waiting for authentication requests.
	/// </summary>
	internal class NAC : ZAC
	{
		/// <summary>
		/// Fallback keyboard-interactive context that asks once for a password and checks it with
		/// the AZC's M, the same call the password method uses.
		/// </summary>
		private class PasswordPromptAuthentication : UNC
		{
			private readonly AZC _auth;
			private readonly string _userName;
			private readonly string _serviceName;
			private readonly EndPoint _remoteEndPoint;
			private bool _challengeSent;
			private WSC _result;

			public PasswordPromptAuthentication(AZC auth, string serviceName, string userName, EndPoint remoteEndPoint)
			{
				this._auth = auth;
				this._serviceName = serviceName;
				this._userName = userName;
				this._remoteEndPoint = remoteEndPoint;
			}

			void UNC.O(out string U, out string W, out string[] C, out bool[] Q)
			{
				// After the first call every output is null, so the single password prompt is
				// issued only once per context.
				if (_challengeSent)
				{
					U = null;
					W = null;
					C = null;
					Q = null;
					return;
				}

				_challengeSent = true;

				U = "";
				W = "";
				C = new[] { "Password: " };
				Q = new[] { false };
			}

			WSC UNC.V()
			{
				return _result;
			}

			bool UNC.L(string[] responses)
			{
				// Exactly one answer is required, and once a result exists further answers are
				// refused.
				if (responses.Length != 1 || _result != null)
					return false;

				string password = responses[0];
				_result = _auth.M(_serviceName, _userName, _remoteEndPoint, password);

				// True only when the password checks out; a wrong password leaves _result null,
				// and the caller counts a failed attempt.
				return _result != null;
			}

			void UNC.D()
			{
				// Called when the client switches user or service, just before the context is
				// discarded.
				this._result = null;
			}
		}

		private readonly PWG _owner;
		private readonly AZC _svcAuth;
		private readonly SAC _endPointInfo;
		private string _userName;
		private string _serviceName;
		private string[] _methodNames;
		private WSC _authResult;
		private UNC _authentication;
		private int _authenticationAttempts;
		private bool _bannerSent;
		private string _banner;

		public NAC(PWG owner, YAC service, SAC endPointInfo)
		{
			this._owner = owner;
			_svcAuth = service.Q(owner);
			_endPointInfo = endPointInfo;
			// A non-positive limit from the owner is replaced by 32767 counted failures.
			_authenticationAttempts = owner.TG;
			if (_authenticationAttempts <= 0)
				_authenticationAttempts = 32767;
		}

		public void FW(string banner)
		{
			// Carriage returns are stripped, the text is trimmed and one newline is appended. For
			// example, "Welcome\r\n" becomes "Welcome\n", while null or whitespace-only text
			// disables the banner.
			if (banner != null)
				banner = banner.Replace("\r", "").Trim();

			if (string.IsNullOrEmpty(banner))
			{
				_banner = null;
				return;
			}

			this._banner = banner + "\n";
		}

		public override JNC QW()
		{
			return _owner.DG(_serviceName, _authResult);
		}

		public override string GW
		{
			get
			{
				// return user name
				return _userName;
			}
		}

		public override bool CW(FWG packetType, ZZC packetData)
		{
			switch (packetType)
			{
				case FWG.QW: // SSH_MSG_USERAUTH_REQUEST
					var request = new HUG(packetData);
					return ProcessAuthenticationRequest(request);

				case FWG.LW: // SSH_MSG_USERAUTH_INFO_RESPONSE
					// Info responses are valid only after a keyboard-interactive request has
					// created a context; otherwise they fall through to the protocol error.
					if (this._authentication != null)
					{
						var prompts = new JUG(packetData);
						return ProcessInfoResponse(prompts);
					}

					break;
			}

			// protocol sequence error
			throw new ZWG(true, XWG.W, "Unexpected packet.");
		}

		private bool ProcessAuthenticationRequest(HUG packet)
		{
			EndPoint remoteEndPoint = _owner.OC.J;

			// The first request normally takes this branch, since both fields start null, and that
			// loads the allowed method list.
			if (_serviceName != packet._serviceName ||
				_userName != packet._userName)
			{
				// client changed credentials -> start over
				_userName = packet._userName;
				_serviceName = packet._serviceName;

				// cancel previous context
				if (_authentication != null)
				{
					// Any keyboard-interactive context still in progress belonged to the old user,
					// so it is cancelled and later info responses are rejected until a new one
					// starts.
					_authentication.D();
					_authentication = null;
				}

				_owner.KC(Rebex.LogLevel.Info, "Starting authentication as '{0}' for '{1}'.", _userName, _serviceName);

				// get methods accepted for the authentication
				_methodNames = _svcAuth.L(_serviceName, _userName, remoteEndPoint);
			}

			// if the service isn't supported, fail session authentication
			if (!_svcAuth.Q(_serviceName, _userName))
				throw new ZWG(true, XWG.O, "Unsupported service.");

			// send banner if we haven't already
			if (!_bannerSent)
			{
				// The banner, if set, goes out once before the first reply of any kind, even if
				// that request then fails.
				if (_banner != null)
				{
					var bannerMessage = new QUG(_banner);
					this._owner.ZC(bannerMessage);
				}

				_bannerSent = true;
			}

			// if requested method is accepted, check credentials
			// otherwise treat as failure
			string methodName = packet._methodName;
			// A method the AZC did not list becomes "", which the default case answers with a
			// failure that uses no attempt; a null method name, by contrast, counts as an attempt.
			if (methodName != null && Array.IndexOf(this._methodNames, methodName) < 0)
				methodName = "";

			if (methodName == null)
			{
				DoAuthenticationFailed_IfNoAttemptsLeft();
				return true;
			}

			switch (methodName)
			{
				case "password":
					// authenticate by password
					string password = packet._password;

					string newPassword = packet._newPassword;
					// A password change is applied only if V agrees; the new password is then the
					// one checked for login.
					if (newPassword != null)
					{
						if (!_svcAuth.V(_userName, remoteEndPoint, password, newPassword))
						{
							DoAuthenticationFailed_IfNoAttemptsLeft();
							return true;
						}

						_owner.KC(Rebex.LogLevel.Info, "Password changed for '{0}'.", _userName);
						password = newPassword;
					}

					_authResult = _svcAuth.M(_serviceName, _userName, remoteEndPoint, password);
					if (_authResult == null)
					{
						_owner.KC(Rebex.LogLevel.Info, "Invalid password for '{0}'.", _userName);
						DoAuthenticationFailed_IfNoAttemptsLeft();
						return true;
					}

					// authentication with password -> ok
					_owner.ZC(new GUG());

					// Success returns false, after the success packet; failures and continuations
					// return true.
					return false;

				case "keyboard-interactive":
					// Each keyboard-interactive request starts a fresh context and immediately
					// sends its first challenge; this step uses no attempt.
					this._authentication = _svcAuth.O(_serviceName, _userName, remoteEndPoint);
					if (this._authentication == null)
					{
						// fall back to a simple password prompt
						this._authentication = new PasswordPromptAuthentication(_svcAuth, _serviceName, _userName, remoteEndPoint);
					}

					CheckCompletion();
					return true;

				case "publickey":
					bool isPublicKeyAlgorithmKnown;
					// Only ssh-rsa and ssh-dss are handled; any other algorithm gets a plain
					// failure without using an attempt.
					switch (packet._keyAlgorithmName)
					{
						case "ssh-rsa":
						case "ssh-dss":
							isPublicKeyAlgorithmKnown = true;
							break;

						default:
							isPublicKeyAlgorithmKnown = false;
							break;
					}

					if (!isPublicKeyAlgorithmKnown)
						goto default;

					var data = packet._publicKeyBlob;
					var pubkey = new SshPublicKey(data);
					// The algorithm named in the request must match the one inside the key blob,
					// or the session ends.
					if (pubkey.KeyAlgorithmId != packet._keyAlgorithmName)
						throw new ZWG(true, XWG.W, "Unexpected key algorithm.");

					byte[] signature = packet._signature;
					// A rejected key costs an attempt only when the request is signed; an unsigned
					// probe with an unknown key just gets a failure reply.
					if (!_svcAuth.J(_serviceName, _userName, remoteEndPoint, pubkey))
					{
						if (signature != null)
						{
							DoAuthenticationFailed_IfNoAttemptsLeft();
							return true;
						}

						goto default;
					}

					// An unsigned request with an acceptable key is a probe; the FUG reply invites
					// the client to send the signed version.
					if (signature == null)
					{
						// public key probe, "USERAUTH_PK_OK"
						_owner.ZC(new FUG(packet._keyAlgorithmName, data));
						return true;
					}

					// These bytes must match what the client signed, including message number 50
					// and the true flag; any difference fails verification.
					var verifyData = new ZZC();
					verifyData.XW(_owner._sessionIdentifier);

					verifyData.GW((byte)50);
					verifyData.GW(_userName);               // ssh-authentication-username
					verifyData.GW(_serviceName);            // ssh-authentication-servicename
					verifyData.GW(packet._methodName);      // authentication method name
					verifyData.GW(true);
					verifyData.GW(packet._keyAlgorithmName);// keyAlgorithmName
					verifyData.XW(data);                    // publicKeyData blob

					var dataToSign = verifyData.O();
					if (!pubkey.VerifySignature(dataToSign, signature, SignatureHashAlgorithm.SHA1))
					{
						_owner.KC(Rebex.LogLevel.Info, "Invalid signature of '{0}'.", _userName);
						DoAuthenticationFailed_IfNoAttemptsLeft();
						return true;
					}

					// A valid signature only proves the client holds the key; the AZC still
					// decides whether this key logs the user in.
					_authResult = _svcAuth.M(_serviceName, _userName, remoteEndPoint, pubkey);
					if (_authResult == null)
					{
						_owner.KC(Rebex.LogLevel.Info, "Unable to authenticate '{0}' using a private key.", _userName);
						DoAuthenticationFailed_IfNoAttemptsLeft();
						return true;
					}

					_owner.ZC(new GUG());
					return false;

				case "none":
					// The none method succeeds only if the AZC grants access without credentials;
					// otherwise it fails without using an attempt.
					_authResult = _svcAuth.M(_serviceName, _userName, remoteEndPoint);
					if (_authResult != null)
					{
						_owner.ZC(new GUG());
						return false;
					}

					goto default;

				default:
					// fail this method
					DoAuthenticationFailed();
					return true;
			}
		}

		private void DoAuthenticationFailed()
		{
			// Partial success is never reported; the reply lists every method allowed for the
			// current user and service.
			_owner.ZC(new CUG(/* is partial: */ false, _methodNames));
		}

		private void DoAuthenticationFailed_IfNoAttemptsLeft()
		{
			// Despite the name, a failure reply is sent whenever attempts remain. For example,
			// with a limit of 3 the first two counted failures send replies and the third ends the
			// session.
			this._authenticationAttempts--;

			if (this._authenticationAttempts <= 0)
				throw new ZWG(true, XWG.T, "Authentication canceled.");

			DoAuthenticationFailed();
		}

		private bool ProcessInfoResponse(JUG response)
		{
			// A rejected answer counts as a failed attempt.
			if (!this._authentication.L(response._responses))
			{
				_owner.KC(Rebex.LogLevel.Info, "Response from '{0}' not accepted.", _userName);
				DoAuthenticationFailed_IfNoAttemptsLeft();
				return true;
			}

			// response accepted
			_authResult = _authentication.V();
			// An accepted answer with no result yet means the context wants another round, so its
			// next challenge is sent.
			if (_authResult == null)
			{
				// not yet, send new challenge
				CheckCompletion();
				return true;
			}

			// authentication successful
			_owner.ZC(new GUG());

			return false;
		}

		private void CheckCompletion()
		{
			string name, instruction;
			string[] prompts;
			bool[] echo;
			// The context supplies the name, instruction, prompts and echo flags, which go out as
			// an info request.
			_authentication.O(out name, out instruction, out prompts, out echo);
			var challenge = new XUG(name, instruction, prompts, echo);
			this._owner.ZC(challenge);
		}
	}
}
