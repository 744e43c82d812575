/*
 * Holds an SSH extension-info packet as a map from extension name to raw value bytes. It is either
 * built empty or parsed from a received buffer, and it can be written back out. The only value it
 * interprets is the server's signature-algorithm list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rebex.IO;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class ExtensionInfo : Packet
	{
		/// <summary>
		/// Names compare with OrdinalIgnoreCase, so the "server-sig-algs" lookup matches any letter
		/// case; a name repeated in one packet keeps only its last value.
		/// </summary>
		private Dictionary<string, byte[]> _extensions = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

		#region Construction

		public ExtensionInfo() { }

		public ExtensionInfo(byte[] buffer, int offset, int count, Encoding encoding)
		{
			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			if(type != (byte)PacketType.ExtensionInfo) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// The count is read as a signed int; zero or a negative value skips the loop and
			// leaves the map empty.
			int extCount = parser.ReadInt32();
			while(extCount-- > 0) {
				string key = parser.ReadString();
				byte[] value = parser.ReadBytes();
				_extensions[key] = value;
			}

		}

		public string[] GetSupportedClientKeyAlgorithms()
		{
			byte[] supportedClientKeyAlgorithms;
			// Null means the server sent no such extension, which callers can tell apart from an
			// empty list.
			if(!_extensions.TryGetValue("server-sig-algs", out supportedClientKeyAlgorithms)) return null;
			// A value of "a,b" yields ["a","b"]; an empty value yields one empty string, not an
			// empty array.
			return EncodingTools.ASCII.GetString(supportedClientKeyAlgorithms).Split(',');
		}

		#endregion

		#region Write

		/// <summary>
		/// Serializes object into stream as a SSH packet.
		/// </summary>
		/// <param name="output">Destination.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// type
			Write(output, (byte)PacketType.ExtensionInfo);

			// length
			Write(output, (long)_extensions.Count);

			// Entries go out in dictionary enumeration order, which need not match the order in
			// which they were received.
			foreach(var keyValuePair in _extensions) {
				Write(output, keyValuePair.Key);
				Write(output, keyValuePair.Value, false);
			}
		}
		#endregion
	}
}
