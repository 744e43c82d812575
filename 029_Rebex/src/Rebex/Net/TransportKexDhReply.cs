#region Using directives

using System.Text;
using Rebex.IO;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

#endregion


namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_KEXDH_INIT (0x1E)
	/// </summary>
	internal class TransportKexDhInit : Packet
	{

		#region Write

		/// <summary>
		/// Serializes object into stream as a SSH packet.
		/// </summary>
		/// <param name="output">Destination.</param>
		public override void Write(EnhancedMemoryStream output)
		{

			// type
			Write(output, (byte)PacketType.KexDhInit);

			// E is written as a length-prefixed string; the caller must already have encoded it as
			// an mpint.
			Write(output, _E, false);
		}

		#endregion

		#region Construction

		public TransportKexDhInit(byte[] E)
		{
			_E = E;
		}

		protected byte[] GetE()
		{
			return _E;
		}
		#endregion

		#region Fields

		private byte[] _E; // mpint

		#endregion

	}

	/// <summary>
	/// SSH_MSG_KEXDH_REPLY (0x1F)
	/// </summary>
	internal class TransportKexDhReply : Packet
	{

		#region Properties

		/// <summary>
		/// Get F = g^y in host format.
		/// </summary>
		public byte[] GetF()
		{
			return _f;
		}

		/// <summary>
		/// Gets signature in raw format.
		/// </summary>
		public byte[] GetRawSignature()
		{
			// A 40-byte signature is taken to be a bare DSA blob. It is wrapped only when the host
			// key's format string is "ssh-dss"; anything else is returned unchanged.
			if(_signature.Length == 40) {
				// looks like an SSHv1 DSA signature. RFC 4253, page 9 claims that it
				// should be prepended with "ssh-dss" string

				var reader = new PacketParser(_key, 0, _key.Length, EncodingTools.ASCII);
				var format = reader.ReadString();
				if(format == "ssh-dss") {
					EnhancedMemoryStream fake = new EnhancedMemoryStream(EncodingTools.ASCII);
					// Rebuilds the standard blob: a format string followed by a length-prefixed
					// signature.
					Packet.Write(fake, format);
					Packet.Write(fake, _signature, false);
					return fake.ToArray();
				}
			}
			return _signature;
		}

		/// <summary>
		/// Gets encoded host key.
		/// </summary>
		public byte[] GetKey()
		{
			return _key;
		}

		#endregion

		#region Construction
		/// <summary>
		/// Reply and group-exchange reply share one layout, so subclasses only pass the expected
		/// type.
		/// </summary>
		protected TransportKexDhReply(byte[] buffer, int offset, int count, PacketType expectedType, Encoding encoding)
		{
			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			if(type != (byte)expectedType) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}
			// The order is host key, f, then signature.
			this._key = parser.ReadBytes();
			this._f = parser.ReadBytes();
			this._signature = parser.ReadBytes();

		}

		public TransportKexDhReply(byte[] buffer, int offset, int count, Encoding encoding) : this(buffer, offset, count, PacketType.KexDhReply, encoding) { }
		#endregion

		#region Fields

		private byte[] _key;
		private byte[] _f;
		private byte[] _signature;

		#endregion

	}
}
