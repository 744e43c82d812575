/*
 * Parses the server's SSH_FXP_VERSION reply into the protocol version and a table of extensions
 * keyed by name, holding raw byte values. Negotiate reads the extensions through
 * GetExtensionString, decoding them with the encoding it passes in. It also sets the client type
 * on the parsed object after the exchange.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Rebex.Net.SftpCore
{
	internal class Version : AbstractPacket
	{
		private readonly int version;
		private SftpClientType clientType;
		public SftpClientType ClientType
		{
			get { return clientType; }
			set { clientType = value; }
		}

		public int Value
		{
			get { return version; }
		}

		public string[] GetExtensions()
		{
			var result = new string[extensions.Keys.Count];
			extensions.Keys.CopyTo(result, 0);
			return result;
		}

		public byte[] GetExtensionData(string name)
		{
			byte[] value;
			return !extensions.TryGetValue(name, out value) ? null : value;
		}

		public string GetExtensionString(string name, Encoding encoding)
		{
			var value = GetExtensionData(name);
			return value == null ? null : encoding.GetString(value, 0, value.Length);
		}

		private readonly Dictionary<string, byte[]> extensions = new Dictionary<string, byte[]>();

		public Version(byte[] buf, int ofs, int len, Encoding encoding)
		{
			var data = new RawDataReader(buf, ofs, len, encoding);

			var ptype = data.ReadByte();
			if (ptype != (int) PacketType.SSH_FXP_VERSION) throw new InvalidOperationException("Invalid message.");

			version = (int) data.ReadUint32();
			while (data.AvailableBytes > 0)
			{
				var extname = data.ReadString();
				var extdata = data.ReadBytes();

				// Name and data pairs are read until the packet is exhausted; when a name repeats,
				// only its first value is kept.
				if (!extensions.ContainsKey(extname))
					extensions.Add(extname, extdata);
			}
		}

		public override string ToString()
		{
			return String.Format("SSH_FXP_VERSION ({0}, {1} extension{2})", version, extensions.Count, (extensions.Count != 1 ? "s" : ""));
		}
	}
}
