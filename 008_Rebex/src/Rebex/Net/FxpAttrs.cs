using System;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_ATTRS packet.
	/// </summary>
	internal class FxpAttrs : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;

		/// <summary>
		/// Attributes parsed from the packet.
		/// </summary>
		private SftpAttributes _attrs;

		/// <summary>
		/// Gets the request ID.
		/// </summary>
		public uint RequestId
		{
			get { return _requestId; }
		}

		/// <summary>
		/// Gets the attributes.
		/// </summary>
		public SftpAttributes Attributes
		{
			get { return _attrs; }
		}

		/// <summary>
		/// Creates an instance from raw buffer.
		/// </summary>
		public FxpAttrs(byte[] buffer, int offset, int count, Encoding encoding, int version)
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte type = parser.ReadByte();
			if (type != (byte)FxpPacketType.SSH_FXP_ATTRS)
				throw new InvalidOperationException("Invalid message.");
			_requestId = parser.ReadUInt32();
			// The layout of the attribute block depends on the protocol version, so the version is
			// passed to the attribute parser.
			_attrs = new SftpAttributes(parser, version);
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_ATTRS ({0})", _requestId);
		}
	}
}
