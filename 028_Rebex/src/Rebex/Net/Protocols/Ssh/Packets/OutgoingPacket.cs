using System;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	/// <summary>
	/// Base class of outgoing SSH packets.
	/// </summary>
	internal abstract class OutgoingPacket : IPayloadWritable
	{
		/// <summary>
		/// Type of the packet.
		/// </summary>
		private DataPacketType packetType;

		/// <summary>
		/// Writes the packet body (without the packet type).
		/// </summary>
		/// <param name="writer">The payload to write to.</param>
		protected abstract void WritePayload(PayloadReader writer);

		public OutgoingPacket(DataPacketType packetType)
		{
			this.packetType = packetType;
		}

		/// <summary>
		/// Gets or sets the type of the packet.
		/// </summary>
		public DataPacketType PacketType
		{
			get { return this.packetType; }
			set { this.packetType = value; }
		}

		void IPayloadWritable.WriteTo(PayloadReader writer)
		{
			// Type byte first, then the subclass payload.
			writer.Write((byte)this.packetType);
			this.WritePayload(writer);
		}

		/// <summary>
		/// Gets a value indicating whether the remote peer is expected to reply.
		/// </summary>
		public virtual bool IsWantReply
		{
			get { return true; }
		}
	}
}
