using System;
using System.Collections;
using System.Text;
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SFTPv3 SSH_FXP_NAME packet.
	/// </summary>
	internal class FxpName : Packet
	{
		uint _requestId;
		SftpItem[] _items;

		/// <summary>
		/// Gets request ID.
		/// </summary>
		public uint RequestId
		{
			get
			{
				return this._requestId;
			}
		}

		/// <summary>
		/// Gets array of items.
		/// </summary>
		public SftpItem[] Items
		{
			get
			{
				return this._items;
			}
		}

		/// <summary>
		/// Creates new SSH_FXP_NAME from packet payload.
		/// </summary>
		public FxpName(byte[] buffer, int offset, int count, Encoding encoding, int version, bool workaroundWsFtp)
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte type = parser.ReadByte();

			if (type != (byte)FxpType.Name)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			this._requestId = parser.ReadUInt32();

			// The item count comes from the server as an unsigned value; a zero count yields an
			// empty Items array, never null.
			uint count2 = parser.ReadUInt32();
			ArrayList al = new ArrayList();
			for (int i = 0; i < count2; ++i)
			{
				// Each item advances the shared parser, so items must be read in sequence; the
				// version and WS_FTP switch change how each entry is decoded.
				SftpItem item = new SftpItem(parser, version, workaroundWsFtp);
				al.Add(item);
			}
			this._items = (SftpItem[])al.ToArray(typeof(SftpItem));
		}

		/// <summary>
		/// Returns information about this packet as a text string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_NAME ({0}, {1} item{2})", this._requestId, this._items.Length, this._items.Length != 1 ? "s" : "");
		}
	}
}
