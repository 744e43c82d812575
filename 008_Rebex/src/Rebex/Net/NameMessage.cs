/*
 * Parses a name-list reply: after the type byte and request id comes an item count. That many
 * SftpItem entries are then decoded one after another from the same reader. Each entry is told the
 * version and whether attributes follow its name, and the results end up in a typed array.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_NAME messge.
	/// It contains list of items.
	/// </summary>
	internal class NameMessage : BaseMessage
	{
		// name message
		private uint requestId;
		private SftpItem[] items;

		// constructor
		public NameMessage(byte[] data, int index, int msgLength, Encoding encoding, int version, bool readAttributes)
		{
			MessageReader reader = new MessageReader(data, index, msgLength, encoding);

			byte cmd = reader.ReadByte();
			if (cmd != 104) throw new InvalidOperationException("Invalid message.");
			this.requestId = reader.ReadUInt32();
			// The count comes straight from the packet; with 0 the loop is skipped and Items
			// becomes an empty array, not null.
			uint count = reader.ReadUInt32();

			ArrayList list = new ArrayList();
			for (int i = 0; i < count; i++)
			{
				// Each SftpItem advances the shared reader, so entries must be read strictly in
				// packet order.
				SftpItem file = new SftpItem(reader, version, readAttributes);
				list.Add(file);
			}

			items = (SftpItem[])(list.ToArray(typeof(SftpItem)));
		}

		// properties
		public uint RequestId { get { return requestId; } }
		public SftpItem[] Items { get { return items; } }

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_NAME ({0}, {1} item{2})",
				requestId, items.Length,
				(items.Length != 1) ? "s" : "");
		}
	}
}
