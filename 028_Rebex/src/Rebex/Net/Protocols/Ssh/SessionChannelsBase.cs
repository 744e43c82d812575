using System;
using System.Net.Sockets;
using Rebex.Security.Certificates;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Manages all channels open.
	/// </summary>
	abstract class SessionChannelsBase
	{
		/// <summary>
		/// Returns a string identifying the service/protocol.
		/// Currently only "<b>ssh-connection</b>" is supported.
		/// </summary>
		public abstract string Name { get; }

		/// <summary>
		/// Returns a snapshot of the channel list.
		/// </summary>
		public abstract ISessionChannel[] GetChannels();


		/// <summary>
		/// Processes packet of intercallated protocol.
		/// </summary>
		/// <param name="packetType">Type of intercallated protocol packet.</param>
		/// <param name="reader">Supported packet.</param>
		protected internal abstract void ProcessPacket(DataPacketType packetType, PayloadReader reader);


		/// <summary>
		/// Cleans up all pending messages and unregisters all handlers for processing local channel requests.
		/// </summary>
		protected internal abstract void Cleanup();

		/// <summary>
		/// Sets the actual transport that is going to send local packets prepared by this
		/// implementation.
		/// </summary>
		/// <param name="transport">The transport to be used.</param>
		protected internal abstract void SetTransport(Transport transport);

		protected SessionChannelsBase()
		{

		}
	}
}
