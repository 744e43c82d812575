/*
 * Runs the server side of SSH user authentication, answering each USERAUTH_REQUEST with a banner
 * (once), a failure listing the methods allowed for the user, a public-key-OK reply,
 * keyboard-interactive prompts or a success message. A ServerAuthenticator obtained at
 * construction decides which methods are offered and whether credentials pass. Its
 * AuthenticationResult is kept and handed to CreateServiceDispatcher by Next. Keyboard-interactive
 * exchanges keep an IKeyboardInteractiveState between the request and the following INFO_RESPONSE
 * packets, falling back to a nested one-prompt password service when the authenticator supplies
 * none. Rejected credentials count down an attempt budget, and when it runs out the connection is
 * dropped.
 */
using System;
using System.Net;
using Rebex;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	class AuthenticationMethodDispatcherKeyboardInteractive : AuthenticationMethodDispatcher
	{
		private readonly ServerDispatcher _context;
		private readonly ServerAuthenticator _authenticator;
		private readonly SspiAuthenticationHolder _authenticationHolder;
		private string _username;
		private string _serviceName;
		private string[] _originalMethods;
		private AuthenticationResult _result;
		/// <summary>
		/// Current keyboard-interactive conversation; while it is null, an incoming INFO_RESPONSE
		/// is treated as an unexpected packet.
		/// </summary>
		private IKeyboardInteractiveState _state;
		private int _userCountDown;
		private bool _bannerSent;
		private string _bannerMessage;

		public AuthenticationMethodDispatcherKeyboardInteractive(ServerDispatcher context, ServerAuthenticationInfo server,
			SspiAuthenticationHolder authenticationHolder)
		{
			_context = context;
			_authenticator = server.GetAuthenticator(context);
			_authenticationHolder = authenticationHolder;  
			// A non-positive MaxAuthenticationAttempts gives a budget of 32767. With a limit of 3,
			// Invalid sends failure replies for the first two rejections and disconnects on the
			// third.
			_userCountDown = context.MaxAuthenticationAttempts;
			if (_userCountDown <= 0)
				_userCountDown = 32767;
		}

		/// <summary>
		/// Normalizes the pre-authentication banner: carriage returns are removed, whitespace is
		/// trimmed and one LF is appended, so 'Hi' followed by CRLF becomes 'Hi' plus a single LF.
		/// Null, empty or whitespace-only text disables the banner.
		/// </summary>
		public void SetBanner(string banner)
		{
			if (banner != null)
				banner = banner.Replace("\r", "").Trim();

			if (string.IsNullOrEmpty(banner))
			{
				_bannerMessage = null;
				return;
			}

			_bannerMessage = banner + "\n";
		}

		/// <summary>
		/// _result is whatever the successful method stored, so this is meaningful only after a
		/// success reply was sent.
		/// </summary>
		public override ServiceDispatcher Next()
		{
			return _context.CreateServiceDispatcher(_serviceName, _result);
		}

		public override string UserName
		{
			get { return _username; }
		}

		/// <summary>
		/// Returns true while authentication is still in progress, and false only right after
		/// USERAUTH_SUCCESS has been sent. Any other packet, or an info response outside a
		/// keyboard-interactive exchange, disconnects with a protocol error.
		/// </summary>
		public override bool HandleMessage(SshMessage message, BinaryBuffer reader)
		{
			switch (message)
			{
				case SshMessage.USERAUTH_REQUEST:
					{
						var request = new SshMsgUserAuthRequest(reader);
						return HandleRequest(request);
					}
				case SshMessage.USERAUTH_INFO_RESPONSE:
					{
						if (_state != null)
						{
							var response = new SshMsgUserAuthInfoResponse(reader);
							return HandleInfoResponse(response);
						}
						break;
					}
			}

			throw new SshException(true, DisconnectReason.ProtocolError, "Unexpected packet.");
		}

		private bool HandleRequest(SshMsgUserAuthRequest request)
		{
			var currentEndPoint = _context.WatchedSocket.RemoteEndPoint;
			// A change of user or service starts over: any open keyboard-interactive state is
			// restarted and dropped, and the allowed method list is fetched again for the new pair
			// and the client's address.
			if (_username != request.UserName || _serviceName != request.ServiceName)
			{
				_username = request.UserName;
				_serviceName = request.ServiceName;

				if (_state != null)
				{
					_state.Restart();
					_state = null;
				}

				_context.Log(LogLevel.Info, "Starting authentication as '{0}' for '{1}'.", new object[] { _username, _serviceName });
				_originalMethods = _authenticator.GetMethods(_serviceName, _username, currentEndPoint);
			}

			// Checked on every request, not only when the user or service changes.
			if (!_authenticator.IsServiceSupported(_serviceName, _username))
			{
				throw new SshException(true, DisconnectReason.ServiceNotAvailable, "Unsupported service.");
			}

			// The banner goes out at most once per dispatcher, before the reply to the first
			// request.
			if (!_bannerSent)
			{
				if (_bannerMessage != null)
				{
					var banner = new SshMsgUserAuthBanner(_bannerMessage);
					_context.SendMessage(banner);
				}

				_bannerSent = true;
			}

			var method = request.MethodName;

			// A method outside _originalMethods becomes an empty string, so it reaches the default
			// branch and gets a plain failure that does not use up an attempt.
			if (method != null)
			{
				// ignore methods which are not supported for this user and service
				if (Array.IndexOf(_originalMethods, method) < 0) method = "";
			}

			// A null method counts as a failed attempt. Each named case either answers with a
			// further message and returns true, or sends success and returns false.
			switch (method)
			{
				case null:
					// missing method means wrong credentials
					Invalid();
					return true;

				case "password":
					return AuthenticatePassword(request, currentEndPoint);

				case "keyboard-interactive":
					{
						// A null state from the authenticator selects the nested
						// single-password-prompt service; either way, the first prompts are sent
						// immediately.
						_state = _authenticator.BeginKeyboardInteractive(_serviceName, _username, currentEndPoint);

						if (_state == null)
						{
							_state = new KeyboardInteractiveService(_authenticator, _serviceName, _username, currentEndPoint);
						}

						// begin authentication
						ContinueAuthentication();

						return true;
					}

				case "publickey":
					return AuthenticatePublicKey(request, currentEndPoint);

				case "none":
					{
						// The authenticator may accept the user without credentials. A null result
						// only sends the failure list and does not count as an attempt.
						_result = _authenticator.Authenticate(_serviceName, _username, currentEndPoint);
						if (_result == null)
						{
							Exit();
							return true;
						}

						_context.SendMessage(new SshMsgUserAuthSuccess());
						return false;
					}

				default:
					// unsupported method means bad request
					Exit();
					return true;
			}
		}

		/// <summary>
		/// If the request carries a new password, the change must be allowed first, or it counts as
		/// a failed attempt. The new password is then the one authenticated.
		/// </summary>
		private bool AuthenticatePassword(SshMsgUserAuthRequest request, EndPoint currentEndPoint)
		{
			var originalPassword = request.Password;
			if (request.NewPassword != null)
			{
				var newPassword = request.NewPassword;
				if (!_authenticator.CanChangePassword(_username, currentEndPoint, originalPassword, newPassword))
				{
					Invalid();
					return true;
				}

				_context.Log(LogLevel.Info, "Password changed for '{0}'.", new object[] { _username });
				originalPassword = newPassword;
			}

			_result = _authenticator.Authenticate(_serviceName, _username, currentEndPoint, originalPassword);

			if (_result == null)
			{
				_context.Log(LogLevel.Info, "Invalid password for '{0}'.", new object[] { _username });
				Invalid();
				return true;
			}

			_context.SendMessage(new SshMsgUserAuthSuccess());
			return false;
		}

		private bool AuthenticatePublicKey(SshMsgUserAuthRequest request, EndPoint currentEndPoint)
		{
			// SHA-256 is the default digest. ssh-rsa and ssh-dss switch to SHA-1, and the larger
			// ECDSA curves to SHA-384 and SHA-512. Algorithms not listed, or not supported by the
			// platform, get a plain failure reply.
			SignatureHashAlgorithm hashAlgorithm = SignatureHashAlgorithm.SHA256;
			bool isAlgorithmSupported;

			switch (request.PublicKeyAlgorithm)
			{
				case "ssh-rsa":
				case "ssh-dss":
					hashAlgorithm = SignatureHashAlgorithm.SHA1;
					isAlgorithmSupported = true;
					break;
				case "ssh-ed25519":
					isAlgorithmSupported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.6.1.4.1.11591.15.1", 0);
					break;
				case "ecdsa-sha2-nistp256":
					isAlgorithmSupported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0);
					break;
				case "ecdsa-sha2-nistp384":
					hashAlgorithm = SignatureHashAlgorithm.SHA384;
					isAlgorithmSupported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0);
					break;
				case "ecdsa-sha2-nistp521":
					hashAlgorithm = SignatureHashAlgorithm.SHA512;
					isAlgorithmSupported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0);
					break;
				default:
					isAlgorithmSupported = false;
					break;
			}

			if (!isAlgorithmSupported)
			{
				Exit();
				return true;
			}

			var blob = request.PublicKeyBlob;

			var key = new SshPublicKey(blob);

			// The algorithm inside the key blob must equal the name the client sent; a mismatch
			// disconnects instead of failing the attempt.
			if (key.KeyAlgorithmId != request.PublicKeyAlgorithm)
			{
				throw new SshException(true, DisconnectReason.ProtocolError, "Unexpected key algorithm.");
			}

			var signature = request.Signature;

			// An unacceptable key counts as a failed attempt only when a signature was sent; a
			// signature-less query gets a plain failure.
			if (!_authenticator.CanAuthenticate(_serviceName, _username, currentEndPoint, key))
			{
				if (signature != null)
				{
					Invalid();
					return true;
				}

				Exit();
				return true;
			}

			if (signature == null)
			{
				// signature not included, the client only asks whether the key is acceptable
				_context.SendMessage(new SshMsgUserAuthPublicKeyOK(request.PublicKeyAlgorithm, blob));
				return true;
			}

			// Rebuilds the data the client signed: session identifier, the byte 50, user, service,
			// method name, true, algorithm and key blob, in this exact order. The client
			// dispatcher signs the same sequence, so any change here breaks verification.
			var tbs = new BinaryBuffer();
			tbs.WriteBlob(_context.SessionIdentifier);
			tbs.Write((byte)50);
			tbs.Write(_username);
			tbs.Write(_serviceName);
			tbs.Write(request.MethodName);
			tbs.Write(true);
			tbs.Write(request.PublicKeyAlgorithm);
			tbs.WriteBlob(blob);
			var tbsBlock = tbs.ToArray();

			var result = key.VerifySignature(tbsBlock, signature, hashAlgorithm);

			if (!result)
			{
				_context.Log(LogLevel.Info, "Invalid signature of '{0}'.", new object[] { _username });
				Invalid();
				return true;
			}

			// A valid signature proves possession of the key; the authenticator still decides
			// whether to grant access.
			_result = _authenticator.Authenticate(_serviceName, _username, currentEndPoint, key);
			if (_result == null)
			{
				_context.Log(LogLevel.Info, "Unable to authenticate '{0}' using a private key.", new object[] { _username });
				Invalid();
				return true;
			}

			_context.SendMessage(new SshMsgUserAuthSuccess());
			return false;
		}

		/// <summary>
		/// Failure reply with partial success off and the full allowed method list; it leaves the
		/// attempt budget unchanged.
		/// </summary>
		private void Exit()
		{
			_context.SendMessage(new SshMsgUserAuthFailure(false, _originalMethods));
		}

		/// <summary>
		/// Counts one rejected credential. When the budget reaches zero, the connection is dropped
		/// instead of sending the failure reply.
		/// </summary>
		private void Invalid()
		{
			_userCountDown--;
			if (_userCountDown <= 0)
				throw new SshException(true, DisconnectReason.AuthCancelledByUser, "Authentication canceled.");

			Exit();
		}

		/// <summary>
		/// A false from ProcessResponses counts as a failed attempt. A true answer with a null
		/// result means the state wants another round of prompts; otherwise the exchange succeeds.
		/// </summary>
		private bool HandleInfoResponse(SshMsgUserAuthInfoResponse response)
		{
			if (!_state.ProcessResponses(response.Responses))
			{
				_context.Log(LogLevel.Info, "Response from '{0}' not accepted.", new object[] { _username });
				Invalid();
				return true;
			}

			_result = _state.GetResult();

			if (_result == null)
			{
				// continue authentication requests
				ContinueAuthentication();
				return true;
			}

			// successfully authenticated
			_context.SendMessage(new SshMsgUserAuthSuccess());
			return false;
		}

		private void ContinueAuthentication()
		{
			string instruction, language;
			string[] prompts;
			bool[] prompEchoes;

			_state.GetPrompts(out instruction, out language, out prompts, out prompEchoes);
			_context.SendMessage(new SshMsgUserAuthInfoRequest(instruction, language, prompts, prompEchoes));
		}

		/// <summary>
		/// Fallback keyboard-interactive state: it offers one hidden 'Password: ' prompt and checks
		/// the single answer through the authenticator's password overload.
		/// </summary>
		private class KeyboardInteractiveService : IKeyboardInteractiveState
		{
			private readonly ServerAuthenticator _authenticationService;
			private readonly string _serviceName;
			private readonly string _username;
			private readonly EndPoint _endPoint;
			private bool _exhausted;
			private AuthenticationResult _authenticationResult;

			public KeyboardInteractiveService(ServerAuthenticator authenticationService, string serviceName,
				string username, EndPoint endPoint)
			{
				this._authenticationService = authenticationService;
				this._serviceName = serviceName;
				this._username = username;
				this._endPoint = endPoint;
			}

			void IKeyboardInteractiveState.GetPrompts(out string instruction, out string language, out string[] prompts,
				out bool[] promptEchoes)
			{
				// Prompts are produced only on the first call; later calls yield all nulls.
				if (_exhausted)
				{
					instruction = null;
					language = null;
					prompts = null;
					promptEchoes = null;
					return;
				}

				_exhausted = true;
				instruction = "";
				language = "";
				prompts = new[] { "Password: " };
				promptEchoes = new bool[1] { false };
			}

			AuthenticationResult IKeyboardInteractiveState.GetResult()
			{
				return _authenticationResult;
			}

			bool IKeyboardInteractiveState.ProcessResponses(string[] results)
			{
				// Rejects anything but exactly one answer, and any answer that arrives after a
				// result is already held.
				if (results.Length != 1 || _authenticationResult != null)
					return false;

				var password = results[0];
				_authenticationResult = _authenticationService.Authenticate(_serviceName, _username, _endPoint, password);

				return _authenticationResult != null;
			}

			/// <summary>
			/// Clears only the result; the flag that stops a second prompt stays set.
			/// </summary>
			void IKeyboardInteractiveState.Restart()
			{
				_authenticationResult = null;
			}
		}
	}
}
