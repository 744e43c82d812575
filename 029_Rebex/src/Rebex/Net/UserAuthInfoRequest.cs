/*
 * Parses a keyboard-interactive info request: name, instructions and language tag, then a count
 * followed by that many prompt and echo-flag pairs. The pairs are exposed as two parallel arrays
 * of equal length.
 */
using System;
using System.Text;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class UserAuthInfoRequest : Packet
	{
		private string _name;
		private string _instructions;
		private string _language;

		private string[] _prompts;
		private bool[] _echos;

		public string Name { get { return _name; } }
		public string Instructions { get { return _instructions; } }
		public string[] Prompts { get { return _prompts; } }
		public bool[] Echos { get { return _echos; } }

		public UserAuthInfoRequest(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			if (type != (byte)PacketType.SSH_MSG_USERAUTH_INFO_REQUEST)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			_name = packet.ReadString();
			_instructions = packet.ReadString();
			_language = packet.ReadString();
			uint num = packet.ReadUInt32();
			// A count above 1024 throws InvalidOperationException before any array is allocated,
			// so a bad count cannot cause a huge allocation. A count of 0 gives empty arrays.
			if (num > 1024)
			{
				throw new InvalidOperationException();
			}
			_prompts = new string[num];
			_echos = new bool[num];

			// On the wire each prompt string is followed by its echo flag, so index j in both
			// arrays refers to the same prompt.
			for (int j = 0; j < _prompts.Length; j++)
			{
				_prompts[j] = packet.ReadString();
				_echos[j] = packet.ReadBoolean();
			}

		}
	}
}
