using System;
using System.Collections.Generic;
using System.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers.Core;

namespace Rebex.Net.Servers {

	/// <summary>
	/// User logon authentication callback (Ssh).
	/// </summary>
	class ONA : KNA {

		readonly Rebex.Net.Servers.Core.Server server;
		readonly ServerModuleHost module;
		readonly PEA sshProvider;

		public ONA(Rebex.Net.Servers.Core.Server server, ServerModuleHost module, PEA sshProvider) {
			this.server = server;
			this.module = module;
			this.sshProvider = sshProvider;
		}

		#region utils

		private bool IsValidConnection(string serviceName) {

			// Only "ssh-connection" service is valid.
			return serviceName == "ssh-connection";

		}

		#endregion

		#region AuthenticationCallback overrides

		bool KNA.M(string serviceName, string userName) {
			return IsValidConnection(serviceName);
		}

		/// <summary>
		/// Gets an array of authentication methods that can be authenticated by this listener.
		/// </summary>
		/// <returns>
		/// Array of authentication methods that can be authenticated. It can be empty.
		/// </returns>
		string[] KNA.L(string serviceName, string userName, System.Net.EndPoint remoteEndPoint) {

			if (!IsValidConnection(serviceName))
				return new string[0];

			// get supported authentication methods by the server-level callback

			AuthenticationMethods supportedMethods = server.HD(sshProvider, userName, remoteEndPoint);

			// get supported authentication methods by the module

			SshAuthenticationMethod moduleMethods;

			// Modules that are not QZA place no limit of their own, so only the server-level set
			// applies.
			QZA sshModule = module as QZA;
			if (sshModule != null)
				moduleMethods = sshModule.Parameters.AuthenticationMethods;
			else
				moduleMethods = SshAuthenticationMethod.Any;

			// build the list of methods

			List<string> availableMethods = new List<string>();

			// Password support at server level covers both "password" and "keyboard-interactive";
			// each is then listed only if the module also permits it. An empty result leaves the
			// client with no usable method.
			if ((supportedMethods & AuthenticationMethods.Password) == AuthenticationMethods.Password) {
				if ((moduleMethods & SshAuthenticationMethod.Password) != 0)
					availableMethods.Add("password");
				if ((moduleMethods & SshAuthenticationMethod.KeyboardInteractive) != 0)
					availableMethods.Add("keyboard-interactive");
			}

			// Public key is offered only when both the server-level callback and the module allow
			// it; with no QZA module every method the server allows is offered.
			if ((supportedMethods & AuthenticationMethods.PublicKey) == AuthenticationMethods.PublicKey && (moduleMethods & SshAuthenticationMethod.PublicKey) != 0)
				availableMethods.Add("publickey");

			return availableMethods.ToArray();
		}

		/// <summary>
		/// When interactive authentication (e.g. keyboard-interactive) is requested by the client, 
		/// this method is called after a valid username is provided.
		/// </summary>
		/// <returns>
		/// Returns <b>null</b> if authentication is not supported for given <c>username</c>.
		/// </returns>
		HNA KNA.R(string serviceName, string userName, System.Net.EndPoint remoteEndPoint) {
			return null;
		}

		VEA KNA.U(string serviceName, string userName, System.Net.EndPoint remoteEndPoint) {
			// keyboard-interactive authentication is not supported
			return null;
		}

		bool KNA.B(string serviceName, System.Net.EndPoint remoteEndPoint, string userName, string password) {
			// password authentication is not supported
			return false;
		}

		/// <summary>
		/// Password logon: server.CD gets the password and a null key. A null result rejects the
		/// attempt, and a context is built only for a resolved user.
		/// </summary>
		HNA KNA.R(string serviceName, string userName, System.Net.EndPoint remoteEndPoint, string password) {

			if (!IsValidConnection(serviceName))
				return null;

			ServerUser u = server.CD(sshProvider, userName, remoteEndPoint, password, null);
			if (u == null)
				return null;

			return new SshAuthenticationContext(module, sshProvider, u);
		}

		/// <summary>
		/// Answers the key query positively for every key on a valid service; the key is actually
		/// checked only when the signed request reaches the matching R overload through server.CD.
		/// </summary>
		bool KNA.V(string serviceName, string userName, System.Net.EndPoint remoteEndPoint, SshPublicKey publicKey) {

			if (!IsValidConnection(serviceName))
				return false;

			// assume the key is valid
			return true;
		}

		/// <summary>
		/// Public key logon: same path as the password overload, with a null password and the key
		/// given to server.CD.
		/// </summary>
		HNA KNA.R(string serviceName, string userName, System.Net.EndPoint remoteEndPoint, SshPublicKey publicKey) {

			if (!IsValidConnection(serviceName))
				return null;

			ServerUser u = server.CD(sshProvider, userName, remoteEndPoint, null, publicKey);
			if (u == null)
				return null;

			return new SshAuthenticationContext(module, sshProvider, u);
		}

		#endregion

		#region SshAuthenticationContext

		/// <summary>
		/// Holds the logged-on user between authentication and channel creation; the module
		/// performs the session work for that user.
		/// </summary>
		internal class SshAuthenticationContext : HNA {

			readonly ServerModuleHost module;
			readonly PEA sshProvider;
			readonly ServerUser user;

			public SshAuthenticationContext(ServerModuleHost module, PEA sshProvider, ServerUser user) {
				this.module = module;
				this.sshProvider = sshProvider;
				this.user = user;
			}

			/// <summary>
			/// Called once authentication has completed, to open the connection for the requested
			/// service.
			/// </summary>
			BZA HNA.V(string serviceName, string userName) {

				// authentication completed -> create connection

				return module.GetSubsystem(user, sshProvider, serviceName);

			}

			bool HNA.R(string serviceName, int requestNumber, Action<BZA> onResponse) {

				return module.GetTunneling(user, sshProvider, serviceName, requestNumber, onResponse);

			}

			object HNA.M() {
				return user;
			}

		}

		#endregion

	}

}
