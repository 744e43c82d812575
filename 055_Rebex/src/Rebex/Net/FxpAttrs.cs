using System;
using System.Text;
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_ATTRS packet.
	/// </summary>
	internal class FxpAttrs : Packet
	{
		private uint _requestId;
		private SftpAttributes _attrs;

		/// <summary>
		/// Gets request ID.
		/// </summary>
		public uint RequestId
		{
			get
			{
				return _requestId;
			}
		}

		/// <summary>
		/// Gets attributes.
		/// </summary>
		public SftpAttributes Attributes
		{
			get
			{
				return _attrs;
			}
		}

		/// <summary>
		/// Creates new SSH_FXP_ATTRS from packet payload.
		/// </summary>
		public FxpAttrs(byte[] buffer, int offset, int count, Encoding encoding, int version)
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte type = parser.ReadByte();

			if (type != (byte)FxpType.Attrs)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			this._requestId = parser.ReadUInt32();
			// Attribute decoding depends on the protocol version, because the field layout differs
			// from version to version.
			this._attrs = new SftpAttributes(parser, version);
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_ATTRS ({0})", this._requestId);
		}
	}
}
