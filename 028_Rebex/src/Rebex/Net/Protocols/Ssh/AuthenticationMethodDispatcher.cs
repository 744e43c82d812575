/*
 * Base contract for one SSH user-authentication exchange: HandleMessage takes each incoming
 * packet, and Next yields the dispatcher for the authenticated service.
 */
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	abstract class AuthenticationMethodDispatcher
	{
		public abstract bool HandleMessage(SshMessage message, BinaryBuffer reader);
		public abstract ServiceDispatcher Next();
		protected AuthenticationMethodDispatcher() { }

		public virtual void Start() { }
		public virtual string UserName { get { return null; } }
	}
}
