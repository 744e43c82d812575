/*
 * Drives the client side of SSH user authentication as a state machine fed by incoming packets. HW
 * starts by requesting the ssh-userauth service. CW then reacts to each packet: the service accept
 * triggers a first request that names only the user and service. Each failure after that makes it
 * try the next untried method, in the order publickey, password, keyboard-interactive. Flags
 * record which methods were sent, and once nothing is left to try the failure becomes an exception
 * naming what was missing.
 */
using System;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Certificates;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Client-side user authentication.
	/// </summary>
	internal class BAC : ZAC
	{
		private readonly EWG _owner;
		private readonly string _userName;
		private readonly string _serviceName;
		private readonly RNC _cachedCredentials;
		private string _cachedPassword;
		private bool _serviceAccepted;
		private bool _requirePartialSuccess;
		private bool _publicKeySent;
		private bool _passwordSent;
		private bool _keyboardInteractiveFailed;
		private bool _keyboardInteractiveSent;

		public BAC(EWG engine, string serviceName, RNC cachedCredentials)
		{
			_owner = engine;
			_serviceName = serviceName;
			_cachedCredentials = cachedCredentials;
			// The user name is fixed for the whole exchange; every request and the signed data use
			// this value.
			_userName = _cachedCredentials._userName;
		}

		public override JNC QW()
		{
			return _owner.DG(_serviceName);
		}

		public override void HW()
		{
			// request the ssh-userauth service

			var request = new LWG("ssh-userauth");
			// Only the service request goes out here; authentication requests wait until CW sees
			// the server accept it.
			_owner.ZC(request);
		}

		public override bool CW(FWG packetType, ZZC packetData)
		{
			switch (packetType)
			{ 
				case FWG.XW:
					// Returns false without sending anything, unlike every other handled case,
					// which returns true.
					return false;

				case FWG.M: // SSH_MSG_SERVICE_ACCEPT
					// A second service accept is out of order and falls to the default case, which
					// throws.
					if (_serviceAccepted)
						goto default;

					// peer accepted the ssh-userauth service
					var service = new DWG(packetData);
					if (service._serviceName != "ssh-userauth")
						throw new ZWG(true, XWG.W, "Service not available.");

					_serviceAccepted = true;

					// This first request carries only the user and service names, so the server's
					// failure reply reveals which methods it will take.
					var request = new HUG(_userName, _serviceName);
					_owner.ZC(request);
					return true;

				case FWG.MW: // SSH_MSG_USERAUTH_INFO_REQUEST
					var failure = new XUG(packetData);
					// Zero prompts are answered with an empty response list. A single non-echoed
					// prompt containing "assword:" (such as "Password:") gets the password cached
					// by the password or keyboard-interactive step. Any other prompt layout ends
					// authentication.
					if (failure._names.Length == 0)
					{
						var accept = new JUG(new string[0]);
						_owner.ZC(accept);
					}
					else if (failure._names.Length == 1 &&
						failure._names[0].IndexOf("assword:") >= 0 && !failure._isPartialSuccess[0])
					{
						var response = new MUG(_cachedPassword);
						_owner.ZC(response);
					}
					else
					{
						throw new ZWG(true, XWG.T, "Authentication failed, unsupported keyboard-interactive structure.");
					}

					return true;

				case FWG.JW: // SSH_MSG_USERAUTH_BANNER
					var prompts = new QUG(packetData);
					_owner.LG(prompts._prompts);
					return true;

				default:
					// not known packet or received in this state => fail
					throw new ZWG(true, XWG.W, "Unexpected packet received.");

				case FWG.FW: // SSH_MSG_USERAUTH_FAILURE

					// A failure arriving after a keyboard-interactive request disables that
					// method, so the check further down skips it on later failures.
					if (_keyboardInteractiveSent)
					{
						// keyboard-interactive failed, don't try it again
						_keyboardInteractiveFailed = true;
					}

					var userauthFailure = new CUG(packetData);
					if (_requirePartialSuccess)
					{
						if (!userauthFailure._isPartialSuccess)
							throw new ZWG(true, XWG.R, "Authentication failed, invalid credentials.");
					}
					else
					{
						_requirePartialSuccess = false;
					}

					// Method names come from the current failure packet, so each retry only picks
					// a method the server lists right now.
					bool isPublicKeySupported = Array.IndexOf(userauthFailure._methodNames, "publickey") >= 0;
					bool isPasswordSupported = Array.IndexOf(userauthFailure._methodNames, "password") >= 0;
					bool isKeyboardInteractiveSupported = Array.IndexOf(userauthFailure._methodNames, "keyboard-interactive") >= 0;

					// try all supported methods eventually
					if (!_publicKeySent && isPublicKeySupported)
					{
						SshPrivateKey privateKey = _cachedCredentials.GetPrivateKey();
						// Without a private key this step is skipped and not marked as sent, and
						// the next method is tried.
						if (privateKey != null)
						{
							string publicKeyAlgorithm = privateKey.KeyAlgorithmId;
							byte[] publicKeyBlob = privateKey.GetPublicKey();
							var signatureData = new ZZC();
							// The signed data follows the SSH user authentication layout: session
							// identifier, then message number 50 (SSH_MSG_USERAUTH_REQUEST), user,
							// service, method, a true flag marking a signed request, algorithm and
							// public key blob.
							signatureData.XW(_owner._sessionIdentifier);

							signatureData.GW((byte)50);
							signatureData.GW(_userName);
							signatureData.GW(_serviceName);
							signatureData.GW("publickey");
							signatureData.GW(true);
							signatureData.GW(publicKeyAlgorithm);
							signatureData.XW(publicKeyBlob);

							byte[] signature = privateKey.CreateSignature(signatureData.O(), SignatureHashAlgorithm.SHA1);
							var authRequest = new HUG(this._userName, _serviceName, publicKeyAlgorithm, publicKeyBlob, signature);
							_owner.ZC(authRequest);
							_publicKeySent = true;
							return true;
						}
					}

					if (!_passwordSent && isPasswordSupported)
					{
						// The password is also kept in _cachedPassword; a null password skips this
						// method.
						_cachedPassword = _cachedCredentials.GetPassword();
						if (_cachedPassword != null)
						{
							var authRequest = new HUG(this._userName, _serviceName, _cachedPassword);
							_owner.ZC(authRequest);
							_passwordSent = true;
							return true;
						}
					}

					if (!_keyboardInteractiveFailed && isKeyboardInteractiveSupported)
					{
						// Keyboard-interactive sends no password yet; the fetched one waits in
						// _cachedPassword for the info request prompt.
						_cachedPassword = _cachedCredentials.GetPassword();
						if (_cachedPassword != null)
						{
							var authRequest = new HUG(this._userName, _serviceName, new string[0]);
							_owner.ZC(authRequest);
							_keyboardInteractiveSent = true;
							return true;
						}
					}

					// Reached only when no method is left to send; without partial success,
					// whatever was sent was rejected outright.
					if (!userauthFailure._isPartialSuccess && (_passwordSent || _publicKeySent))
						throw new ZWG(true, XWG.R, "Authentication failed, invalid credentials.");

					// With partial success the still-listed method decides the message. For
					// example, a password accepted with partial success, while publickey is still
					// listed but no private key was available, gives this error.
					if (_passwordSent && !_publicKeySent && isPublicKeySupported)
						throw new ZWG(true, XWG.R, "Authentication failed, public key authentication is required in addition to password.");

					if (_publicKeySent && !_passwordSent && isPasswordSupported)
						throw new ZWG(true, XWG.R, "Authentication failed, password authentication is required in addition to public key.");

					if (isPasswordSupported && !_passwordSent)
						throw new ZWG(true, XWG.R, "Authentication failed, password is required.");

					if (isPublicKeySupported && !_publicKeySent)
						throw new ZWG(true, XWG.R, "Authentication failed, public key is required.");
					
					// Reached when nothing listed could be tried, for example a server listing
					// only keyboard-interactive after that method failed with nothing else sent.
					throw new ZWG(true, XWG.R, "Authentication failed, none of the announced authentication methods is supported.");
			}
		}
	}
}
