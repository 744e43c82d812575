/*
 * Parses the server's version reply: after the type byte comes the server's protocol version. The
 * rest of the packet is read as name/data string pairs kept in a table. Constants is not filled by
 * parsing; it stays null until a caller assigns it.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_VERSION message.
	/// </summary>
	internal class VersionMessage : BaseMessage
	{
		// server versions
		private readonly int version;
		private Hashtable extensions = new Hashtable();
		private Constants constants;

		// constructors
		public VersionMessage(byte[] data, int index, int msgLength, Encoding encoding)
		{
			MessageReader reader = new MessageReader(data, index, msgLength, encoding);

			byte cmd = reader.ReadByte();
			if (cmd != 2) throw new InvalidOperationException("Invalid message.");
			version = (int)reader.ReadUInt32();

			// Pairs are read until no data remains. When a name repeats, the first data value is
			// kept and later ones are dropped.
			while (reader.DataLength > 0)
			{
				string extName = reader.ReadString();
				string extData = reader.ReadString();
				if (!extensions.ContainsKey(extName))
					extensions.Add(extName, extData);
			}
		}

		public Constants Constants { get { return constants; } set { constants = value; } }

		// properties
		public int ServerVersion { get { return version; } }
		
		/// <summary>
		/// Names are copied out in the table's own order, which need not match the order they
		/// appeared in the packet.
		/// </summary>
		public string[] GetExtensionNames()
		{
			string[] res = new string[extensions.Keys.Count];
			extensions.Keys.CopyTo(res,0);
			return res;
		}
		
		public string GetExtension(string name)
		{
			// An unknown name yields null, because a Hashtable returns null for a missing key.
			return extensions[name] as String;
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_VERSION ({0}, {1} extension{2})",
				version, extensions.Count,
				(extensions.Count != 1) ? "s" : "");
		}
	}
}
