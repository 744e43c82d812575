/*
 * Decides SSH user authentication for one session, user name and requested service. The
 * constructor asks the server which credential kinds the user may use, masks them with the SSH
 * module's enabled methods, and keeps the resulting method names. Each attempt (none, password,
 * public-key query, public-key signature, GSSAPI token) checks the credential through the server.
 * On success it returns an AuthenticatedUserContext, which forwards later session requests to the
 * module host. A partial success removes the method just used and returns the remaining ones. A
 * public key accepted by a query is remembered, so the matching signature needs no second lookup.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;

namespace aymjo
{
	internal class SshUserAuthenticationHandler : buyua
	{
		private readonly Server server;

		private readonly ServerModuleHost moduleHost;

		private readonly ServerSession session;

		private readonly EndPoint remoteEndPoint;

		private readonly string serviceName;

		private readonly string userName;

		/// <summary>
		/// Only the "ssh-connection" service is supported. When this is false, every entry point
		/// refuses at once.
		/// </summary>
		private readonly bool isServiceSupported;

		/// <summary>
		/// Partial successes remove entries from this list, and the remaining entries are sent back
		/// to the client.
		/// </summary>
		private readonly IList<string> allowedMethods;

		private readonly AuthenticationMethods gssapiMethods;

		private readonly ServerUser externalUser;

		/// <summary>
		/// Read from FileServerSettings. When true, every public-key query is answered yes without
		/// consulting the server.
		/// </summary>
		private readonly bool acceptAllPublicKeyQueries;

		/// <summary>
		/// Becomes true after a partial success and is fed into every later server check as the
		/// starting partial state.
		/// </summary>
		private bool partiallyAuthenticated;

		private string gssapiHostName;

		/// <summary>
		/// pendingUser, pendingPublicKey and pendingPartial are filled together by a successful key
		/// query and cleared together by ResetPendingPublicKey.
		/// </summary>
		private ServerUser pendingUser;

		private byte[] pendingPublicKey;

		private bool pendingPartial;

		private const string MethodNone = "none";

		private const string MethodPassword = "password";

		private const string MethodKeyboardInteractive = "keyboard-interactive";

		private const string MethodPublicKey = "publickey";

		private const string MethodGssapiWithMic = "gssapi-with-mic";

		public SshUserAuthenticationHandler(Server server, ServerModuleHost moduleHost, ServerSession session, EndPoint remoteEndPoint, string serviceName, string userName)
		{
			this.server = server;
			this.moduleHost = moduleHost;
			this.session = session;
			this.remoteEndPoint = remoteEndPoint;
			this.serviceName = serviceName;
			this.userName = userName;
			this.isServiceSupported = IsSupportedService(this.serviceName);
			ServerUser serverUser;
			this.allowedMethods = this.GetAllowedMethods(out serverUser, out this.gssapiMethods);
			this.externalUser = serverUser;
			FileServerSettings settings = this.server.Settings as FileServerSettings;
			if (settings != null)
			{
				this.acceptAllPublicKeyQueries = settings.ycyal;
				this.gssapiHostName = settings.mydtl;
			}
		}

		private bool IsSupportedService(string name)
		{
			return this.serviceName == "ssh-connection";
		}

		private IList<string> GetAllowedMethods(out ServerUser user, out AuthenticationMethods gssapi)
		{
			user = null;
			gssapi = AuthenticationMethods.None;
			if (!this.isServiceSupported)
			{
				return new string[0];
			}
			ServerUser serverUser;
			SshAuthenticationMethod sshAuthenticationMethod;
			string text;
			// The server returns the allowed credential kinds, its own SSH method mask and a user.
			// That user is kept only when external authentication applies.
			AuthenticationMethods authenticationMethods = this.server.oszrz(this.session, this.userName, out serverUser, out sshAuthenticationMethod, out text);
			SshAuthenticationMethod enabledMethods = sshAuthenticationMethod;
			juczx sshModule = this.moduleHost as juczx;
			if (sshModule != null)
			{
				// A method must be enabled both by the server's answer and by the module settings.
				// For example, Password|PublicKey masked with PublicKey leaves only PublicKey.
				enabledMethods &= sshModule.ovkkx.AuthenticationMethods;
			}
			// External authentication skips every other method: only "none" is offered, and the
			// user is already known.
			if ((authenticationMethods & AuthenticationMethods.External) == AuthenticationMethods.External)
			{
				user = serverUser;
				return new string[]
				{
					MethodNone
				};
			}
			List<string> list = new List<string>();
			// A password credential enables both password and keyboard-interactive, each subject
			// to its own enable bit.
			if ((authenticationMethods & AuthenticationMethods.Password) == AuthenticationMethods.Password)
			{
				if ((enabledMethods & SshAuthenticationMethod.Password) != 0)
				{
					list.Add(MethodPassword);
				}
				if ((enabledMethods & SshAuthenticationMethod.KeyboardInteractive) != 0)
				{
					list.Add(MethodKeyboardInteractive);
				}
			}
			if ((authenticationMethods & AuthenticationMethods.PublicKey) == AuthenticationMethods.PublicKey)
			{
				if ((enabledMethods & SshAuthenticationMethod.PublicKey) != 0)
				{
					list.Add(MethodPublicKey);
				}
			}
			if ((enabledMethods & SshAuthenticationMethod.GssapiWithMic) != 0)
			{
				OperatingSystem oSVersion = Environment.OSVersion;
				// GSSAPI is offered only on Windows NT 5.0 or later, and only when Kerberos or
				// NTLM is allowed for this user.
				if (oSVersion.Platform == PlatformID.Win32NT && oSVersion.Version.Major >= 5)
				{
					gssapi = (authenticationMethods & (AuthenticationMethods.KerberosV5 | AuthenticationMethods.NTLM));
					if (gssapi != AuthenticationMethods.None)
					{
						list.Add(MethodGssapiWithMic);
					}
				}
			}
			return list;
		}

		bool buyua.iezqz()
		{
			return this.isServiceSupported;
		}

		IList<string> buyua.sidjz()
		{
			// Returns a copy, so callers cannot change the handler's own list.
			return new List<string>(this.allowedMethods);
		}

		yrecz buyua.salxn()
		{
			if (!this.isServiceSupported)
			{
				return null;
			}
			this.ResetPendingPublicKey();
			// The "none" method succeeds only when external authentication supplied a user;
			// otherwise null signals failure.
			ServerUser user = this.externalUser;
			if (user != null)
			{
				return new SshUserAuthenticationHandler.AuthenticatedUserContext(this.moduleHost, this.session, user);
			}
			return null;
		}

		ukjnx buyua.rvzht()
		{
			if (!this.isServiceSupported)
			{
				return null;
			}
			this.ResetPendingPublicKey();
			// This attempt only clears any pending key and never produces a context.
			return null;
		}

		bool buyua.dtnwl(string oldPassword, string newPassword)
		{
			if (!this.isServiceSupported)
			{
				return false;
			}
			this.ResetPendingPublicKey();
			string text;
			// Password changes are delegated to the server, and the server's message text is
			// discarded.
			return this.server.mhqxx(this.session, this.userName, oldPassword, newPassword, out text);
		}

		private void Log(LogLevel level, string format, params object[] args)
		{
			this.server.oucpt(level, this.server.GetType(), this.session.Id, format, args);
		}

		bgdyw buyua.qpwdj(string password)
		{
			if (!this.isServiceSupported)
			{
				return null;
			}
			this.ResetPendingPublicKey();
			string text;
			bool partial = this.partiallyAuthenticated;
			// partial goes in as the current state and can come back true when the password is
			// right but more methods are still required.
			ServerUser serverUser = this.server.darzg(this.session, this.userName, password, null, IntPtr.Zero, ref partial, out text);
			if (serverUser != null)
			{
				this.Log(LogLevel.Debug, "Authentication for '{0}' succeeded.", new object[]
				{
					this.userName
				});
				return new bgdyw(new SshUserAuthenticationHandler.AuthenticatedUserContext(this.moduleHost, this.session, serverUser));
			}
			if (partial)
			{
				// Both password-based methods are dropped. For example, allowed {password,
				// publickey} leaves {publickey}. If nothing remains, the partial success falls
				// through to failure.
				this.allowedMethods.Remove(MethodPassword);
				this.allowedMethods.Remove(MethodKeyboardInteractive);
				if (this.allowedMethods.Count > 0)
				{
					this.Log(LogLevel.Debug, "Authentication for '{0}' succeeded partially.", new object[]
					{
						this.userName
					});
					this.partiallyAuthenticated = true;
					return new bgdyw(this.allowedMethods);
				}
			}
			this.Log(LogLevel.Debug, "Authentication for '{0}' failed.", new object[]
			{
				this.userName
			});
			return null;
		}

		bool buyua.fupty(SshPublicKey publicKey)
		{
			if (!this.isServiceSupported)
			{
				return false;
			}
			// A repeated query for the key already accepted is answered yes without another server
			// lookup.
			if (this.pendingPublicKey != null && zkque.pprhr(this.pendingPublicKey, publicKey.GetPublicKey()))
			{
				return true;
			}
			this.ResetPendingPublicKey();
			// The pending state stays empty in this case, so the later signature is checked
			// against the server in full.
			if (this.acceptAllPublicKeyQueries)
			{
				return true;
			}
			string text;
			bool partial = this.partiallyAuthenticated;
			// Only the public key is passed as the credential, with no password and no token.
			ServerUser serverUser = this.server.darzg(this.session, this.userName, null, publicKey, IntPtr.Zero, ref partial, out text);
			if (serverUser != null || partial)
			{
				if (partial)
				{
					this.Log(LogLevel.Debug, "Authentication for '{0}' will succeed partially when signature has been verified.", new object[]
					{
						this.userName
					});
				}
				else
				{
					this.Log(LogLevel.Debug, "Authentication for '{0}' will succeed when signature has been verified.", new object[]
					{
						this.userName
					});
				}
				// The raw key bytes are kept so that the later signature attempt can compare them
				// with zkque.pprhr.
				this.pendingPublicKey = publicKey.GetPublicKey();
				this.pendingUser = serverUser;
				this.pendingPartial = partial;
				return true;
			}
			this.Log(LogLevel.Debug, "Authentication for '{0}' failed.", new object[]
			{
				this.userName
			});
			return false;
		}

		SspiAuthentication buyua.hmxkw(IEnumerable<ObjectIdentifier> mechanisms, out ObjectIdentifier selectedMechanism)
		{
			selectedMechanism = null;
			// Returns null with no mechanism selected when the client offers none.
			if (mechanisms == null)
			{
				return null;
			}
			// The security context must provide both confidentiality and integrity.
			SspiRequirements requirements = SspiRequirements.Confidentiality | SspiRequirements.Integrity;
			string hostName = this.gssapiHostName;
			if (hostName == null)
			{
				// The configured host name takes precedence; otherwise the machine name is used.
				hostName = Environment.MachineName;
			}
			// Mechanisms are tried in the client's order. Each known OID is accepted only if its
			// matching kind is in gssapiMethods, so a client that lists NTLM first gets NTLM when
			// both kinds are allowed.
			foreach (ObjectIdentifier mechanism in mechanisms)
			{
				if (mechanism.Value == "1.2.840.113554.1.2.2")
				{
					if ((this.gssapiMethods & AuthenticationMethods.KerberosV5) != AuthenticationMethods.None)
					{
						selectedMechanism = mechanism;
						// Kerberos uses the service principal host/<hostname>, while NTLM below
						// uses the bare host name.
						return new SspiAuthentication("Kerberos", SspiCredentialUsage.Acceptance, SspiDataRepresentation.Native, "host/" + hostName, requirements, null, null, null);
					}
				}
				if (mechanism.Value == "1.3.6.1.4.1.311.2.2.10")
				{
					if ((this.gssapiMethods & AuthenticationMethods.NTLM) != AuthenticationMethods.None)
					{
						selectedMechanism = mechanism;
						return new SspiAuthentication("NTLM", SspiCredentialUsage.Acceptance, SspiDataRepresentation.Native, hostName, requirements, null, null, null);
					}
				}
			}
			return null;
		}

		bgdyw buyua.ogpla(IntPtr token)
		{
			if (!this.isServiceSupported)
			{
				return null;
			}
			this.ResetPendingPublicKey();
			string text;
			bool partial = this.partiallyAuthenticated;
			// The token is the only credential passed here, with no password and no key.
			ServerUser serverUser = this.server.darzg(this.session, this.userName, null, null, token, ref partial, out text);
			if (serverUser != null)
			{
				this.Log(LogLevel.Debug, "Authentication for '{0}' succeeded.", new object[]
				{
					this.userName
				});
				return new bgdyw(new SshUserAuthenticationHandler.AuthenticatedUserContext(this.moduleHost, this.session, serverUser));
			}
			if (partial)
			{
				// Only gssapi-with-mic is removed. If no methods remain, the partial success is
				// treated as failure.
				this.allowedMethods.Remove(MethodGssapiWithMic);
				if (this.allowedMethods.Count > 0)
				{
					this.Log(LogLevel.Debug, "Authentication for '{0}' succeeded partially.", new object[]
					{
						this.userName
					});
					this.partiallyAuthenticated = true;
					return new bgdyw(this.allowedMethods);
				}
			}
			this.Log(LogLevel.Debug, "Authentication for '{0}' failed.", new object[]
			{
				this.userName
			});
			return null;
		}

		bgdyw buyua.hegbb(SshPublicKey publicKey, byte[] data, byte[] signature, string algorithm)
		{
			if (!this.isServiceSupported)
			{
				return null;
			}
			bool wasQueried = false;
			bool partial = false;
			ServerUser serverUser = null;
			// A pending key is cleared whether or not it matches, so one query serves at most one
			// signature.
			if (this.pendingPublicKey != null)
			{
				if (zkque.pprhr(this.pendingPublicKey, publicKey.GetPublicKey()))
				{
					wasQueried = true;
					serverUser = this.pendingUser;
					partial = this.pendingPartial;
				}
				this.ResetPendingPublicKey();
			}
			// With no prior query, or a query for a different key, the key is checked against the
			// server now.
			if (!wasQueried)
			{
				partial = this.partiallyAuthenticated;
				string text;
				serverUser = this.server.darzg(this.session, this.userName, null, publicKey, IntPtr.Zero, ref partial, out text);
			}
			if (serverUser != null || partial)
			{
				// The signature is verified only after the key itself has been accepted, and a bad
				// signature fails even for a known key.
				if (!publicKey.uvqwu(data, signature, algorithm))
				{
					this.Log(LogLevel.Debug, "Authentication for '{0}' failed due to invalid signature.", new object[]
					{
						this.userName
					});
					return null;
				}
				if (serverUser != null)
				{
					this.Log(LogLevel.Debug, "Authentication for '{0}' succeeded.", new object[]
					{
						this.userName
					});
					return new bgdyw(new SshUserAuthenticationHandler.AuthenticatedUserContext(this.moduleHost, this.session, serverUser));
				}
				if (partial)
				{
					// publickey is removed, and the remaining methods are returned for the next
					// round.
					this.allowedMethods.Remove(MethodPublicKey);
					if (this.allowedMethods.Count > 0)
					{
						this.Log(LogLevel.Debug, "Authentication for '{0}' succeeded partially.", new object[]
						{
							this.userName
						});
						this.partiallyAuthenticated = true;
						return new bgdyw(this.allowedMethods);
					}
				}
			}
			this.Log(LogLevel.Debug, "Authentication for '{0}' failed.", new object[]
			{
				this.userName
			});
			return null;
		}

		/// <summary>
		/// Called before every attempt except a matching key query and GSSAPI mechanism selection,
		/// so that no stale key survives a switch to another method.
		/// </summary>
		private void ResetPendingPublicKey()
		{
			this.pendingPublicKey = null;
			this.pendingUser = null;
			this.pendingPartial = false;
		}

		/// <summary>
		/// Binds the authenticated user to its session and forwards each request to the module
		/// host. Every forwarded call except noojf passes the user as well as the session.
		/// </summary>
		internal class AuthenticatedUserContext : yrecz
		{
			private readonly ServerModuleHost moduleHost;

			private readonly ServerSession session;

			private readonly ServerUser user;

			public AuthenticatedUserContext(ServerModuleHost moduleHost, ServerSession session, ServerUser user)
			{
				this.moduleHost = moduleHost;
				this.session = session;
				this.user = user;
			}

			acacl yrecz.dtcml(string command, string argument, out string error)
			{
				return this.moduleHost.eyhie(this.user, this.session, command, out error);
			}

			bool yrecz.npxqg(string host, int port)
			{
				return this.moduleHost.iwvfo(this.user, this.session, host, port);
			}

			bool yrecz.zsrif(System.Net.Sockets.Socket socket, out int port)
			{
				return this.moduleHost.rhdji(this.user, this.session, socket, out port);
			}

			xtdvm yrecz.noojf(System.Net.Sockets.Socket socket, int port)
			{
				return this.moduleHost.nlyqm(this.session, socket, port);
			}

			bool yrecz.wqwhm(string host, int port, Action<acacl> callback)
			{
				return this.moduleHost.hbgxw(this.user, this.session, host, port, callback);
			}

			object yrecz.ggbfh()
			{
				// Returns the authenticated ServerUser typed as object.
				return this.user;
			}
		}
	}
}
