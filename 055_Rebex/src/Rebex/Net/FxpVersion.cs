/*
 * Parses an incoming SSH_FXP_VERSION packet: the version number followed by name/data string pairs
 * until the buffer is used up. The pairs are kept in a Hashtable for lookup by name.
 */
using System;
using System.Collections;
using System.Text;

namespace Rebex.Net
{
	// actually a FXP_VERSION packet

	internal class FxpVersion : Packet
	{
		readonly int _version;
		public int Version { get { return _version; } }
		readonly Hashtable _extensions = new Hashtable();
		
		/// <summary>
		/// Names come back in Hashtable order, not packet order.
		/// </summary>
		public string[] GetExtensions()
		{
			string[] keys = new string[_extensions.Keys.Count];
			_extensions.Keys.CopyTo(keys, 0);
			return keys;
		}

		/// <summary>
		/// Returns null for an unknown name.
		/// </summary>
		public string GetExtensionData(string name)
		{
			return _extensions[name] as string;
		}

		public FxpVersion(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte type = parser.ReadByte();
			if (type != (byte)Fxp.SSH_FXP_VERSION)
				throw new InvalidOperationException("Invalid message.");

			_version = (int)parser.ReadUInt32();

			while (parser.Remaining > 0)
			{
				string name = parser.ReadString();
				string data = parser.ReadString();
				// A repeated name makes Hashtable.Add throw ArgumentException.
				_extensions.Add(name, data);
			}
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_VERSION ({0}, {1} extension{2})",
				_version, _extensions.Count, _extensions.Count != 1 ? "s" : "");
		}
	}
}
