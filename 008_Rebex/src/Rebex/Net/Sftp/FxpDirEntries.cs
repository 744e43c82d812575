/*
 * Parses an SSH_FXP_NAME reply into an array of SftpItem. After checking the type byte and reading
 * the request id, it reads a 32-bit count and decodes that many items in sequence from the same
 * reader. IsFirst is set from outside and only changes how ToString labels the message.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Rebex.Net.Sftp
{
	internal class FxpDirEntries : FxpMessage
	{
			private uint id;
			private SftpItem[] ls;
			private bool first;
		public uint Id
		{
			get { return id; }
		}

		public SftpItem[] Items
		{
			get { return ls; }
		}

		public FxpDirEntries(byte[] buffer, int offset, int count, Encoding encoding, int version, bool workaroundWsFtp)
		{
			FxpReader reader = new FxpReader(buffer, offset, count, encoding);

			MessageType type = (MessageType)reader.ReadByte();
			if (type != MessageType.FX_NAME)
				throw new InvalidOperationException("Invalid message.");
			id = reader.ReadUInt32();

			uint length = reader.ReadUInt32();
			List<SftpItem> ls = new List<SftpItem>();
			// Items are read back to back, so each SftpItem must consume exactly its own bytes;
			// version and workaroundWsFtp are passed on to control that decoding.
			for (int i = 0; i < length; i++)
			{
				SftpItem item = new SftpItem(reader, version, workaroundWsFtp);
				ls.Add(item);
			}
			this.ls = ls.ToArray();
		}

		internal bool IsFirst
		{
			get { return first; }
			set { first = value; }
		}

		public override string ToString()
		{
			// A first reply with exactly one entry is logged with that entry's path. Otherwise the
			// count is shown: 3 gives "3 items", 1 gives "1 item" and 0 gives "0 items".
			if (IsFirst && ls.Length == 1)
				return "SSH_FXP_NAME (" + id.ToString() + ", '" + ls[0].Path + "')";
			else
				return "SSH_FXP_NAME (" + id.ToString() + ", " + ls.Length.ToString() + " item" + (ls.Length != 1 ? "s" : "") + ")";
		}
	}
}
