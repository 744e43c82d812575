using System;

using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh.Packets {
	/// <summary>
	/// Base recyclable message packet object.
	/// </summary>
	internal abstract class SshRecyclablePacket : NM {
		private CFN packetType;

		/// <summary>
		/// Initializes a new instance of the <see cref="SshRecyclablePacket" /> class.
		/// </summary>
		/// <param name="packetType">Type of the packet.</param>
		public SshRecyclablePacket(CFN packetType) {
			this.packetType = packetType;
		}

		/// <summary>
		/// Gets or sets packet type specified in the packet buffer.
		/// </summary>
		/// <value>Message code.</value>
		public CFN PacketType {
			get { return packetType; }
			set { packetType = value; }
		}

		/// <summary>
		/// Writes the packet type and the packet payload.
		/// </summary>
		/// <param name="state">The writer.</param>
		void NM.GG(YM state) {
			// The type code is truncated to one byte as the SSH message number.
			state.SE((byte)packetType);
			WritePayload(state);
		}

		/// <summary>
		/// Gets flag specifying whether packet is relevant to size calculation.
		/// </summary>
		/// <remarks>
		/// If false is returned and buffered, the packet owner should take care about halting
		/// before packet overwriting.
		/// </remarks>
		public virtual bool IsSizeRelevant {
			get { return true; }
		}

		/// <summary>
		/// Writes the packet payload.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected abstract void WritePayload(YM writer);
	}
}
