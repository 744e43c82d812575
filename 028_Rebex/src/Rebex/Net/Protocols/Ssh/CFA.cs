/*
 * Runs the user authentication exchange of an SSH session, with AEA as the client side and SEA as
 * the server side, both built on DEA. The caller hands each incoming packet type and reader to SD
 * and keeps reading while it returns true. Once it returns false, the caller reads RD and VD.
 * AEA.MD starts the client exchange. After the service is accepted, AEA offers publickey, then
 * password, then keyboard-interactive, each at most once, choosing from the method list in each
 * failure packet. SEA checks every request against the method list the authenticator gave for the
 * current user and service. It counts failed attempts and returns false once a user has been
 * obtained.
 */
using System; using System.Collections.Generic; using System.IO; using System.Net;
using System.Runtime.Versioning;
using System.Security;

using Rebex.IO;
using Rebex.Networking;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Base for one side of the exchange. MD and VD have defaults that do nothing and return null,
	/// so a subclass overrides only what its side needs.
	/// </summary>
	internal abstract class DEA
	{
		/// <summary>
		/// Processes a packet.
		/// </summary>
		/// <param name="packetType">Type of the packet.</param>
		/// <param name="reader">Data reader with the packet content.</param>
		/// <returns>
		/// true if another packet is expected;
		/// false when the authentication has finished.
		/// </returns>
		public abstract bool SD(YDM packetType, PX reader);

		public abstract YEA RD();

		protected DEA()
		{
		}

		public virtual void MD()
		{
		}

		public virtual string VD
		{
			get{return null;}
		}
	}
	internal class FEA
	{
		private FEA(string name, string value) { }
	}
	internal class AEA : DEA
	{
		private readonly DFM session;
		private readonly string userName;
		private readonly string serviceName;
		private readonly NEA credentials;

		// state
		private string password;
		/// <summary>
		/// Guards against a second service accept, which would otherwise start a second round of
		/// authentication requests.
		/// </summary>
		private bool serviceAccepted;
		private bool strictFailure;
		private bool publicKeySent; // publickey issued
		private bool passwordSent; // password issued
		private bool keyboardInteractiveDone; // keyboard-interactive blank response sent before
		private bool keyboardInteractiveSent;	// keyboard-interactive response sent

		public AEA(DFM session, string serviceName, NEA credentials)
		{
			this.session = session;
			this.serviceName = serviceName;
			this.credentials = credentials;
			// The user name is read once here and used unchanged in every request and in the
			// signed data.
			this.userName = credentials.I;
		}

		public override YEA RD()
		{
			return session.BM(this.serviceName);
		}

		/// <summary>
		/// Must run before the first SD call, because ProcessServiceAccept expects a reply that
		/// names ssh-userauth and only then sends the first authentication request.
		/// </summary>
		public override void MD()
		{
			// request the ssh-userauth service
#pragma warning disable 612, 618
			ServiceRequestPacket request = new ServiceRequestPacket("ssh-userauth");
#pragma warning restore 612, 618
			session.TA(request);
		}

		public override bool SD(YDM packetType, PX reader)
		{
			switch (packetType)
			{
                // Any packet type not listed here falls through to the exception below, and a
                // YDM.LD packet ends the exchange at once.
                case YDM.R: return ProcessServiceAccept(reader);
                case YDM.BD: return ProcessFailure(reader);
                case YDM.LD: return false;
                case YDM.GD: return ProcessBanner(reader);
                case YDM.KD: return ProcessInfoRequest(reader);
			}
			throw new AFM(true, ODM.D, "Unexpected packet received.");
		}

		private bool ProcessServiceAccept(PX reader)
		{
			if (this.serviceAccepted) throw new AFM(true, ODM.D, "Unexpected packet received.");
			QDM request = new QDM(reader);
			if (request.RA != "ssh-userauth")
				throw new AFM(true, ODM.D, "Service not available.");
			// The first request is built from just the user and service names. The methods listed
			// in the server's failure reply then steer ProcessFailure.
			this.serviceAccepted = true;

			// build the request
#pragma warning disable 612, 618
			UIM packet = new UIM(this.userName, serviceName);
#pragma warning restore 612, 618

			// transmit it
			this.session.TA(packet);
			return true;
		}

		private bool ProcessBanner(PX reader)
		{
			LIM banner = new LIM(reader);
			this.session.XM(banner.TA);
			return true;
		}

		private bool ProcessInfoRequest(PX reader)
		{
			KIM request = new KIM(reader);
			YIM response;
			// An info request with no prompts gets an answer with no entries. Only a single prompt
			// containing "assword:" whose NA flag is false is answered, using the stored password.
			// For example, {"Password: "} is answered, while two prompts or one reading "PIN:"
			// reach the exception below.
			if (request.QA.Length == 0)
			{
				response = new YIM(new string[0]);
			}
			else if (request.QA.Length == 1 && request.QA[0].IndexOf("assword:") >= 0 && !request.NA[0])
			{
				// The password field is filled when the password or keyboard-interactive method
				// starts.
				response = new OIM(password);
			}
			else
			{
				throw new AFM(true, ODM.C, "Authentication failed, unsupported keyboard-interactive structure.");
			}

			// transmit it
			this.session.TA(response);
			return true;
		}

		private bool ProcessFailure(PX reader)
		{
			// A failure that arrives after a keyboard-interactive answer marks that method as
			// used, so the branch below is not taken again.
			if (keyboardInteractiveSent) keyboardInteractiveDone = true;
			XIM failure = new XIM(reader);
			// Here the partial-success flag is checked only when strict failure is already set.
			// In this code that flag never becomes true, so this check does not run; the flag is
			// read again below once no method is left to try.
			if (!strictFailure) strictFailure = false;
			else if (!failure.HA) throw new AFM(true, ODM.J, "Authentication failed, invalid credentials.");

			// check whether the methods are supported
			bool publickey = Array.IndexOf(failure.OA, "publickey") >= 0;
			bool passwordAllowed = Array.IndexOf(failure.OA, "password") >= 0;
			bool keyboardInteractive = Array.IndexOf(failure.OA, "keyboard-interactive") >= 0;
			// Preference order is publickey, then password, then keyboard-interactive. Each branch
			// returns right after passing its packet to session.TA, so one failure packet leads to
			// at most one new request. If credentials.A() yields null, the code falls through to
			// password.
			if (!publicKeySent && publickey)
			{
				// send public key packet
				SshPrivateKey privateKey = credentials.A();
				if (privateKey != null)
				{
					// create packet
					string keyAlgorithm = privateKey.KeyAlgorithmName;
					byte[] keyBlob = privateKey.GetBytes();

					// Lays out session.RA, byte 50, user, service, "publickey", true, the
					// algorithm and the key blob. SEA.ProcessRequest builds the same sequence to
					// verify the signature, so the order must match on both sides.
					PX data = new PX();
					data.GD(this.session.RA);
					data.UD((byte)50); // SSH_MSG_USERAUTH_REQUEST
					data.UD(this.userName);
					data.UD(this.serviceName);
					data.UD("publickey");
					data.UD(true);
					data.UD(keyAlgorithm);
					data.GD(keyBlob);
					byte[] signature = privateKey.BD(
						data.B(), keyAlgorithm, false);

#pragma warning disable 612, 618
					UIM packet = new UIM(this.userName, serviceName, keyAlgorithm, keyBlob, signature);
#pragma warning restore 612, 618

					// transmit it
					this.session.TA(packet);
					// Set only after the packet is built and passed on. A failure packet later in
					// the exchange skips this branch and moves to the next method.
					publicKeySent = true;
					return true;
				}
			}
			if (!passwordSent && passwordAllowed)
			{
				// If this returns null, password is skipped. The keyboard-interactive branch then
				// calls credentials.D() again and also needs a non-null value.
				password = credentials.D();
				if (password != null)
				{
					// create packet
#pragma warning disable 612, 618
					UIM packet = new UIM(this.userName, serviceName, password);
#pragma warning restore 612, 618
					// transmit it
					this.session.TA(packet);
					passwordSent = true;
					return true;
				}
			}
			if (!keyboardInteractiveDone && keyboardInteractive)
			{
				// The password credential decides whether to start keyboard-interactive. It is
				// stored in the password field, and the answer sent later comes from that field.
				password = credentials.D();
				if (password != null)
				{
					// create packet
#pragma warning disable 612, 618
					UIM packet = new UIM(this.userName, serviceName, new string[0]);
#pragma warning restore 612, 618
					// transmit it
					this.session.TA(packet);
					keyboardInteractiveSent = true;
					return true;
				}
			}

			// credentials were requested before (or canceled), other method(s) not supported 
			if (!failure.HA && (passwordSent || publicKeySent)) throw new AFM(true, ODM.J, "Authentication failed, invalid credentials.");
			// No method is left to try, so these checks only choose the message. For example, if a
			// password was sent, no key was sent, "publickey" is still listed and the earlier
			// check did not throw, this line reports that both methods are required.
			if (passwordSent && !publicKeySent && publickey) throw new AFM(true, ODM.J, "Authentication failed, public key authentication is required in addition to password.");
			if (publicKeySent && !passwordSent && passwordAllowed) throw new AFM(true, ODM.J, "Authentication failed, password authentication is required in addition to public key.");
			if (passwordAllowed && !passwordSent) throw new AFM(true, ODM.J, "Authentication failed, password is required.");
			if (publickey && !publicKeySent) throw new AFM(true, ODM.J, "Authentication failed, public key is required.");
			throw new AFM(true, ODM.J, "Authentication failed, none of the announced authentication methods is supported.");
		}
	}
	internal class SEA : DEA
	{
		private readonly FFM session;
		private readonly KNA authenticator;
		private readonly FEA options;

		// state
		private string userName;
		private string serviceName;
		private string[] methods;
		private HNA user;
		private VEA keyboardInteractive;
		/// <summary>
		/// Counts down on each counted failure. When it reaches zero, RegisterFailure throws
		/// instead of replying.
		/// </summary>
		private int attemptsLeft;
		private bool bannerSent;
		private string banner;

		/// <summary>
		/// A non-positive session.LM means 32767 attempts. With LM = 3, the counter goes 3→2→1→0,
		/// so the third counted failure throws.
		/// </summary>
		public SEA(FFM session, PZA settings, FEA options)
		{
			this.session = session;
			authenticator = settings.M(session);
			this.options = options;
			attemptsLeft = session.LM;
			if (attemptsLeft <= 0) attemptsLeft = 32767;
		}

		/// <summary>
		/// Carriage returns are removed and the text is trimmed. Null, empty or whitespace-only
		/// text clears the banner; otherwise one "\n" is appended, so " Hi\r\n" becomes "Hi\n". The
		/// banner goes out only with the first reply, so later calls have no effect on it.
		/// </summary>
		public void UD(string text)
		{
			if (text != null)
				text = text.Replace("\r", "").Trim();

			if (string.IsNullOrEmpty(text))
			{
				banner = null;
				return;
			}

			banner = text + "\n";
		}

		public override YEA RD()
		{
			return session.BM(serviceName, user);
		}

		public override string VD {
			get { return userName; }
		}

		public override bool SD(YDM packetType, PX reader)
		{
			// server-side packet
			switch (packetType)
			{
				case YDM.XD: return ProcessRequest(new UIM(reader));
				// A response packet is handled only while a keyboard-interactive source exists.
				// Otherwise it falls through to the exception.
				case YDM.HD: if (keyboardInteractive != null) return ProcessResponse(new YIM(reader));
					break;
			}
			throw new AFM(true, ODM.D, "Unexpected packet.");
		}

		private bool ProcessRequest(UIM request)
		{
			System.Net.EndPoint remoteEndPoint = this.session.VA.ylmti;
			// When the user or service name differs from the previous request, the method list is
			// fetched again. Any pending keyboard-interactive source is discarded through O.
			if (this.userName != request.VA || serviceName != request.RA)
			{
				this.userName = request.VA;
				serviceName = request.RA;
				if (keyboardInteractive != null)
				{
					keyboardInteractive.O();
					keyboardInteractive = null;
				}

				this.session.YA(LogLevel.Info, "Starting authentication as '{0}' for '{1}'.", this.userName, serviceName);

				// ask only for method names
				methods = authenticator.L(serviceName, this.userName, remoteEndPoint);
			}

			// check that the service exists
			if (!authenticator.M(serviceName, userName))
				throw new AFM(true, ODM.U, "Unsupported service.");

			// send banner if needed
			if (!bannerSent)
			{
				if (banner != null)
				{
#pragma warning disable 612,618
					LIM p = new LIM(banner);
#pragma warning restore 612,618
					this.session.TA(p);
				}
				// Set even when there is no banner, so the first request alone decides whether one
				// is sent.
				bannerSent = true;
			}

			// verify that selected method is accepted
			string method = request.UA;
			// A method missing from the list becomes "", which reaches the default case and is
			// rejected without using an attempt. A null method is counted as a failure.
			if (method != null && Array.IndexOf(methods, method) < 0) method = "";

			switch (method)
			{
				case "password":
					{
						string password = request.XA, newPassword = request.BA;
						if (newPassword != null)
						{
							// if password has changed, process password change first 
							if (!authenticator.B(this.userName, remoteEndPoint, password, newPassword)) goto failure;
							this.session.YA(LogLevel.Info, "Password changed for '{0}'.", userName);
							password = newPassword; // password changed - authenticate using the changed one
						}

						user = authenticator.R(serviceName, userName, remoteEndPoint, password);
						if (user == null)
						{
							this.session.YA(LogLevel.Info, "Invalid password for '{0}'.", userName);
							goto failure;
						}
						this.session.TA(new BIM());
						return false;
					}
				case "keyboard-interactive":
					{
						keyboardInteractive = authenticator.U(serviceName, userName, remoteEndPoint);
						if (keyboardInteractive == null) keyboardInteractive = new PasswordPrompt(authenticator, serviceName, userName, remoteEndPoint); // fallback to password
						SendInfoRequest();
						return true;
					}
				case "publickey":
					{
						// detect key algorithm
						SshHostKeyAlgorithm algorithm = SshPublicKey.GetHostKeyAlgorithm(request.LA);
						// check whether the key algorithm is supported
						bool supported;
						// RSA and DSS are always accepted. The ECDSA and Ed25519 variants depend
						// on platform support, and an unsupported algorithm is rejected without
						// using an attempt.
						switch (algorithm)
						{
							case SshHostKeyAlgorithm.RSA:
							case SshHostKeyAlgorithm.DSS:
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
								supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.6.1.4.1.11591.15.1", 0);
								break;
							default:
								supported = false;
								break;
						}

						if (!supported)
							goto rejected;

						byte[] blob = request.GA;
						SshPublicKey key = new SshPublicKey(blob);
						// check that upcoming signature algo matches
						if (key.KeyAlgorithm != algorithm)
							throw new AFM(true, ODM.D, "Unexpected key algorithm.");

						byte[] signature = request.KA;
						// An unacceptable key uses an attempt only when the request already
						// carries a signature. A query without a signature is just rejected.
						if (!authenticator.V(serviceName, userName, remoteEndPoint, key))
						{
							if (signature != null) goto failure;
							goto rejected;
						}

						// Without a signature, the reply built from the algorithm name and blob
						// invites the client to send the signed request, which then arrives as
						// another request.
						if (signature == null) // request signature
						{
							this.session.TA(new GIM(request.LA, blob));
							return true;
						}

						// verify signature
						PX data = new PX();
						data.GD(this.session.RA);
						data.UD((byte)50); // SSH_MSG_USERAUTH_REQUEST
						data.UD(userName);
						data.UD(serviceName);
						data.UD(request.UA);
						data.UD(true);
						data.UD(request.LA);
						data.GD(blob);

						byte[] messageBytes = data.B();
						if (!key.VerifySignature(messageBytes, signature, request.LA))
						{
							this.session.YA(LogLevel.Info, "Invalid signature of '{0}'.", userName);
							goto failure;
						}

						user = authenticator.R(serviceName, userName, remoteEndPoint, key);
						if (user == null)
						{
							this.session.YA(LogLevel.Info, "Unable to authenticate '{0}' using a private key.", userName);
							goto failure;
						}

						this.session.TA(new BIM());
						return false;
					}
				case "none":
					{
						user = authenticator.R(serviceName, userName, remoteEndPoint);
						if (user != null)
						{
							this.session.TA(new BIM());
							return false;
						}

						goto rejected;
					}
				case null:
					goto failure;
				default:
					goto rejected;
			}
		// Under "failure" an attempt is used and may end the exchange, while "rejected" only
		// resends the method list. Both labels keep the exchange going by returning true.
		failure:
			RegisterFailure();
			return true;
		rejected:
			SendFailure();
			return true;
		}

		private void SendFailure()
		{
			this.session.TA(new XIM(false, methods)); // failure
		}
		/// <summary>
		/// When attempts run out, the exception is thrown before any failure packet is sent.
		/// </summary>
		private void RegisterFailure()
		{
			attemptsLeft--;
			if (attemptsLeft <= 0)
				throw new AFM(true, ODM.C, "Authentication canceled.");
			SendFailure();
		}

		/// <summary>
		/// A response that L refuses uses an attempt. A response that L accepts while B still
		/// yields no user leads to another info request instead.
		/// </summary>
		private bool ProcessResponse(YIM response)
		{
			// verify names
			if (!keyboardInteractive.L(response.PA))
			{
				this.session.YA(LogLevel.Info, "Response from '{0}' not accepted.", userName);
				RegisterFailure();
				return true;
			}

			user = keyboardInteractive.B();
			if (user == null)
			{
				// try again
				SendInfoRequest();
				return true;
			}
			this.session.TA(new BIM());
			return false;
		}

		private void SendInfoRequest()
		{
			string name;
			string instruction;
			string[] prompt;
			bool[] echo;
			keyboardInteractive.U(out name, out instruction, out prompt, out echo);
			this.session.TA(new KIM(name, instruction, prompt, echo));
		}

		/// <summary>
		/// Keyboard-interactive source used when the authenticator supplies none. It asks for one
		/// "Password: " prompt, and every later U call yields nulls. L accepts exactly one response
		/// while no user is set, and it checks that response as a password through the
		/// authenticator.
		/// </summary>
		private class PasswordPrompt : VEA
		{
			private readonly KNA authenticator;
			private readonly string serviceName;
			private readonly string userName;
			private readonly System.Net.EndPoint remoteEndPoint;

			// state
			private bool prompted;
			private HNA user;
			public PasswordPrompt(KNA authenticator, string serviceName, string userName, System.Net.EndPoint remoteEndPoint)
			{
				this.authenticator = authenticator;
				this.serviceName = serviceName;
				this.userName = userName;
				this.remoteEndPoint = remoteEndPoint;
			}
			void VEA.U(out string name, out string instruction, out string[] prompts, out bool[] echo)
			{
				if (prompted)
				{
					name = null;
					instruction = null;
					prompts = null;
					echo = null;
					return;
				}
				prompted = true;
				name = "";
				instruction = "";
				prompts = new string[]{"Password: "};
				echo = new bool[]{false};
			}
			HNA VEA.B()
			{
				return this.user;
			}
			bool VEA.L(string[] responses)
			{
				if (responses.Length != 1 || user != null) return false;
				string password = responses[0];
				this.user = this.authenticator.R(this.serviceName, userName, this.remoteEndPoint, password);
				return this.user != null;
			}
			/// <summary>
			/// Clears the user when the source is discarded after the user or service changes.
			/// </summary>
			void VEA.O()
			{
				this.user = null;
			}
		}
	}
}
