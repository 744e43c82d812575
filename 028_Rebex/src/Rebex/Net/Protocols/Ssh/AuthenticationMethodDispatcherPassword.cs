/*
 * Drives the client side of SSH user authentication. Start requests the ssh-userauth service, and
 * its acceptance triggers an initial request carrying only the user and service. Each
 * USERAUTH_FAILURE after that picks the next method from the server's list in a fixed order:
 * public key, password, then keyboard-interactive, each tried at most once with data from
 * ClientCredentials. Keyboard-interactive prompts are answered with the password fetched for that
 * method. When no untried method is usable, the failure becomes a disconnecting SshException that
 * names what is missing.
 */
using System;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	class AuthenticationMethodDispatcherPassword : AuthenticationMethodDispatcher
	{
		private readonly ClientDispatcher _context;
		private readonly string _username;
		private readonly string _serviceName;
		private readonly ClientCredentials _credentials;
		/// <summary>
		/// Fetched when password or keyboard-interactive is chosen, and reused to answer a
		/// keyboard-interactive password prompt.
		/// </summary>
		private string _password;
		private bool _serviceAcceptReceived;
		private bool _publicKeyTried;
		private bool _passwordTried;
		private bool _keyboardInteractiveTried;
		/// <summary>
		/// Set when a keyboard-interactive request is sent; the next failure then marks that method
		/// as tried, so it is attempted only once.
		/// </summary>
		private bool _keyboardInteractiveStarted;

		public AuthenticationMethodDispatcherPassword(ClientDispatcher context, string serviceName,
			ClientCredentials credentials)
		{
			this._context = context;
			this._serviceName = serviceName;
			this._credentials = credentials;
			this._username = _credentials.UserName;
		}

		public override ServiceDispatcher Next()
		{
			return _context.CreateServiceDispatcher(_serviceName);
		}

		public override void Start()
		{
			var request = new SshMsgServiceRequest("ssh-userauth");
			_context.SendMessage(request);
		}

		/// <summary>
		/// Returns true while the exchange continues and false on USERAUTH_SUCCESS. Unhandled
		/// packets, including a second SERVICE_ACCEPT, disconnect with a protocol error.
		/// </summary>
		public override bool HandleMessage(SshMessage message, BinaryBuffer reader)
		{
			switch (message)
			{
				case SshMessage.SERVICE_ACCEPT:
					if (!_serviceAcceptReceived)
					{
						var sub = new SshMsgServiceAccept(reader);
						if (sub.ServiceName != "ssh-userauth")
							throw new SshException(true, DisconnectReason.ProtocolError, "Service not available.");

						_serviceAcceptReceived = true;
						var auth = new SshMsgUserAuthRequest(_username, _serviceName);
						_context.SendMessage(auth);
						return true;
					}
					break;
				case SshMessage.USERAUTH_SUCCESS:
					return false;
				case SshMessage.USERAUTH_INFO_REQUEST:
					{
						var info = new SshMsgUserAuthInfoRequest(reader);
						SshMsgUserAuthInfoResponse response;

						// Zero prompts get an empty answer list. One non-echoed prompt containing
						// 'assword:' (matching both 'Password:' and 'password:') gets the
						// password. Any other prompt layout disconnects.
						if (info.Prompts.Length == 0)
						{
							response = new SshMsgUserAuthInfoResponse(new string[0]);
						}
						else if (info.Prompts.Length == 1 && info.Prompts[0].IndexOf("assword:") >= 0 && !info.PromptEchoes[0])
						{
							// only a single hidden password prompt is answered
							response = new SshMsgUserAuthPasswordResponse(_password);
						}
						else
						{
							throw new SshException(true, DisconnectReason.AuthCancelledByUser, "Authentication failed, unsupported keyboard-interactive structure.");
						}

						_context.SendMessage(response);
						return true;
					}
				case SshMessage.USERAUTH_BANNER:
					{
						var banner = new SshMsgUserAuthBanner(reader);
						_context.ShowBanner(banner.Message);
						return true;
					}
				case SshMessage.USERAUTH_FAILURE:
					{
						// keyboard-interactive attempt has failed
						if (_keyboardInteractiveStarted)
						{
							_keyboardInteractiveTried = true;
						}

						var sub = new SshMsgUserAuthFailure(reader);

						var publicKeyAllowed = Array.IndexOf(sub.MethodNames, "publickey") >= 0;
						var passwordAllowed = Array.IndexOf(sub.MethodNames, "password") >= 0;
						var keyboardAllowed = Array.IndexOf(sub.MethodNames, "keyboard-interactive") >= 0;

						// attempt to authenticate using public key
						if (!_publicKeyTried && publicKeyAllowed)
						{
							// A missing key falls through to password without marking public key
							// as tried.
							var privateKey = _credentials.GetPrivateKey();
							if (privateKey != null)
							{
								var publicKeyAlg = ((SshPublicKey)privateKey).KeyAlgorithmId;
								var publicKey = ((SshPublicKey)privateKey).GetPublicKey();

								// Signed data is the session identifier, the byte 50, user,
								// service, 'publickey', true, algorithm and public key blob, in
								// the same order the server dispatcher rebuilds for verification.
								var tbsPacket = new BinaryBuffer();
								tbsPacket.WriteBlob(_context.SessionIdentifier);
								tbsPacket.Write((byte)50);
								tbsPacket.Write(_username);
								tbsPacket.Write(_serviceName);
								tbsPacket.Write("publickey");
								tbsPacket.Write(true);
								tbsPacket.Write(publicKeyAlg);
								tbsPacket.WriteBlob(publicKey);

								var signature = privateKey.Sign(
									tbsPacket.ToArray(), publicKeyAlg, false);

								var auth = new SshMsgUserAuthRequest(_username, _serviceName,
									publicKeyAlg, publicKey, signature);

								_context.SendMessage(auth);

								_publicKeyTried = true;
								return true;
							}
						}

						// Sent only if the credentials supply a password; null moves on to
						// keyboard-interactive.
						if (!_passwordTried && passwordAllowed)
						{
							_password = _credentials.GetPassword();
							if (_password != null)
							{
								var auth = new SshMsgUserAuthRequest(_username, _serviceName, _password);

								_context.SendMessage(auth);
								_passwordTried = true;

								return true;
							}
						}

						if (!_keyboardInteractiveTried && keyboardAllowed)
						{
							_password = _credentials.GetPassword();
							if (_password != null)
							{
								// Keyboard-interactive request with an empty string array; the
								// server's prompts then arrive as USERAUTH_INFO_REQUEST packets.
								var auth = new SshMsgUserAuthRequest(_username, _serviceName, new string[0]);
								_context.SendMessage(auth);

								_keyboardInteractiveStarted = true;
								return true;
							}
						}

						// A failure without partial success rejects the credentials last sent.
						if (!sub.PartialSuccess && (_passwordTried || _publicKeyTried))
							throw new SshException(true, DisconnectReason.NoMoreAuthMethodsAvailable, "Authentication failed, invalid credentials.");

						// These checks run when partial success was reported or nothing was sent
						// yet. Example: a password accepted with partial success while publickey
						// is listed but no key is available throws the public-key-required
						// message. A server that lists only password, with credentials lacking
						// one, throws "password is required".
						if (_passwordTried && !_publicKeyTried && publicKeyAllowed)
							throw new SshException(true, DisconnectReason.NoMoreAuthMethodsAvailable, "Authentication failed, public key authentication is required in addition to password.");

						if (_publicKeyTried && !_passwordTried && passwordAllowed)
							throw new SshException(true, DisconnectReason.NoMoreAuthMethodsAvailable, "Authentication failed, password authentication is required in addition to public key.");

						if (passwordAllowed && !_passwordTried)
							throw new SshException(true, DisconnectReason.NoMoreAuthMethodsAvailable, "Authentication failed, password is required.");

						if (publicKeyAllowed && !_publicKeyTried)
							throw new SshException(true, DisconnectReason.NoMoreAuthMethodsAvailable, "Authentication failed, public key is required.");

						throw new SshException(true, DisconnectReason.NoMoreAuthMethodsAvailable, "Authentication failed, none of the announced authentication methods is supported.");
					}
			}

			throw new SshException(true, DisconnectReason.ProtocolError, "Unexpected packet received.");
		}
	}
}
