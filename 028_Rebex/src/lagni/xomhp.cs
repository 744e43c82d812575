/*
 * Runs server-side SSH user authentication for one session: it decides which SSH methods a user
 * may use, checks each attempt through the file server, and tracks partial success across several
 * methods. vtglb has to run first, because it fills allowedMethods and gssapiMethods from the
 * user's configured methods intersected with the server's SSH settings. Password, SSPI and
 * public-key attempts go through AuthenticateAsync, which pins the first real user so that later
 * methods must resolve to that same user. A public-key query stores its key and result so the next
 * signed request can reuse them, and the other entry points clear that stored pair. On success the
 * user is wrapped in AuthenticatedUser, which passes later checks to the module host together with
 * that user and session.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Net.Servers.Core.Server;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace lagni
{
	internal class xomhp : pskyv
	{
		private const string MethodNone = "none";

		private const string MethodPassword = "password";

		private const string MethodKeyboardInteractive = "keyboard-interactive";

		private const string MethodPublicKey = "publickey";

		private const string MethodGssapi = "gssapi-with-mic";

		/// <summary>
		/// Binds the host, session and user once, so that each qbgkr call is forwarded to the host
		/// with them; sblvi hands back the raw user object.
		/// </summary>
		internal class AuthenticatedUser : qbgkr
		{
			private readonly ServerModuleHost host;

			private readonly ServerSession session;

			private readonly ServerUser user;

			public AuthenticatedUser(ServerModuleHost host, ServerSession session, ServerUser user)
			{
				this.host = host;
				this.session = session;
				this.user = user;
			}

			mbpbc qbgkr.plwit(string name, string argument, out string message)
			{
				return host.agbaq(user, session, name, out message);
			}

			bool qbgkr.vwhdy(string address, int port)
			{
				return host.vonbl(user, session, address, port);
			}

			bool qbgkr.uyhyo(Socket socket, out int port)
			{
				return host.wbpxp(user, session, socket, out port);
			}

			void qbgkr.jhshc(EndPoint endPoint, int port)
			{
				host.wauxq(session, endPoint, port);
			}

			aeilu qbgkr.iooea(Socket socket, int port)
			{
				return host.zqyrh(session, socket, port);
			}

			public Task<vmtoo<SSH_OPEN_RESULT, mbpbc>> njybw(string address, int port)
			{
				return host.oqbei(user, session, address, port);
			}

			object qbgkr.sblvi()
			{
				return user;
			}
		}

		private readonly FileServer server;

		private readonly ServerModuleHost moduleHost;

		private readonly ServerSession session;

		private readonly EndPoint remoteEndPoint;

		private readonly string serviceName;

		private readonly string userName;

		private bool initialized;

		private bool isSshConnection;

		private IList<string> allowedMethods;

		private AuthenticationMethods gssapiMethods;

		private ServerUser externalUser;

		/// <summary>
		/// Read from settings at construction; when true, kkeyk accepts every key query without
		/// asking the server.
		/// </summary>
		private readonly bool skipKeyQueryCheck;

		/// <summary>
		/// Set after any partial success and passed to the server on each later attempt.
		/// </summary>
		private bool partiallyAuthenticated;

		/// <summary>
		/// The first non-None user resolved by any attempt; every later attempt must resolve to
		/// this same object or it fails.
		/// </summary>
		private ServerUser authenticatedUser;

		private string gssapiHostName;

		/// <summary>
		/// Key bytes and server result from an accepted key query, kept for the matching signed
		/// request in nlsfn.
		/// </summary>
		private byte[] pendingPublicKey;

		private ifbsp pendingResult;

		public xomhp(FileServer owner, ServerModuleHost host, ServerSession session, EndPoint remoteEndPoint, string serviceName, string username)
		{
			server = owner;
			moduleHost = host;
			this.session = session;
			this.remoteEndPoint = remoteEndPoint;
			this.serviceName = serviceName;
			userName = username;
			FileServerSettings settings = server.Settings;
			skipKeyQueryCheck = settings.psmvu;
			gssapiHostName = settings.zzxml;
		}

		/// <summary>
		/// Returns at once if already initialized. For any service other than "ssh-connection",
		/// isSshConnection stays false, and the pskyv members then report nothing allowed.
		/// </summary>
		public async Task vtglb()
		{
			if (initialized)
			{
				return;
			}
			isSshConnection = serviceName == "ssh-connection";
			if (!isSshConnection)
			{
				return;
			}
			jjpqy userInfo = await server.mfhuz(session, userName).ConfigureAwait(false);
			AuthenticationMethods authenticationMethods = userInfo.lhpqd;
			ServerUser user = userInfo.tadiu;
			SshAuthenticationMethod sshMethods = userInfo.dnqdv;
			// Only methods that are enabled both for the user and in the server's SSH parameters
			// survive.
			sshMethods &= server.Settings.SshParameters.AuthenticationMethods;
			// An External user gets only "none" advertised, and cexbz returns this stored user.
			if ((authenticationMethods & AuthenticationMethods.External) == AuthenticationMethods.External)
			{
				allowedMethods = new string[] { MethodNone };
				externalUser = user;
				initialized = true;
				return;
			}
			List<string> list = new List<string>();
			// The Password setting enables both password and keyboard-interactive, each gated by
			// the SSH setting. Example: the user has Password|PublicKey and the server allows
			// Password and PublicKey, so the list becomes {"password","publickey"}.
			if ((authenticationMethods & AuthenticationMethods.Password) == AuthenticationMethods.Password)
			{
				if ((sshMethods & SshAuthenticationMethod.Password) != 0)
				{
					list.Add(MethodPassword);
				}
				if ((sshMethods & SshAuthenticationMethod.KeyboardInteractive) != 0)
				{
					list.Add(MethodKeyboardInteractive);
				}
			}
			if ((authenticationMethods & AuthenticationMethods.PublicKey) == AuthenticationMethods.PublicKey && (sshMethods & SshAuthenticationMethod.PublicKey) != 0)
			{
				list.Add(MethodPublicKey);
			}
			AuthenticationMethods authenticationMethods2 = AuthenticationMethods.None;
			// GSSAPI is offered only on Win32NT with major version 5 or higher, and only if the
			// user has Kerberos or Ntlm; gssapiMethods keeps which of the two apply, for wkhen.
			if ((sshMethods & SshAuthenticationMethod.GssapiWithMic) != 0)
			{
				OperatingSystem oSVersion = Environment.OSVersion;
				if (oSVersion.Platform == PlatformID.Win32NT && oSVersion.Version.Major >= 5)
				{
					authenticationMethods2 = (authenticationMethods & (AuthenticationMethods.Kerberos | AuthenticationMethods.Ntlm));
					if (authenticationMethods2 != 0)
					{
						list.Add(MethodGssapi);
					}
				}
			}
			allowedMethods = list;
			gssapiMethods = authenticationMethods2;
			initialized = true;
		}

		bool pskyv.duogx()
		{
			return isSshConnection;
		}

		IEnumerable<string> pskyv.ezxyj()
		{
			if (!isSshConnection)
			{
				return new List<string>();
			}
			return allowedMethods;
		}

		/// <summary>
		/// Handles the "none" method, which yields a user only for an External account.
		/// </summary>
		qbgkr pskyv.cexbz()
		{
			if (!isSshConnection)
			{
				return null;
			}
			ClearPendingKey();
			return (externalUser == null) ? null : new AuthenticatedUser(moduleHost, session, externalUser);
		}

		/// <summary>
		/// For SSH sessions it clears any stored key and always yields null.
		/// </summary>
		pksss pskyv.jxryg()
		{
			if (!isSshConnection)
			{
				return null;
			}
			ClearPendingKey();
			return null;
		}

		/// <summary>
		/// Checks a login/password pair through yvdpd for this session's user name and returns only
		/// the boolean, without user pinning or partial-success handling.
		/// </summary>
		async Task<bool> pskyv.oifth(string login, string password)
		{
			if (!isSshConnection)
			{
				return false;
			}
			ClearPendingKey();
			Tuple<bool, string> result = await server.yvdpd(session, userName, login, password).ConfigureAwait(false);
			return result.Item1;
		}

		private void Log(LogLevel severity, string message, params object[] parameters)
		{
			server.vxcrh(severity, server.GetType(), session.Id, message, parameters);
		}

		/// <summary>
		/// Every path clears the stored key first, so the stored key never outlives a different
		/// attempt.
		/// </summary>
		private async Task<ifbsp> AuthenticateAsync(oowpm request)
		{
			ClearPendingKey();
			ifbsp result = await server.htrwb(session, userName, request, partiallyAuthenticated).ConfigureAwait(false);
			// A null server answer is turned into a failed result, so callers never see null.
			if (result == null)
			{
				return new ifbsp(null, false, null);
			}
			// A None user skips pinning, so a result without a user neither sets nor checks
			// authenticatedUser.
			if (result.bbqct != ServerUser.None)
			{
				if (authenticatedUser != null)
				{
					if (result.bbqct != authenticatedUser)
					{
						Log(LogLevel.Debug, "Authentication for '{0}' failed due to user mismatch.", userName);
						return new ifbsp(null, false, null);
					}
				}
				else
				{
					authenticatedUser = result.bbqct;
				}
			}
			return result;
		}

		async Task<calzg> pskyv.fjhmi(string password)
		{
			if (!isSshConnection)
			{
				return null;
			}
			Log(LogLevel.Info, "Authenticating '{0}' using a password.", userName);
			oowpm request = new oowpm(password);
			ifbsp result = await AuthenticateAsync(request).ConfigureAwait(false);
			if (result.bbqct != ServerUser.None)
			{
				if (result.nxhut)
				{
					Log(LogLevel.Info, "Authentication for '{0}' succeeded.", userName);
					return new calzg(new AuthenticatedUser(moduleHost, session, result.bbqct));
				}
				// On partial success both password-based methods are removed. Example:
				// {"password","publickey"} becomes {"publickey"}, which is returned with the user.
				// If the list ends up empty, the code falls through to failure.
				if (result.igzzq)
				{
					allowedMethods.Remove(MethodPassword);
					allowedMethods.Remove(MethodKeyboardInteractive);
					if (allowedMethods.Count > 0)
					{
						Log(LogLevel.Info, "Authentication for '{0}' succeeded partially.", userName);
						partiallyAuthenticated = true;
						return new calzg(allowedMethods, result.bbqct);
					}
				}
			}
			Log(LogLevel.Info, "Authentication for '{0}' failed.", userName);
			return null;
		}

		/// <summary>
		/// Answers a key query before any signature is sent. A key that matches the stored key is
		/// accepted again without a server call.
		/// </summary>
		async Task<bool> pskyv.kkeyk(SshPublicKey key, string alg)
		{
			if (!isSshConnection)
			{
				return false;
			}
			if (pendingPublicKey != null && oyaur.apljw(pendingPublicKey, key.GetPublicKey()))
			{
				return true;
			}
			// This return stores nothing, so nlsfn will later run a full authentication with the
			// signature.
			if (skipKeyQueryCheck)
			{
				return true;
			}
			Log(LogLevel.Info, "Authenticating '{0}' with '{1}' key (SHA256:{2})", userName, alg, key.Fingerprint);
			oowpm request = new oowpm(key, alg);
			ifbsp result = await AuthenticateAsync(request).ConfigureAwait(false);
			// Both full and partial acceptance store the key and result for the signed request.
			if (result.nxhut || result.igzzq)
			{
				if (result.igzzq)
				{
					Log(LogLevel.Info, "Authentication for '{0}' will succeed partially when signature has been verified.", userName);
				}
				else
				{
					Log(LogLevel.Info, "Authentication for '{0}' will succeed when signature has been verified.", userName);
				}
				pendingPublicKey = key.GetPublicKey();
				pendingResult = result;
				return true;
			}
			Log(LogLevel.Info, "Authentication for '{0}' failed.", userName);
			return false;
		}

		/// <summary>
		/// Walks the client's mechanisms in their order and returns the first one whose method is
		/// enabled in gssapiMethods, or null if none match. The service name comes from the zzxml
		/// setting, falling back to the machine name.
		/// </summary>
		SspiAuthentication pskyv.wkhen(IEnumerable<ObjectIdentifier> algorithms, out ObjectIdentifier mechanism)
		{
			mechanism = null;
			if (algorithms == null)
			{
				return null;
			}
			SspiRequirements requirements = SspiRequirements.Confidentiality | SspiRequirements.Integrity;
			string sourceName = gssapiHostName ?? Environment.MachineName;
			foreach (ObjectIdentifier item in algorithms)
			{
				if (item.Value == "1.2.840.113554.1.2.2" && (gssapiMethods & AuthenticationMethods.Kerberos) != 0)
				{
					mechanism = item;
					// Kerberos targets "host/" plus the name; the NTLM branch uses the bare name.
					return new SspiAuthentication("Kerberos", SspiCredentialUsage.Inbound, SspiDataRepresentation.Native, "host/" + sourceName, requirements, null, null, null);
				}
				if (item.Value == "1.3.6.1.4.1.311.2.2.10" && (gssapiMethods & AuthenticationMethods.Ntlm) != 0)
				{
					mechanism = item;
					return new SspiAuthentication("NTLM", SspiCredentialUsage.Inbound, SspiDataRepresentation.Native, sourceName, requirements, null, null, null);
				}
			}
			return null;
		}

		/// <summary>
		/// Authenticates an SSPI user context and handles partial success the same way as the
		/// password path, except that only gssapi-with-mic is removed.
		/// </summary>
		async Task<calzg> pskyv.duhjr(IntPtr userContext)
		{
			if (!isSshConnection)
			{
				return null;
			}
			Log(LogLevel.Info, "Authenticating '{0}' using SSPI.", userName);
			oowpm request = new oowpm(userContext);
			ifbsp result = await AuthenticateAsync(request).ConfigureAwait(false);
			if (result.bbqct != ServerUser.None)
			{
				if (result.nxhut)
				{
					Log(LogLevel.Info, "Authentication for '{0}' succeeded.", userName);
					return new calzg(new AuthenticatedUser(moduleHost, session, result.bbqct));
				}
				if (result.igzzq)
				{
					allowedMethods.Remove(MethodGssapi);
					if (allowedMethods.Count > 0)
					{
						Log(LogLevel.Info, "Authentication for '{0}' succeeded partially.", userName);
						partiallyAuthenticated = true;
						return new calzg(allowedMethods, result.bbqct);
					}
				}
			}
			Log(LogLevel.Info, "Authentication for '{0}' failed.", userName);
			return null;
		}

		/// <summary>
		/// The signature is verified before anything else, and a failure also drops the stored key.
		/// </summary>
		async Task<calzg> pskyv.nlsfn(SshPublicKey key, byte[] signedData, byte[] signature, string algorithm)
		{
			if (!isSshConnection)
			{
				return null;
			}
			if (!key.empqg(signedData, signature, algorithm))
			{
				ClearPendingKey();
				Log(LogLevel.Info, "Authentication for '{0}' failed due to invalid signature.", userName);
				return null;
			}
			ifbsp result = null;
			// A stored result is reused only for the same key bytes, and it is consumed here.
			if (pendingPublicKey != null && oyaur.apljw(pendingPublicKey, key.GetPublicKey()))
			{
				result = pendingResult;
				ClearPendingKey();
			}
			// With no reusable result, or one without a user, it authenticates again and sends the
			// signature along.
			if (result == null || result.bbqct == ServerUser.None)
			{
				Log(LogLevel.Info, "Authenticating '{0}' with '{1}' key (SHA256:{2})", userName, algorithm, key.Fingerprint);
				oowpm request = new oowpm(key, signedData, signature, algorithm);
				result = await AuthenticateAsync(request).ConfigureAwait(false);
			}
			if (result.bbqct != ServerUser.None)
			{
				if (result.nxhut)
				{
					Log(LogLevel.Info, "Authentication for '{0}' succeeded.", userName);
					return new calzg(new AuthenticatedUser(moduleHost, session, result.bbqct));
				}
				if (result.igzzq)
				{
					// Only publickey is removed, so the other remaining methods can still complete
					// the login.
					allowedMethods.Remove(MethodPublicKey);
					if (allowedMethods.Count > 0)
					{
						Log(LogLevel.Info, "Authentication for '{0}' succeeded partially.", userName);
						partiallyAuthenticated = true;
						return new calzg(allowedMethods, result.bbqct);
					}
				}
			}
			Log(LogLevel.Info, "Authentication for '{0}' failed.", userName);
			return null;
		}

		/// <summary>
		/// Resets the stored key and result together, so that one is never kept without the other.
		/// </summary>
		private void ClearPendingKey()
		{
			pendingPublicKey = null;
			pendingResult = null;
		}
	}
}
