/*
 * Handles SSH user authentication for the "ssh-connection" service and rejects every other service
 * name. The list of offered methods is the overlap between what the server allows for the user and
 * the method flags configured on the module host. Password and public-key attempts are checked by
 * server.VE. A successful check returns a RUN that holds the user and forwards later requests to
 * the module host.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers.Core;

namespace Rebex.Net.Servers
{
	internal class JUN : VUN
	{
		private readonly Rebex.Net.Servers.Core.Server server;

		private readonly ServerModuleHost moduleHost;

		private readonly ServerSession session;

		public JUN(Rebex.Net.Servers.Core.Server server, ServerModuleHost moduleHost, ServerSession session)
		{
			this.server = server;
			this.moduleHost = moduleHost;
			this.session = session;
		}

		private bool IsConnectionService(string serviceName)
		{
			return serviceName == "ssh-connection";
		}

		bool VUN.I(string serviceName, string userName)
		{
			return this.IsConnectionService(serviceName);
		}

		/// <summary>
		/// When the module host is not a QKN, all four method flags are allowed. For example, if
		/// the server allows only Password for the user and the host allows Password and PublicKey,
		/// the result is ["password"].
		/// </summary>
		string[] VUN.C(string serviceName, string userName, EndPoint remoteEndPoint)
		{
			if (!this.IsConnectionService(serviceName))
			{
				return new string[] { };
			}
			AuthenticationMethods authenticationMethod = this.server.TE(this.session, userName);
			List<string> strs = new List<string>();
			SshAuthenticationMethod authenticationMethod1 = SshAuthenticationMethod.External | SshAuthenticationMethod.PublicKey | SshAuthenticationMethod.KeyboardInteractive | SshAuthenticationMethod.Password;
			if (this.moduleHost is QKN)
			{
				authenticationMethod1 = ((QKN)this.moduleHost).VE.AuthenticationMethods;
			}
			// A password permission on the user covers both the "password" and
			// "keyboard-interactive" methods.
			if ((authenticationMethod & AuthenticationMethods.Password) == AuthenticationMethods.Password)
			{
				if ((authenticationMethod1 & SshAuthenticationMethod.Password) != 0)
				{
					strs.Add("password");
				}
				if ((authenticationMethod1 & SshAuthenticationMethod.KeyboardInteractive) != 0)
				{
					strs.Add("keyboard-interactive");
				}
			}
			if ((authenticationMethod & AuthenticationMethods.PublicKey) == AuthenticationMethods.PublicKey && (authenticationMethod1 & SshAuthenticationMethod.PublicKey) != 0)
			{
				strs.Add("publickey");
			}
			return strs.ToArray();
		}

		BUN VUN.L(string serviceName, string userName, EndPoint remoteEndPoint)
		{
			return null;
		}

		YHN VUN.O(string serviceName, string userName, EndPoint remoteEndPoint)
		{
			return null;
		}

		bool VUN.D(string serviceName, EndPoint remoteEndPoint, string userName, string value)
		{
			return false;
		}

		BUN VUN.L(string serviceName, string userName, EndPoint remoteEndPoint, string password)
		{
			if (!this.IsConnectionService(serviceName))
			{
				return null;
			}
			ServerUser serverUser = this.server.VE(this.session, userName, password, null);
			if (serverUser != null)
			{
				return new JUN.RUN(this.moduleHost, this.session, serverUser);
			}
			return null;
		}

		/// <summary>
		/// Any key is accepted at this step for the connection service. The actual check happens in
		/// the public-key L overload.
		/// </summary>
		bool VUN.Q(string serviceName, string userName, EndPoint remoteEndPoint, SshPublicKey publicKey)
		{
			if (!this.IsConnectionService(serviceName))
			{
				return false;
			}
			return true;
		}

		BUN VUN.L(string serviceName, string userName, EndPoint remoteEndPoint, SshPublicKey publicKey)
		{
			if (!this.IsConnectionService(serviceName))
			{
				return null;
			}
			ServerUser serverUser = this.server.VE(this.session, userName, null, publicKey);
			if (serverUser != null)
			{
				return new JUN.RUN(this.moduleHost, this.session, serverUser);
			}
			return null;
		}

		internal class RUN : BUN
		{
			private readonly ServerModuleHost moduleHost;

			private readonly ServerSession session;

			private readonly ServerUser user;

			public RUN(ServerModuleHost moduleHost, ServerSession session, ServerUser user)
			{
				this.moduleHost = moduleHost;
				this.session = session;
				this.user = user;
			}

			JHN BUN.Q(string name, string data, out string message)
			{
				return this.moduleHost.FE(this.user, this.session, name, out message);
			}

			bool BUN.L(string name, int value, Action<JHN> callback)
			{
				return this.moduleHost.KE(this.user, this.session, name, value, callback);
			}

			object BUN.I()
			{
				return this.user;
			}
		}
	}
}
