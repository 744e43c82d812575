using System;
using System.Text;
using System.Collections;

namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_NAME packet.
	/// </summary>
	internal class FxpName : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;

		/// <summary>
		/// Items parsed from the packet.
		/// </summary>
		private SftpItem[] _items;

		/// <summary>
		/// Gets the request ID.
		/// </summary>
		public uint RequestId
		{
			get { return _requestId; }
		}

		/// <summary>
		/// Gets the parsed items.
		/// </summary>
		public SftpItem[] Items
		{
			get { return _items; }
		}

		/// <summary>
		/// Creates an instance from raw buffer.
		/// </summary>
		public FxpName(byte[] buffer, int offset, int count, Encoding encoding, int version, bool workaroundWsFtp)
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte type = parser.ReadByte();
			if (type != (byte)FxpPacketType.SSH_FXP_NAME)
				throw new InvalidOperationException("Invalid message.");
			_requestId = parser.ReadUInt32();
			// The item count comes from the server as an unsigned value. The loop compares it
			// against an int index.
			uint count2 = parser.ReadUInt32();
			ArrayList al = new ArrayList();
			for (int i = 0; i < count2; i++)
			{
				// Each item consumes its own bytes from the shared parser, so items must be read
				// strictly in sequence.
				SftpItem item = new SftpItem(parser, version, workaroundWsFtp);
				al.Add(item);
			}
			// A count of zero gives an empty array rather than null.
			this._items = (SftpItem[])al.ToArray(typeof(SftpItem));
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_NAME ({0}, {1} item{2})", _requestId, _items.Length, (_items.Length != 1) ? "s" : "");
		}
	}
}
